using System;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.DataServices;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.DocumentSaver
{
    /// <summary>036 document savers against PostgreSQL.</summary>
    [Collection("Database")]
    public class DocumentSaverTests
    {
        public DocumentSaverTests()
        {
            ProgramConfiguration.Restore();
        }

        internal static object Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, args[i] is Guid ? ((Guid)args[i]).ToByteArray() : args[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>A stored assessment (saved as the savers store one, its number and originator in capitals) and its work provider.</summary>
        internal static AssessmentDocument StoredAssessment(AEPersistence persistence)
        {
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = "A" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
            assessment.Originator = "ORIG01";
            assessment.State = AssessmentStateEnum.Draft;
            WorkProvider workProvider = (WorkProvider)assessment.AddAssociated("WorkProvider");
            workProvider.Code = new Random().Next(100000, 999999);
            Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, @p1)", Guid.NewGuid(), workProvider.Code);
            Assert.True(persistence.Save(document));
            return document;
        }

        /// <summary>A back-office save of the document from a terminal of a site, by the persistence session's user.</summary>
        private static DocumentSaverParameters AtTerminal(AEPersistence persistence, AssessmentDocument document)
        {
            Guid site = Guid.NewGuid(), user = Guid.NewGuid();
            DocumentSaverParameters parameters = new DocumentSaverParameters();
            parameters.DocumentToSave = document;
            parameters.TerminalId = "T" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
            parameters.Source = DocumentSaverSources.BackOfficeInstruction;
            Sql("INSERT INTO masterlist_siteid (obid, siteid) VALUES (@p0, 'S01')", site);
            Sql("INSERT INTO masterlist_terminalid (obid, terminalid, siteid_fk) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), parameters.TerminalId, site);
            Sql("INSERT INTO aeebusrole (obid, description, aeebusroletype_fk) VALUES (@p0, 'Assessor', @p1)", user, (int)AeeBusRoleTypeEnum.User);
            Sql("INSERT INTO aeesessionhistory (obid, aeebusrole_fk) VALUES (@p0, @p1)", persistence.SessionID, user);
            return parameters;
        }

        /// <summary>A stored assessment whose authorisation is initial.</summary>
        private static AssessmentDocument StoredInitialAssessment(AEPersistence persistence)
        {
            AssessmentDocument document = StoredAssessment(persistence);
            ((Authorisation)document.Root.AddAssociated("Authorisation")).AuthorisationStatus = AuthorisationStatusEnum.Initial;
            Assert.True(persistence.Save(document));
            return document;
        }

        [Fact]
        public void AssessmentDocumentSaver_ANeverStoredAssessmentIsSavedAsItsFirstBranch_WithoutALock()
        {
            Guid snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = new AssessmentDocument();
                Assessment assessment = (Assessment)document.Root;
                assessment.AssessmentNumber = "N" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
                assessment.Originator = "ORIG01";
                WorkProvider workProvider = (WorkProvider)assessment.AddAssociated("WorkProvider");
                workProvider.Code = new Random().Next(100000, 999999);
                Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, @p1)", Guid.NewGuid(), workProvider.Code);
                DocumentSaverParameters parameters = new DocumentSaverParameters();
                parameters.DocumentToSave = document;
                parameters.TerminalId = "TERM01";
                parameters.Source = DocumentSaverSources.BackOfficeInstruction;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));

                Assert.Equal(1, Convert.ToInt32(Sql("SELECT branchid FROM assessmentsnapshot WHERE vid = @p0 AND documentid = @p1 AND parked <> 0", snapshot, assessment.OBID)));
                Assert.Equal(1L, Sql("SELECT count(*) FROM assessment WHERE obid = @p0", assessment.OBID));
                Assert.False(DocumentCommands.IsAssessmentLocked(assessment.OBID, persistence));
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_AStoredFreeAssessment_IsLockedComparedWithItsStoredVersionSnapshottedAndReleased()
        {
            Guid snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = StoredInitialAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                assessment.Authorisation.AuthorisationStatus = AuthorisationStatusEnum.Authorised;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(AtTerminal(persistence, document), out snapshot));

                // initial to authorised: a snapshot in the stored branch, not parked, its final state logged, the terminal's
                // site's user tagged, and the lock given back
                Assert.Equal("0:0", Sql("SELECT branchid || ':' || parked FROM assessmentsnapshot WHERE vid = @p0 AND documentid = @p1", snapshot, assessment.OBID));
                Assert.Equal(1L, Sql("SELECT count(*) FROM aeeeventlog WHERE snapshotid = @p0 AND aeeeventtype_fk = @p1", snapshot, (int)AeeEventTypeEnum.AssessmentFinal));
                Assert.Equal("Assessor", assessment.AssessmentTag.AssessorUserName);
                Assert.False(DocumentCommands.IsAssessmentLocked(assessment.OBID, persistence));

                // authorised back to initial is no transition the saver allows: refused
                assessment.Authorisation.AuthorisationStatus = AuthorisationStatusEnum.Initial;
                Assert.Contains("Illegal Authorisation Status Transition", Assert.Throws<DocumentSaverException>(() => new AssessmentDocumentSaver(persistence).Execute(AtTerminal(persistence, document), out snapshot)).ToString());
                Assert.False(DocumentCommands.IsAssessmentLocked(assessment.OBID, persistence));
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_AnAssessmentLockedByAnotherSession_GetsASnapshotOnly_TheLockStaysTheirs()
        {
            Guid snapshot, other = Guid.NewGuid();
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = StoredInitialAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(assessment.OBID, other, false, persistence));
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(AtTerminal(persistence, document), out snapshot));

                Assert.Equal("0:0", Sql("SELECT branchid || ':' || parked FROM assessmentsnapshot WHERE vid = @p0 AND documentid = @p1", snapshot, assessment.OBID));
                Assert.Equal(1L, Sql("SELECT count(*) FROM assessmentsnapshot WHERE documentid = @p0", assessment.OBID));
                Assert.Equal(other, new Guid((byte[])Sql("SELECT lockingsession FROM aeedocument WHERE obid = @p0", assessment.OBID)));
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_AnotherCopyOfAnAssessmentLockedByAnotherSession_GetsASnapshotOfTheStoredOne()
        {
            Guid snapshot, other = Guid.NewGuid();
            using (AEPersistence persistence = new AEPersistence())
            {
                Assessment stored = (Assessment)StoredInitialAssessment(persistence).Root;
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(stored.OBID, other, false, persistence));
                AssessmentDocument copy = new AssessmentDocument();
                Assessment assessment = (Assessment)copy.Root;
                assessment.AssessmentNumber = stored.AssessmentNumber;
                assessment.Originator = stored.Originator;
                ((WorkProvider)assessment.AddAssociated("WorkProvider")).Code = stored.WorkProvider.Code;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(AtTerminal(persistence, copy), out snapshot));

                Assert.Equal(stored.OBID, new Guid((byte[])Sql("SELECT documentid FROM assessmentsnapshot WHERE vid = @p0", snapshot)));
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_SavesANewBranchUnderTheSessionsLock_ParkedAndSnapshotted()
        {
            Guid snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = StoredAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(assessment.OBID, persistence.SessionID, false, persistence));

                DocumentSaverParameters parameters = new DocumentSaverParameters();
                parameters.DocumentToSave = document;
                parameters.TerminalId = "TERM01";
                parameters.Source = DocumentSaverSources.BackOfficeInstruction;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));

                Assert.Equal(AssessmentStateEnum.Parked, assessment.State);
                // the new branch, parked, with the authorisation the save opened and the summary of the snapshot
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT branchid FROM assessmentsnapshot WHERE vid = @p0 AND documentid = @p1 AND parked <> 0", snapshot, assessment.OBID)));
                Assert.Equal((int)AuthorisationStatusEnum.Open, Convert.ToInt32(Sql("SELECT authorisationstatus_fk FROM h_authorisation WHERE obid = @p0 AND branchid = 1", assessment.Authorisation.OBID)));
                Assert.Equal((int)AssessmentStateEnum.Parked, Convert.ToInt32(Sql("SELECT state_fk FROM snapshotassessmentsummary WHERE obid = @p0", snapshot)));
                // the session keeps its lock, and a second save makes the next branch
                Assert.Equal(DocumentLockStatus.LockResumed, DocumentCommands.AcquireLock(assessment.OBID, persistence.SessionID, false, persistence));
                Guid second;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out second));
                Assert.Equal(2, Convert.ToInt32(Sql("SELECT branchid FROM assessmentsnapshot WHERE vid = @p0", second)));
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_AnEstimateAddedToAStoredAssessmentComesBackFromTheDownload()
        {
            Guid snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = StoredAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(assessment.OBID, persistence.SessionID, false, persistence));
                DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
                estimate.EstimateDescription = "Side damage";
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(AtTerminal(persistence, document), out snapshot));

                // the assessment's row holds the new estimate's key, so 062's download hands back that estimate
                byte[] packaged;
                Assert.Equal(PackagerResult.OK, DataPackagerFactory.GetDataPackagerInstance(PackagerDataType.Assessment_XML)
                    .PackageForDownload(new OID(assessment.OBID), persistence, out packaged));
                DamageEstimate back = ((Assessment)DataServicesTests.Unpack<AssessmentDocument>(packaged).Root).DamageEstimate;
                Assert.Equal(estimate.OBID, back.OBID);
                Assert.Equal("Side damage", back.EstimateDescription);
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_AHubReceiveIsSavedReceivedUnreadAndLogged()
        {
            Guid snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = StoredAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                ((NetworkOrigin)assessment.AddAssociated("NetworkOrigin")).FromLocation = "SENDER01";
                DocumentCommands.AcquireLock(assessment.OBID, persistence.SessionID, false, persistence);

                DocumentSaverParameters parameters = new DocumentSaverParameters();
                parameters.DocumentToSave = document;
                parameters.TerminalId = "TERM01";
                parameters.Source = DocumentSaverSources.HubReceive;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));

                Assert.True(assessment.UnRead);
                Assert.Equal((int)AssessmentStateEnum.Received, Convert.ToInt32(Sql("SELECT state_fk FROM snapshotassessmentsummary WHERE obid = @p0", snapshot)));
                Assert.Equal(1L, Sql("SELECT count(*) FROM aeeeventlog WHERE snapshotid = @p0 AND aeeeventtype_fk = @p1", snapshot, (int)AeeEventTypeEnum.AssessmentReceived));
            }
        }

        [Fact]
        public void MailDocumentSaver_AttachesAReceivedMailToItsAssessmentAsANewBranch_InterimAdviceNeedsAnAssessment()
        {
            Guid snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                Assessment stored = (Assessment)StoredAssessment(persistence).Root;
                MailDocument mail = new MailDocument();
                Assessment root = (Assessment)mail.Root;
                root.AssessmentNumber = stored.AssessmentNumber;
                root.Originator = stored.Originator;
                ((WorkProvider)root.AddAssociated("WorkProvider")).Code = stored.WorkProvider.Code;
                ((MailHeader)root.AddAssociated("MailHeader")).Subject = "Instruction";

                DocumentSaverParameters parameters = new DocumentSaverParameters();
                parameters.DocumentToSave = mail;
                parameters.TerminalId = "TERM01";
                parameters.Source = DocumentSaverSources.HubReceive;
                Assert.Equal(DocumentSaverResult.Ok, new InstructionMailDocumentSaver(persistence).Execute(parameters, out snapshot));

                Assert.Equal(stored.OBID, root.OBID);
                Assert.Equal(AssessmentStateEnum.OpenClaimed, root.State);
                Assert.Equal((int)DocumentTypeEnum.MailDocument, Convert.ToInt32(Sql("SELECT documenttype_fk FROM assessmentsnapshot WHERE vid = @p0 AND documentid = @p1 AND branchid = 1", snapshot, stored.OBID)));
                Assert.Equal((int)MailStatusEnum.Unread, Convert.ToInt32(Sql("SELECT status_fk FROM h_mailheader WHERE obid = @p0 AND branchid = 1 AND subject = 'Instruction'", root.MailHeader.OBID)));
                Assert.Equal(1L, Sql("SELECT count(*) FROM assessment WHERE obid = @p0", stored.OBID));

                MailDocument advice = new MailDocument();
                ((Assessment)advice.Root).AssessmentNumber = "NOSUCH1";
                ((Assessment)advice.Root).Originator = stored.Originator;
                ((WorkProvider)advice.Root.AddAssociated("WorkProvider")).Code = stored.WorkProvider.Code;
                parameters.DocumentToSave = advice;
                Assert.Throws<DocumentSaverException>(() => new InterimAdviceMailDocumentSaver(persistence).Execute(parameters, out snapshot));
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_AHubReceiveIsAssignedByTheCompanysMURules()
        {
            Guid company = Guid.NewGuid(), catchAll = Guid.NewGuid(), snapshot;
            Sql("INSERT INTO aeebusrole (obid, description) VALUES (@p0, 'Insurer'), (@p1, 'Claims desk')", company, catchAll);
            Sql("INSERT INTO muacompany (obid, company_fk, catchall_fk) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), company, catchAll);
            MemorySettingsProvider settings = new MemorySettingsProvider();
            settings["UseNewMUARuleProcessor"] = true;
            ConfigManager.Reset(new ISettingsProvider[] { settings }.Concat(ConfigRegistry.GetRootFactory().GetProviders("file:Garvidor.Tests.Settings.xml")).ToArray());
            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    Sql("INSERT INTO aeesessionhistory (obid, company_fk) VALUES (@p0, @p1)", persistence.SessionID, company);
                    AssessmentDocument document = StoredAssessment(persistence);
                    Assessment assessment = (Assessment)document.Root;
                    DocumentCommands.AcquireLock(assessment.OBID, persistence.SessionID, false, persistence);

                    DocumentSaverParameters parameters = new DocumentSaverParameters();
                    parameters.DocumentToSave = document;
                    parameters.TerminalId = "TERM01";
                    parameters.Source = DocumentSaverSources.HubReceive;
                    Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));

                    // no rule of the company matches: its catch-all gets the assessment, and the assignment is logged
                    Assert.Equal(catchAll, new Guid((byte[])Sql("SELECT assignedto_fk FROM assessmentsummary WHERE assessment_fk = @p0", assessment.OBID)));
                    Assert.Equal(1L, Sql("SELECT count(*) FROM aeeeventlog WHERE snapshotid = @p0 AND aeeeventtype_fk = @p1", snapshot, (int)AeeEventTypeEnum.Assignment));
                }
            }
            finally
            {
                ConfigManager.Reset(null);
            }
        }

        [Fact]
        public void AssessmentDocumentSaver_WithTheSendQueueOn_ExportsTheSavedAssessmentWhenTheCompanysCompareRuleHolds()
        {
            Guid company = Guid.NewGuid(), ruleSet = Guid.NewGuid(), setGroup = Guid.NewGuid(), group = Guid.NewGuid(), rule = Guid.NewGuid(), snapshot;
            string queue = "BOEXP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            Environment.SetEnvironmentVariable("WMQ_ROOT", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wmq-" + Guid.NewGuid().ToString("N")));
            Sql("INSERT INTO backofficequeue (obid, company_fk, queuetype, connection, channelname, queuemanager, queuename) VALUES (@p0, @p1, @p2, 'localhost(1414)', 'SVRCONN', 'QM1', @p3)",
                Guid.NewGuid(), company, (int)MessageQueueTypeEnum.EXPORT, queue);
            MemorySettingsProvider settings = new MemorySettingsProvider();
            settings["GalvoVan.EnableSendQueue"] = true;
            ConfigManager.Reset(new ISettingsProvider[] { settings }.Concat(ConfigRegistry.GetRootFactory().GetProviders("file:Garvidor.Tests.Settings.xml")).ToArray());
            try
            {
                using (AEPersistence persistence = new AEPersistence())
                {
                    Sql("INSERT INTO aeesessionhistory (obid, company_fk) VALUES (@p0, @p1)", persistence.SessionID, company);
                    AssessmentDocument document = StoredAssessment(persistence);
                    Assessment assessment = (Assessment)document.Root;
                    // the company's body-shop compare rule: the saved version is this assessment
                    Sql("INSERT INTO aeeruleset (obid, datakey, description, ruletype_fk) VALUES (@p0, @p1, 'Export', @p2)",
                        ruleSet, Garvidor.Common.DataConversions.ConvertGuidToOracleRaw(company).ToUpper(), (int)RulesTypeEnum.BodyShopCompare);
                    Sql("INSERT INTO rulesetgroup (obid, aeeruleset_fk, aeerulegroup_fk) VALUES (@p0, @p1, @p2)", setGroup, ruleSet, group);
                    Sql("INSERT INTO aeerulegroup (obid, description, preprocessor, rulesetgroup_fk, aeerule_fk) VALUES (@p0, 'This one', '#Number = $DocumentB.Root.AssessmentNumber', @p1, @p2)", group, setGroup, rule);
                    Sql("INSERT INTO aeerule VALUES (@p0, NULL, 0, 'This one', @p1, 0, 1, 'System.String', @p2)", rule, "#Number==" + assessment.AssessmentNumber, group);
                    DocumentCommands.AcquireLock(assessment.OBID, persistence.SessionID, false, persistence);

                    DocumentSaverParameters parameters = new DocumentSaverParameters();
                    parameters.DocumentToSave = document;
                    parameters.TerminalId = "TERM01";
                    parameters.Source = DocumentSaverSources.BackOfficeInstruction;
                    Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));

                    // the assessment's XML in its envelope, numbered by the export queue, and the export logged
                    MQConnection connection = new MQConnection(MQConnection.BuildConnectionStringFromParts("QM1", "localhost(1414)", "SVRCONN"));
                    MQMailItem item = connection.OpenQueue(queue, MQQueueAccess.ReadOnly, typeof(MQMailItem)).Cast<MQMailItem>().Single();
                    item.LoadMessage();
                    Assert.Equal(1, item.SequenceNumber);
                    Assert.Contains("<AssessmentNumber>" + assessment.AssessmentNumber + "</AssessmentNumber>", item.Message);
                    Assert.Equal(1L, Sql("SELECT count(*) FROM aeeeventlog WHERE snapshotid = @p0 AND aeeeventtype_fk = @p1", snapshot, (int)AeeEventTypeEnum.BackOfficeExport));

                    // a save that the rule does not hold for is not exported
                    Sql("UPDATE aeerule SET expression = '#Number==OTHER' WHERE obid = @p0", rule);
                    Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));
                    Assert.Equal(1, connection.OpenQueue(queue, MQQueueAccess.ReadOnly, typeof(MQMailItem)).Count);
                }
            }
            finally
            {
                ConfigManager.Reset(null);
            }
        }

        [Theory]
        [InlineData("$DocumentA.Root.AssessmentNumber==$DocumentB.Root.AssessmentNumber")]
        [InlineData("$DocumentA.Summary.AssessmentNumber==$DocumentB.Root.AssessmentNumber")]
        public void AssessmentDocumentSaver_AVersionCompareRuleOfTheWorkProvider_ComparesTheSaveWithTheCurrentVersionAndQueuesAPush(string expression)
        {
            Guid company = Guid.NewGuid(), snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = StoredAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                ((Claim)assessment.AddAssociated("Claim")).ClaimReferenceNumber = "CLAIM01";
                // the push queue keeps 8 characters of the number
                assessment.AssessmentNumber = assessment.AssessmentNumber.Substring(0, 8);
                Sql("UPDATE assessment SET assessmentnumber = @p0 WHERE obid = @p1", assessment.AssessmentNumber, assessment.OBID);
                Guid workProvider = new Guid((byte[])Sql("SELECT obid FROM workprovider WHERE code = @p0", assessment.WorkProvider.Code));
                Sql("INSERT INTO aeebusrole (obid, description) VALUES (@p0, 'Body shop')", company);
                Sql("INSERT INTO aeebusrole_workprovider VALUES (@p0, @p1)", company, workProvider);
                Guid group = VersionCompareRule(workProvider, expression);
                DocumentCommands.AcquireLock(assessment.OBID, persistence.SessionID, false, persistence);

                DocumentSaverParameters parameters = new DocumentSaverParameters();
                parameters.DocumentToSave = document;
                parameters.TerminalId = "TERM01";
                parameters.Source = DocumentSaverSources.BackOfficeInstruction;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));

                // the new branch was compared with the current version loaded from the database, and the push queued for the company
                Assert.Equal("CLAIM01", Sql("SELECT claimreferencenumber FROM agtpsh WHERE aeerulegroup_fk = @p0 AND aeebusrole_fk = @p1 AND workprovider_fk = @p2", group, company, workProvider));
            }
        }

        // a version compare rule set of the work provider holding one rule group with one rule; returns the group
        internal static Guid VersionCompareRule(Guid workProvider, string expression)
        {
            Guid ruleSet = Guid.NewGuid(), setGroup = Guid.NewGuid(), group = Guid.NewGuid(), rule = Guid.NewGuid();
            Sql("INSERT INTO aeeruleset (obid, datakey, description, ruletype_fk, workprovider_fk) VALUES (@p0, 'VS', 'Same case', @p1, @p2)",
                ruleSet, (int)RulesTypeEnum.CompareRule, workProvider);
            Sql("INSERT INTO rulesetgroup (obid, aeeruleset_fk, aeerulegroup_fk) VALUES (@p0, @p1, @p2)", setGroup, ruleSet, group);
            Sql("INSERT INTO aeerulegroup (obid, description, rulesetgroup_fk, aeerule_fk) VALUES (@p0, 'Same case', @p1, @p2)", group, setGroup, rule);
            Sql("INSERT INTO aeerule VALUES (@p0, NULL, 0, 'Same case', @p1, 0, 1, 'System.String', @p2)", rule, expression, group);
            return group;
        }
    }
}
