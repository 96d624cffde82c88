using System;
using System.Collections.Generic;
using System.Data;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.InpartPackage;
using Garvidor.Enterprise.Architectural.LorsaFen;
using Garvidor.Enterprise.Architectural.LorsaFen.Batch;
using Garvidor.Enterprise.Architectural.LorsaFen.RepairProgress;
using Garvidor.Enterprise.Architectural.LorsaFen.Vehicle;
using Garvidor.Enterprise.Architectural.SylaRia;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.MessageContracts;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Architectural
{
    /// <summary>The jobs of the architectural parts 001 and 033-040 against database/50_architectural.sql.</summary>
    [Collection("Database")]
    public class ArchitecturalJobsTests
    {
        public ArchitecturalJobsTests()
        {
            ProgramConfiguration.Restore();
        }

        /// <summary>Test data put straight into the database; {0}, {1}... are the arguments.</summary>
        private static object Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(string.Format(sql, Names(args.Length)), c))
                {
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, args[i] is Guid ? ((Guid)args[i]).ToByteArray() : args[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }

        private static object[] Names(int count)
        {
            object[] names = new object[count];
            for (int i = 0; i < count; i++)
                names[i] = "@p" + i;
            return names;
        }

        private static DataRow One(DataTable table)
        {
            Assert.Equal(1, table.Rows.Count);
            return table.Rows[0];
        }

        private static string Unique()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
        }

        [Fact]
        public void EventLogger_LogEvent_WritesAnEventLogRowStampedWithTheServerDate()
        {
            Guid snapshot = Guid.NewGuid();
            using (AEPersistence p = new AEPersistence())
                EventLogger.LogEvent(AeeEventTypeEnum.SendAssessment, snapshot, p, "Vehicle_Id", "V-1");
            Assert.Equal(2, Convert.ToInt32(Sql("SELECT aeeeventtype_fk FROM aeeeventlog WHERE snapshotid = {0}", snapshot)));
            Assert.Equal(true, Sql("SELECT eventdatetime > localtimestamp - interval '1 minute' FROM aeeeventlog WHERE snapshotid = {0}", snapshot));
            // its argument's row, which holds the log's key
            Assert.Equal("Vehicle_Id=V-1", Sql("SELECT a.argumentname || '=' || a.argumentvalue FROM aeeeventlog l JOIN aeeeventlogarguments a ON a.aeeeventlog_fk = l.obid WHERE l.snapshotid = {0}", snapshot));
        }

        [Fact]
        public void EventLogger_TwoArgumentsLoadBackWithTheirEvent()
        {
            Guid snapshot = Guid.NewGuid();
            using (AEPersistence p = new AEPersistence())
            {
                EventLogger logger = new EventLogger(AeeEventTypeEnum.SendAssessment, snapshot, p);
                logger.AddArgument("Vehicle_Id", "V-1");
                logger.AddArgument("Claim_Id", "C-1");
                logger.LogEvent();
                AeeEventLog log = (AeeEventLog)Assert.Single(p.Search("SNAPSHOTID = :s", null, typeof(AeeEventLog), new[] { "s" }, new object[] { snapshot }));
                Assert.Equal(2, p.Search("AEEEVENTLOG_FK = :k", null, typeof(AeeEventLogArguments), new[] { "k" }, new object[] { log.OBID }).Count);
            }
        }

        [Fact]
        public void DocumentCommands_Locks_AcquireResumeRefuseAndRelease()
        {
            Guid doc = Guid.NewGuid(), mine = Guid.NewGuid(), other = Guid.NewGuid(), user = Guid.NewGuid();
            Sql("INSERT INTO aeedocument (obid) VALUES ({0})", doc);
            Sql("INSERT INTO aeesessionhistory (obid, aeebusrole_fk) VALUES ({0}, {1})", mine, user);
            Sql("INSERT INTO aeebusrole (obid, description, aeebusroletype_fk) VALUES ({0}, 'Assessor', {1})", user, (int)AeeBusRoleTypeEnum.User);
            using (AEPersistence p = new AEPersistence())
            {
                // a document never stored is new: nothing is locked
                Guid unknown = Guid.NewGuid();
                Assert.Equal(DocumentLockStatus.DocumentDoesNotExist, DocumentCommands.AcquireLock(unknown, mine, false, p));
                Assert.False(DocumentCommands.IsAssessmentLocked(unknown, p));
                Assert.False(DocumentCommands.IsAssessmentLocked(doc, p));
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(doc, mine, true, p));
                // the lock's holder: the session's user, since when, checked out
                Guid lockId, holder;
                string description;
                DateTime since;
                AeeBusRoleTypeEnum type;
                bool checkedOut;
                DocumentCommands.GetLockDetails(doc, out lockId, out holder, out description, out since, out type, out checkedOut, p);
                Assert.Equal(mine, lockId);
                Assert.Equal(user, holder);
                Assert.Equal("Assessor", description);
                Assert.True(since > DateTime.Now.AddMinutes(-1));
                Assert.Equal(AeeBusRoleTypeEnum.User, type);
                Assert.True(checkedOut);
                Assert.True(DocumentCommands.IsAssessmentLocked(doc, p));
                Assert.Equal(DocumentLockStatus.LockResumed, DocumentCommands.AcquireLock(doc, mine, true, p));
                Assert.Equal(DocumentLockStatus.LockedByOther, DocumentCommands.AcquireLock(doc, other, false, p));
                Assert.Throws<DocumentCommandsException>(() => DocumentCommands.ReleaseLock(doc, other, p));
                DocumentCommands.ReleaseLock(doc, mine, p);
                Assert.False(DocumentCommands.IsAssessmentLocked(doc, p));
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(doc, other, false, p));
            }
        }

        [Fact]
        public void DocumentCommands_GetSessionDetails_GivesTheSessionsUserAndCompany()
        {
            Guid session = Guid.NewGuid(), user = Guid.NewGuid(), company = Guid.NewGuid();
            Sql("INSERT INTO aeesessionhistory (obid, starttime, aeebusrole_fk, company_fk) VALUES ({0}, now(), {1}, {2})", session, user, company);
            Guid busRole, sessionCompany;
            DocumentCommands.GetSessionDetails(session, out busRole, out sessionCompany, new AEPersistence());
            Assert.Equal(user, busRole);
            Assert.Equal(company, sessionCompany);
            Assert.Equal(company, DocumentCommands.GetCompanyIDFromSessionID(session, new AEPersistence()));
            Assert.Equal(Guid.Empty, DocumentCommands.GetCompanyIDFromSessionID(Guid.NewGuid(), new AEPersistence()));
        }

        [Fact]
        public void DocumentCommands_SearchByRegNumberAndByClaimReference_FindTheStoredAssessments()
        {
            string registration = "R" + Unique().Substring(0, 8), reference = "C" + Unique();
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = "S" + Unique();
            assessment.Originator = "ORIG01";
            ((Vehicle)assessment.AddAssociated("Vehicle")).Registration = registration;
            ((Claim)assessment.AddAssociated("Claim")).ClaimReferenceNumber = reference;
            using (AEPersistence p = new AEPersistence())
            {
                Assert.True(p.Save(document));
                Assert.Equal(new[] { assessment.AssessmentNumber }, DocumentCommands.SearchByRegNumber(p, registration));
                Assert.Equal(new[] { assessment.AssessmentNumber }, DocumentCommands.SearchByClaimReference(p, reference));
                Assert.Empty(DocumentCommands.SearchByRegNumber(p, "NOSUCH"));
            }
        }

        [Fact]
        public void DocumentCommands_Snapshots_NextBranchAndLatestSnapshot()
        {
            Guid doc = Guid.NewGuid(), first = Guid.NewGuid(), second = Guid.NewGuid();
            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal(1, DocumentCommands.GetNextBranchId(doc, p));
                Assert.Equal(Guid.Empty, DocumentCommands.GetLatestSnapshotIdForOBID(doc, p));
                Sql("INSERT INTO assessmentsnapshot (vid, branchid, documentid, dvc) VALUES ({0}, 1, {1}, localtimestamp), ({2}, 2, {1}, localtimestamp)", first, doc, second);
                Assert.Equal(3, DocumentCommands.GetNextBranchId(doc, p));
                Assert.Equal(second, DocumentCommands.GetLatestSnapshotIdForOBID(doc, p));
            }
        }

        [Fact]
        public void DocumentCommands_CreationNumbering_CountsOnPerUserAndWorkProvider()
        {
            Guid user = Guid.NewGuid();
            Sql("INSERT INTO wpusersequence (busroleid, wpcode, prefix, terminalid, lastsequence) VALUES ({0}, 7, 'AX', 'T0000001', 41)", user);
            string originator;
            int sequence;
            using (AEPersistence p = new AEPersistence())
            {
                DocumentCommands.GetNextWPUserSequenceNumber(user, 7, "AX", out originator, out sequence, p);
                Assert.Equal("T0000001", originator);
                Assert.Equal(42, sequence);
                DocumentCommands.GetNextWPUserSequenceNumber(user, 7, "AX", out originator, out sequence, p);
                Assert.Equal(43, sequence);
                Assert.Throws<DocumentCommandsException>(() => DocumentCommands.GetNextWPUserSequenceNumber(user, 8, "AX", out originator, out sequence, p));
            }
        }

        [Fact]
        public void DocumentCommands_SearchByVIN_GivesTheAssessmentNumbers()
        {
            string vin = "V" + Unique();
            Guid a1 = Guid.NewGuid(), a2 = Guid.NewGuid();
            Sql("INSERT INTO assessment (obid, assessmentnumber) VALUES ({0}, 'A-1'), ({1}, 'A-2')", a1, a2);
            Sql("INSERT INTO h_vehicle (obid, vin, assessment_fk) VALUES ({0}, {1}, {2}), ({3}, {1}, {4})", Guid.NewGuid(), vin, a1, Guid.NewGuid(), a2);
            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal(new List<string> { "A-1", "A-2" }, DocumentCommands.SearchByVIN(p, vin));
                Assert.Empty(DocumentCommands.SearchByVIN(p, "NONE" + vin));
            }
        }

        [Fact]
        public void DocumentCommands_GetSnapshotSummaryAttributeValue_ReadsTheUnparkedSnapshotsSummary()
        {
            Guid doc = Guid.NewGuid();
            string reference = "R" + Unique();
            Sql("INSERT INTO snapshotassessmentsummary (obid, documentid, parked, claimreferencenumber) VALUES ({0}, {1}, 0, {2})", Guid.NewGuid(), doc, reference);
            using (AEPersistence p = new AEPersistence())
                Assert.Equal(reference, DocumentCommands.GetSnapshotSummaryAttributeValue(doc, "ClaimReferenceNumber", p));
        }

        [Fact]
        public void PackageWorkFlowNet_TransactionsAndCompanyAndUserModels()
        {
            Guid assessment = Guid.NewGuid(), user = Guid.NewGuid(), eventType = Guid.NewGuid(), company = Guid.NewGuid();
            string login = "wf" + Unique();
            Sql("INSERT INTO wfcompanymodel VALUES ({0}, 'EXT1', 'Insurer One', 'INSURER')", company);
            Sql("INSERT INTO wfusermodel VALUES ({0}, {1}, 'User One', {2}, 'ASSESSOR')", user, login, company);
            using (AEPersistence p = new AEPersistence())
            {
                Assert.True(PackageWorkFlowNet.SaveTransaction(assessment, eventType, user, p));
                DataTable companyModel, userModel;
                PackageWorkFlowNet.GetCompanyModelFromId(company, p, out companyModel);
                PackageWorkFlowNet.GetUserModel(login, p, out userModel);
                Assert.Equal("INSURER", One(companyModel)["model"]);
                Assert.Equal("ASSESSOR", One(userModel)["model"]);
            }
            Assert.Equal(eventType.ToByteArray(), (byte[])Sql("SELECT eventtype_fk FROM wftransaction WHERE assessment_fk = {0} AND aeebusrole_fk = {1}", assessment, user));
        }

        [Fact]
        public void PackageWorkFlowNet_EventsOfAStatusAndAStatusChange()
        {
            Guid status = Guid.NewGuid(), company = Guid.NewGuid(), approve = Guid.NewGuid(), reject = Guid.NewGuid(), other = Guid.NewGuid();
            Sql("INSERT INTO eventtype (obid, code, eventname, description, eventtype_fk) VALUES ({0}, 'APR', 'Approve', 'Approve it', 1), " +
                "({1}, 'REJ', 'Reject', 'Reject it', 2), ({2}, 'OTH', 'Other', 'Elsewhere', 1)", approve, reject, other);
            Sql("INSERT INTO wfeventrule VALUES ({0}, {1}, NULL, {2}), ({0}, {1}, NULL, {3}), ({0}, {4}, NULL, {5})", status, company, approve, reject, Guid.NewGuid(), other);
            Guid source = Guid.NewGuid(), target = Guid.NewGuid(), next = Guid.NewGuid();
            Sql("INSERT INTO assessmentsnapshot (vid, branchid, wfstatus_fk) VALUES ({0}, 1, {1}), ({2}, 2, NULL)", source, status, target);
            using (AEPersistence p = new AEPersistence())
            {
                List<EventType> events = PackageWorkFlowNet.GetAvailablesEventsForCompany(status, company, p);
                Assert.Equal(new[] { "Approve", "Reject" }, events.ConvertAll(e => e.EventName).ToArray());
                Assert.Equal(reject, events[1].OID.OBID);
                Assert.Equal(EventTypeEnum.Transaction, events[1]._EventType);

                PackageWorkFlowNet.UpdateWFStatus(source, target, next, p);
            }
            Assert.Equal(next.ToByteArray(), (byte[])Sql("SELECT wfstatus_fk FROM assessmentsnapshot WHERE vid = {0}", target));
        }

        [Fact]
        public void PackageWorkFlowNet_DetermineIfWPHasWFD_AWorkProviderWithoutAWorkflowGivesNoCompanyCode()
        {
            Guid company, definition;
            string code;
            using (AEPersistence p = new AEPersistence())
                PackageWorkFlowNet.DetermineIfWPHasWFD(-424242, p, out company, out definition, out code);
            Assert.Equal(Guid.Empty, definition);
            Assert.Equal("", code);
        }

        [Fact]
        public void InpartNet_AssessmentPartsAndCalculationQueue()
        {
            string wan = "W" + Unique();
            Guid queued = Guid.NewGuid(), assessment = Guid.NewGuid();
            Sql("INSERT INTO inp_order VALUES ({0}, {1}, 'A1', 'P-2', 'Door', 120.5, 4, NULL)", Guid.NewGuid(), wan);
            Sql("INSERT INTO inp_order VALUES ({0}, {1}, 'A1', 'P-1', 'Hood', 80, NULL, 5)", Guid.NewGuid(), wan);
            Sql("INSERT INTO inpqueuecalc VALUES ({0}, {1}, localtimestamp, 0, {2}, 'A1', 'C1', NULL, 2)", queued, assessment, wan);
            using (AEPersistence p = new AEPersistence())
            {
                DataTable parts = InpartNet.GetInpartAssessment(wan, p);
                Assert.Equal(2, parts.Rows.Count);
                Assert.Equal(InpartStatusEnum.Recibido, InpartNet.GetInpartStatus(parts.Rows[0]));
                Assert.Equal(InpartStatusEnum.Faxed, InpartNet.GetInpartStatus(parts.Rows[1]));
                Assert.Equal(120.5, InpartNet.GetPrice(parts.Rows[1], InpartStatusEnum.Faxed));

                INPQueueCalc calc = InpartNet.GetINPQueueCalcList(p).Find(q => q.OID.OBID == queued);
                Assert.Equal(assessment, calc.Assessment_FK);
                Assert.Equal(wan, calc.WAN);
                Assert.Equal(2, calc.RetryCount);
            }
        }

        [Fact]
        public void DataRepository_QueuesAnFtpCopyJobAndHandsItOut()
        {
            Sql("UPDATE drep_import_data SET drep_status_fk = 2 WHERE aee_datatype = 'FTP_Copy'");
            string terminal = Unique().Substring(0, 8);
            FTPCopyJobDetails details = new FTPCopyJobDetails { TerminalID = terminal, SourceURL = "ftp://127.0.0.1/x.zip", User = "u", CompanyCode = "C1" };
            DREP_Import_Data created = DataRepository.CreateFTPCopyJob(details, Guid.NewGuid());

            FTPCopyJobDetails got;
            DREP_Import_Data job = DataRepository.GetNextFTPCopyJob(out got);
            Assert.Equal(created.OID.OBID, job.OID.OBID);
            Assert.Equal(terminal, got.TerminalID);
            Assert.Equal("ftp://127.0.0.1/x.zip", got.SourceURL);
            Assert.Equal((int)DREPStatusEnum.InProgress, Convert.ToInt32(Sql("SELECT drep_status_fk FROM drep_import_data WHERE obid = {0}", created.OID.OBID)));
            Assert.Null(DataRepository.GetNextFTPCopyJob(out got));
        }

        [Fact]
        public void DataRepository_HandsAMigrationBatchToOneWorkerOnly()
        {
            Sql("UPDATE drep_import_data SET drep_status_fk = 2 WHERE aee_datatype = 'PadMigration'");
            DREP_Import_Batch batch = new DREP_Import_Batch();
            batch.HubConnectionStatus = DREPStatusEnum.New;
            batch.DataImportStatus = DREPStatusEnum.New;
            using (AEPersistence p = new AEPersistence())
            {
                p.SaveEntity(batch);
                for (int i = 0; i < 2; i++)
                {
                    DREP_Import_Data data = new DREP_Import_Data();
                    data.AEE_DataType = DataRepository.PADMIGRATION_DATATYPE;
                    data.CreationDate = DateTime.Now;
                    data.DREP_Status = DREPStatusEnum.New;
                    data.SequenceNumber = i;
                    data.Batch = batch;
                    p.SaveEntity(data);
                }
            }

            DREP_Import_Batch claimed = DataRepository.GetNextMigrationBatch();
            Assert.Equal(batch.OID.OBID, claimed.OID.OBID);
            Assert.NotNull(DataRepository.GetNextImportDataForBatch(claimed));
            // the batch's other row is still New, but the batch is the first worker's
            Assert.Null(DataRepository.GetNextMigrationBatch());
        }

        [Fact]
        public void LorsaFen_BatchProcessServiceOrderRepairProgressAndVehicleLookups()
        {
            Guid batch = Guid.NewGuid(), status = Guid.NewGuid();
            Assert.True(PackageBatch.InsertBatchProcess(batch, null, DateTime.Today, "a@b.c", null, DateTime.Today, null, null, null, new EditorialPersistence()));
            Assert.True(PackageBatch.UpdateBatchProcess(batch, null, DateTime.Today, "x@y.z", DateTime.Today, DateTime.Today, null, status, null, new EditorialPersistence()));
            Assert.Equal("x@y.z", Sql("SELECT emailforconfirmation FROM batchprocess WHERE obid = {0} AND procstatus_fk = {1}", batch, status));

            string wan = "W" + Unique();
            Sql("INSERT INTO serviceorder VALUES ({0}, 'SO-1', 'Repairer', 'BODY', NULL)", wan);
            using (AEPersistence p = new AEPersistence())
                Assert.Equal("SO-1", One(PackageRepairProgress.GetServiceOrderInfo(wan, p))["ordernumber"]);

            int id = Math.Abs(Guid.NewGuid().GetHashCode());
            string plate = "P" + Unique().Substring(0, 8);
            Guid phase = Guid.NewGuid(), image = Guid.NewGuid();
            Sql("INSERT INTO serviceorderphase VALUES ({0}, {1}, 'BODY', localtimestamp, NULL, 0)", phase, wan);
            Sql("INSERT INTO serviceorderinventory VALUES ({0}, 'Spare wheel', 1, NULL)", wan);
            Sql("INSERT INTO serviceordercontact VALUES ({0}, 'Repairer', 'J. Smith', '555', NULL)", wan);
            Sql("INSERT INTO serviceorderimage VALUES ({0}, {1}, {2}, 'front.jpg', localtimestamp, {3})", image, wan, phase, new byte[] { 1, 2 });
            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal(phase, new Guid((byte[])One(PackageRepairProgress.GetServiceOrderPhases(wan, p))["obid"]));
                Assert.Equal("Spare wheel", One(PackageRepairProgress.GetServiceOrderInventory(wan, p))["item"]);
                Assert.Equal("J. Smith", One(PackageRepairProgress.GetServiceOrderContacts(wan, p))["name"]);
                Assert.Equal("front.jpg", One(PackageRepairProgress.GetServiceOrderImageList(wan, phase, p))["filename"]);
                Assert.Equal(new byte[] { 1, 2 }, One(PackageRepairProgress.GetServiceOrderImage(wan, image, p))["image"]);
            }

            Sql("INSERT INTO vehicle VALUES ({0}, {1}, 'VIN1', 'VW', 'Golf', 2019)", id, plate);
            Sql("INSERT INTO vehicleclaim VALUES ({0}, 'A-1', 2020, 'C-1'), ({0}, 'A-2', 2021, 'C-2')", id);
            Assert.Equal(id, One(PackageVehicle.GetVehicles(plate, null, new VehiclePersistence()))["idauto"]);
            Assert.Equal("A-2", One(PackageVehicle.GetVehicleClaims(id, 2021, new VehiclePersistence()))["assessmentnumber"]);
        }

        [Fact]
        public void SylaRia_SectionReadWithStandardNames()
        {
            Guid doc = Guid.NewGuid();
            Sql("INSERT INTO lorberexsection VALUES ({0}, 'Vehicle', 'fieldvalue', 'Golf')", doc);
            using (AEPersistence p = new AEPersistence())
            {
                PackageSylaRia sylaRia = new PackageSylaRia(p.OpenConnection().OracleConnection);
                DataTable section = sylaRia.GetAssessmentSingleSection("Vehicle", "urn:a", "LORBEREX", "GetAssessmentSection", doc, p);
                Assert.Equal("Golf", One(section)["Value"]);
            }
        }

        [Fact]
        public void SylaRia_SectionReadThroughThePersistenceOnly()
        {
            Guid doc = Guid.NewGuid();
            Sql("INSERT INTO lorberexsection VALUES ({0}, 'Vehicle', 'fieldvalue', 'Golf')", doc);
            using (AEPersistence p = new AEPersistence())
                Assert.Equal("Golf", One(new PackageSylaRia().GetAssessmentSingleSection("Vehicle", "urn:a", "LORBEREX", "GetAssessmentSection", doc, p))["Value"]);
        }

        [Fact]
        public void SylaRia_SearchAssessments_ByVinAndByEventCode()
        {
            string vin = "V" + Unique(), number = "S" + Unique();
            Guid a1 = Guid.NewGuid(), a2 = Guid.NewGuid(), eventType = Guid.NewGuid();
            Sql("INSERT INTO assessment (obid, assessmentnumber, wan, creationdate) VALUES ({0}, {1}, 'W1', localtimestamp), ({2}, {3}, 'W2', localtimestamp)",
                a1, number + "1", a2, number + "2");
            Sql("INSERT INTO h_vehicle (obid, vin, registration, assessment_fk) VALUES ({0}, {1}, 'R1', {2}), ({3}, {1}, 'R2', {4})", Guid.NewGuid(), vin, a1, Guid.NewGuid(), a2);
            Sql("INSERT INTO eventtype (obid, code, eventname) VALUES ({0}, {1}, 'Searched')", eventType, number);
            using (AEPersistence p = new AEPersistence())
            {
                PackageWorkFlowNet.SaveTransaction(a2, eventType, Guid.NewGuid(), p);
                PackageSylaRia sylaRia = new PackageSylaRia(p.OpenConnection().OracleConnection);
                DataTable byVin = sylaRia.ExtractAssessmentInformation(null, null, null, null, null, vin, null, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                Assert.Equal(2, byVin.Rows.Count);
                DataTable byEvent = sylaRia.ExtractAssessmentInformation(null, null, null, null, number, vin, null, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                Assert.Equal(number + "2", One(byEvent)["assessmentnumber"]);
            }
        }

        [Fact]
        public void SylaRia_AssessmentObidFromWan_LeavesTheCallersPersistenceInService()
        {
            Guid a = Guid.NewGuid();
            string wan = "W" + Unique();
            Sql("INSERT INTO assessment (obid, assessmentnumber, wan, creationdate) VALUES ({0}, {1}, {2}, localtimestamp)", a, "N" + Unique(), wan);
            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal(a, new PackageSylaRia().GetAssessmentObidFromWan(wan, p));
                Assert.Equal(Guid.Empty, new PackageSylaRia().GetAssessmentObidFromWan("X" + wan, p));
            }
        }

        [Fact]
        public void SylaRia_BackOfficeLock_AcquireAndRelease()
        {
            Guid doc = Guid.NewGuid(), mine = Guid.NewGuid(), other = Guid.NewGuid();
            Sql("INSERT INTO aeedocument (obid) VALUES ({0})", doc);
            PackageSylaRia sylaRia = new PackageSylaRia();
            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal(PackageSylaRia.BackOfficeLockStatus.InvalidAssessmentId, sylaRia.AquireBackOfficeLock(Guid.NewGuid(), mine, false, p));
                Assert.Equal(PackageSylaRia.BackOfficeLockStatus.LockAquired, sylaRia.AquireBackOfficeLock(doc, mine, false, p));
                Assert.Equal(PackageSylaRia.BackOfficeLockStatus.LockedByOther, sylaRia.AquireBackOfficeLock(doc, other, false, p));
                Assert.Equal(PackageSylaRia.BackOfficeLockStatus.InvalidLockRelease, sylaRia.ReleaseBackOfficeLock(doc, other, true, p));
                Assert.Equal(PackageSylaRia.BackOfficeLockStatus.LockReleased, sylaRia.ReleaseBackOfficeLock(doc, mine, true, p));
                Assert.Equal(PackageSylaRia.BackOfficeLockStatus.LockAquired, sylaRia.AquireBackOfficeLock(doc, other, false, p));
            }
        }

        [Fact]
        public void SylaRia_VehicleCatalogue_ManufacturersModelsAndAModelsVersionsPartsAndEquipment()
        {
            Guid maker = Guid.NewGuid();
            string country = Unique().Substring(0, 3);
            Sql("DELETE FROM ammanufacturer WHERE country = {0}", country);
            Sql("DELETE FROM ammodel WHERE country = {0}", country);
            Sql("INSERT INTO ammanufacturer VALUES ({0}, {1}, localtimestamp, NULL, 'VW', 'Volkswagen')", maker, country);
            Sql("INSERT INTO ammodel VALUES ({0}, {1}, {2}, localtimestamp, NULL, 'GOLF', 'Golf')", Guid.NewGuid(), Garvidor.Common.DataConversions.ConvertGuidToOracleRaw(maker).ToUpper(), country);
            // a model's versions, parts and equipment, found by the model's key as text
            Guid model = Guid.NewGuid();
            string modelKey = Garvidor.Common.DataConversions.ConvertGuidToOracleRaw(model).ToUpper();
            Sql("INSERT INTO amversion VALUES ({0}, {1}, {2}, localtimestamp, NULL, 'GTI', 'Golf GTI')", Guid.NewGuid(), modelKey, country);
            Sql("INSERT INTO amparts VALUES ({0}, {1}, {2}, localtimestamp, NULL, 'FL', 'P-100', 'Front bumper')", Guid.NewGuid(), modelKey, country);
            Sql("INSERT INTO amequipment VALUES ({0}, NULL, {1}, {2}, localtimestamp, NULL, 'AC', 'Air conditioning')", Guid.NewGuid(), modelKey, country);
            // one package over the caller's connection serves every call in turn
            using (AEPersistence p = new AEPersistence())
            {
                PackageSylaRia sylaRia = new PackageSylaRia(p.OpenConnection().OracleConnection);
                Assert.Equal("Volkswagen", One(sylaRia.ExtractAxManufacturer(new SoltarexGetAxManufacturerRequest { Country = country }))["DESCRIPTION"]);
                Assert.Equal("GOLF", One(sylaRia.ExtractAxModels(new SoltarexGetAxModelRequest { Country = country, Manufacturer = maker }))["MODELCODE"]);
                Assert.Equal("GTI", One(sylaRia.ExtractAxVersion(new SoltarexGetAxVersionRequest { Country = country, Model = model }))["VERSIONCODE"]);
                Assert.Equal("P-100", One(sylaRia.ExtractParts(new SoltarexGetAxPartsRequest { Country = country, Model = model }))["REFERENCECODE"]);
                Assert.Equal("AC", One(sylaRia.ExtractAxEquipment(new SoltarexGetAxEquipmentRequest { Country = country, Model = model }))["EQUIPMENTCODE"]);
            }
        }
    }
}
