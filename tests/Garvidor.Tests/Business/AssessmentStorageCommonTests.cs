using System;
using System.Collections.Generic;
using System.Data;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Extract;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Save;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.WorkFlow;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Tests.DocumentSaver;
using Garvidor.Tests.Notifications;
using Garvidor.Tests.Persistence;
using Xunit;
using static Garvidor.Tests.LorbeRex.LorbeRexServiceTests;

namespace Garvidor.Tests.Business
{
    /// <summary>045 AssessmentStorageCommon: extraction, the workflow's events, approval by amount and saving a new version against PostgreSQL.</summary>
    [Collection("Database")]
    public class AssessmentStorageCommonTests
    {
        private static readonly Guid DefaultStatus = new Guid("ECF39767-40EA-4452-BFD8-6423A94B1AD3");

        public AssessmentStorageCommonTests()
        {
            ProgramConfiguration.Restore();
        }

        private static string Unique()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
        }

        [Fact]
        public void AssessmentDataExtractorEngine_ExtractsTheAssessmentsOfAVin()
        {
            string vin = "V" + Unique(), number = "X" + Unique();
            Guid a1 = Guid.NewGuid(), a2 = Guid.NewGuid();
            Sql("INSERT INTO assessment (obid, assessmentnumber, wan, creationdate) VALUES (@p0, @p1, 'W1', localtimestamp), (@p2, @p3, 'W2', localtimestamp)",
                a1, number + "1", a2, number + "2");
            Sql("INSERT INTO h_vehicle (obid, vin, registration, assessment_fk) VALUES (@p0, @p1, 'R1', @p2), (@p3, @p1, 'R2', @p4)", Guid.NewGuid(), vin, a1, Guid.NewGuid(), a2);

            DataTable found = new AssessmentDataExtractorEngine().ExtractAssessementInformation(null, null, null, null, null, vin, null,
                DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), new AEPersistence());

            Assert.Equal(new[] { number + "1", number + "2" }, new[] { found.Rows[0]["assessmentnumber"], found.Rows[1]["assessmentnumber"] });
        }

        [Fact]
        public void GetAvailablesEvents_ListsTheEventsOfAStatus_AndOfTheDefaultStatusWhenNoneIsGiven()
        {
            Guid status = Guid.NewGuid(), company = Guid.NewGuid(), approve = Guid.NewGuid(), start = Guid.NewGuid();
            string code = Unique().Substring(0, 8);
            Sql("INSERT INTO eventtype (obid, code, eventname, eventtype_fk) VALUES (@p0, @p2, 'Approve', 1), (@p1, @p3, 'Start', 1)",
                approve, start, code + "A", code + "S");
            Sql("INSERT INTO wfeventrule VALUES (@p0, @p1, NULL, @p2), (@p3, @p1, NULL, @p4)", status, company, approve, DefaultStatus, start);

            GetAvailablesEvents events = new GetAvailablesEvents();
            List<EventType> ofStatus = events.GetAvailablesEventsForCompany(status, company);
            List<EventType> ofDefault = events.GetAvailablesEventsForCompany(Guid.Empty, company);

            Assert.Equal("Approve", Assert.Single(ofStatus).EventName);
            Assert.Equal(start, Assert.Single(ofDefault).OID.OBID);
            Assert.Equal("Start", events.GetEventType(code + "S").EventName);
        }

        private static AssessmentDocument Estimate(WorkProvider workProvider, decimal total)
        {
            AssessmentDocument doc = new AssessmentDocument();
            doc.Root.WorkProvider = workProvider;
            DamageEstimate estimate = (DamageEstimate)doc.Root.AddAssociated("DamageEstimate");
            ((Calculation)estimate.AddAssociated("Calculation")).GrandTotalIncludingVAT = new Garvidor.Common.BaseEntities.Currency((double)total);
            return doc;
        }

        /// <summary>A rule group of the rule set with one rule.</summary>
        private static void Level(Guid ruleSet, string description, int sequence, string expression)
        {
            Guid setGroup = Guid.NewGuid(), group = Guid.NewGuid(), rule = Guid.NewGuid();
            Sql("INSERT INTO rulesetgroup (obid, aeeruleset_fk, aeerulegroup_fk) VALUES (@p0, @p1, @p2)", setGroup, ruleSet, group);
            Sql("INSERT INTO aeerulegroup (obid, description, rulesetgroup_fk, aeerule_fk) VALUES (@p0, 'Level', @p1, @p2)", group, setGroup, rule);
            Sql("INSERT INTO aeerule VALUES (@p0, NULL, @p1, @p2, @p3, 0, @p1, 'System.Decimal', @p4)", rule, sequence, description, expression, group);
        }

        [Fact]
        public void SaveAssessment_UploadAssessment_SavesANewVersionUnderTheSessionsLock_NotParked()
        {
            Guid busRole = Guid.NewGuid(), session = Guid.NewGuid(), saveEvent = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, login_name, description) VALUES (@p0, 'saver', 'Saver')", busRole);
            Sql("INSERT INTO aeeactivesession (obid, aeebusrole_fk) VALUES (@p0, @p1)", session, busRole);
            AssessmentDocument document;
            using (AEPersistence p = new AEPersistence(session))
            {
                document = DocumentSaverTests.StoredAssessment(p);
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(document.Root.OBID, session, false, p));
            }
            Assessment assessment = document.Root;
            assessment.Owner = new AeeBusRole();
            Garvidor.Enterprise.Entities.Events events = (Garvidor.Enterprise.Entities.Events)assessment.AddAssociated("Events");
            events.AddAssociated("EventType", new EventType { Code = "SAV" });

            Guid snapshot;
            string savedXml;
            LockDetails lockDetails;
            Assert.Equal(ReturnCode.Success, new SaveAssessment().UploadAssessment(document, AssessmentUploadType.Save, AssessmentUploadOption.CleanData,
                session, Guid.Empty, out snapshot, out savedXml, out lockDetails));

            Assert.Equal(0, Convert.ToInt32(Sql("SELECT parked FROM assessmentsnapshot WHERE vid = @p0 AND documentid = @p1", snapshot, assessment.OBID)));
            Assert.Contains(assessment.AssessmentNumber, savedXml);
        }

        [Fact]
        public void SaveAssessment_UploadAssessment_OfAnAssessmentWithoutAnEvent_SavesANewVersion()
        {
            Guid busRole = Guid.NewGuid(), session = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, login_name, description) VALUES (@p0, 'saver', 'Saver')", busRole);
            Sql("INSERT INTO aeeactivesession (obid, aeebusrole_fk) VALUES (@p0, @p1)", session, busRole);
            AssessmentDocument document;
            using (AEPersistence p = new AEPersistence(session))
            {
                document = DocumentSaverTests.StoredAssessment(p);
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(document.Root.OBID, session, false, p));
            }
            document.Root.Owner = new AeeBusRole();

            Guid snapshot;
            string savedXml;
            LockDetails lockDetails;
            Assert.Equal(ReturnCode.Success, new SaveAssessment().UploadAssessment(document, AssessmentUploadType.Save, AssessmentUploadOption.CleanData,
                session, Guid.Empty, out snapshot, out savedXml, out lockDetails));
            Assert.Equal(1L, Sql("SELECT count(*) FROM assessmentsnapshot WHERE vid = @p0 AND documentid = @p1", snapshot, document.Root.OBID));
        }

        [Fact]
        public void AoWorkFlow_ListsTheRulesOfTheCasesStatus()
        {
            Guid aoDefinition = new Guid("05A4D50D-5F09-F760-E053-743D420A2BA6"), status = Guid.NewGuid(), next = Guid.NewGuid();
            Guid aoCase = Guid.NewGuid(), rule = Guid.NewGuid(), send = Guid.NewGuid();
            Sql("INSERT INTO wfdefinition (obid, code) SELECT @p0, 'AO' WHERE NOT EXISTS (SELECT 1 FROM wfdefinition WHERE obid = @p0)", aoDefinition);
            Sql("INSERT INTO wfstatus (obid, code, description) VALUES (@p0, 'OPEN', 'Open'), (@p1, 'SENT', 'Sent')", status, next);
            Sql("INSERT INTO eventtype (obid, code, eventname) VALUES (@p0, @p1, 'Send')", send, Unique().Substring(0, 8));
            Sql("INSERT INTO aoassessment (obid, assessmentnumber, wfstatus_fk) VALUES (@p0, 'AO1', @p1)", aoCase, status);
            Sql("INSERT INTO wfrules (obid, wfdefinition_fk, sourcestatus_fk, eventtype_fk, targetstatus_fk) VALUES (@p0, @p1, @p2, @p3, @p4)",
                rule, aoDefinition, status, send, next);

            WFRules found = Assert.Single(new Garvidor.Enterprise.Business.AssessmentStorageCommon.AlneTia.AoWorkFlow().GetAvailablesWfRules(aoCase));

            Assert.Equal(rule, found.OBID);
            Assert.Equal("Send", found.EventType.EventName);
            Assert.Equal("SENT", found.TargetStatus.Code);
        }

        [Fact]
        public void AoWorkFlow_ChangeStatus_MovesTheCaseByTheRule_LogsTheEvent_AndMailsTheNewStatus()
        {
            Guid insurer = ScheduledNotificatorTests.BusRole(AeeBusRoleTypeEnum.Company, "Seguros Tres", null, Guid.Empty);
            Guid expert = ScheduledNotificatorTests.BusRole(AeeBusRoleTypeEnum.User, "Eva Experta", "eva@ao.example", insurer);
            Guid status = Guid.NewGuid(), next = Guid.NewGuid(), rule = Guid.NewGuid(), send = Guid.NewGuid(), session = Guid.NewGuid();
            Guid aoCase = ScheduledNotificatorTests.NewCase(insurer, expert, ScheduledNotificatorTests.BusRole(AeeBusRoleTypeEnum.User, "Ivan Seguro", "ivan@seguros.example", insurer), status);
            // the AO workflow definition, whose status names the mail reads
            Sql("INSERT INTO wfdefinition (obid, code) SELECT @p0, 'AO' WHERE NOT EXISTS (SELECT 1 FROM wfdefinition WHERE obid = @p0)", new Guid("05A4D50D-5F09-F760-E053-743D420A2BA6"));
            Sql("INSERT INTO wfstatus (obid, code, description) VALUES (@p0, 'OPEN', 'Abierto'), (@p1, 'SENT', 'Enviado a subasta')", status, next);
            Sql("INSERT INTO eventtype (obid, code, eventname) VALUES (@p0, @p1, 'Send')", send, Unique().Substring(0, 8));
            Sql("INSERT INTO wfrules (obid, sourcestatus_fk, eventtype_fk, targetstatus_fk) VALUES (@p0, @p1, @p2, @p3)", rule, status, send, next);
            Sql("INSERT INTO aeesessionhistory (obid, starttime, aeebusrole_fk) VALUES (@p0, localtimestamp, @p1)", session, expert);

            ReturnClass result = new Garvidor.Enterprise.Business.AssessmentStorageCommon.AlneTia.AoWorkFlow().ChangeStatus(session, aoCase, rule);

            Assert.True(result.IsOk, result.ReturnMessage);
            Assert.Equal(next.ToByteArray(), Sql("SELECT wfstatus_fk FROM aoassessment WHERE obid = @p0", aoCase));
            Assert.Equal("evaexperta", Sql("SELECT requestedby FROM aoevents WHERE aoassessment_fk = @p0 AND eventtype_fk = @p1 AND aeebusrole_fk = @p2", aoCase, send, expert));
            Assert.NotNull(Sql("SELECT 1 FROM agtpsh WHERE aeebusrole_fk = @p0 AND requestxml LIKE '%Enviado a subasta%' AND requestxml LIKE '%eva@ao.example%'", insurer));
        }

        [Fact]
        public void AoCreation_CreateCase_OpensTheCaseOfAStoredAssessmentAtItsInitialStatus_Once()
        {
            Guid aoDefinition = new Guid("05A4D50D-5F09-F760-E053-743D420A2BA6"), status = Guid.NewGuid(), session = Guid.NewGuid();
            Guid insurer = ScheduledNotificatorTests.BusRole(AeeBusRoleTypeEnum.Company, "Seguros Cuatro", null, Guid.Empty);
            Guid expert = ScheduledNotificatorTests.BusRole(AeeBusRoleTypeEnum.User, "Eva Creadora", "eva@ao.example", insurer);
            Sql("INSERT INTO wfdefinition (obid, code) SELECT @p0, 'AO' WHERE NOT EXISTS (SELECT 1 FROM wfdefinition WHERE obid = @p0)", aoDefinition);
            Sql("UPDATE wfrules SET statusoncreate = 0 WHERE wfdefinition_fk = @p0", aoDefinition);
            Sql("INSERT INTO wfstatus (obid, code, description) VALUES (@p0, 'NEW', 'Nuevo')", status);
            Sql("INSERT INTO wfstatustranslation (obid, translate, wfdefinition_fk, wfstatus_fk) VALUES (@p0, 'Caso nuevo', @p1, @p2)", Guid.NewGuid(), aoDefinition, status);
            Sql("INSERT INTO wfrules (obid, wfdefinition_fk, sourcestatus_fk, statusoncreate) VALUES (@p0, @p1, @p2, 1)", Guid.NewGuid(), aoDefinition, status);
            Sql("INSERT INTO eventtype (obid, code, eventname) SELECT @p0, 'CNF', 'Confirm' WHERE NOT EXISTS (SELECT 1 FROM eventtype WHERE code = 'CNF')", Guid.NewGuid());
            Sql("INSERT INTO aeesessionhistory (obid, starttime, aeebusrole_fk) VALUES (@p0, localtimestamp, @p1)", session, expert);

            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = document.Root;
            assessment.AssessmentNumber = "AO" + Unique();
            assessment.AssessmentType = AssessmentTypeEnum.Standard;
            assessment.CreationDate = DateTime.Today;
            ((Claim)assessment.AddAssociated("Claim")).ClaimReferenceNumber = "VAL-45";
            ((Authorisation)assessment.AddAssociated("Authorisation")).AuthorisationDate = DateTime.Today;
            ((Vehicle)assessment.AddAssociated("Vehicle")).VIN = "VIN45";
            ((Policy)assessment.AddAssociated("Policy")).PolicyNumber = "POL45";
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.EstimateDescription = "Front damage";
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            calculation.SubModelText = "GL ";
            ((Model)estimate.AddAssociated("Model", typeof(FullModel))).ModelName = "Tsuru";
            using (Garvidor.Common.Persistence.OraclePersistence p = new Garvidor.Common.Persistence.OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
            {
                Assert.True(p.Save(document));
            }
            Sql("INSERT INTO t_assessmentsummary (assessment_fk, secure_company_fk) VALUES (@p0, @p1)", assessment.OBID, insurer);
            Sql("INSERT INTO assessmentsnapshot (vid, documentid, branchid, dvc) VALUES (@p0, @p1, 0, localtimestamp)", Guid.NewGuid(), assessment.OBID);

            var creation = new Garvidor.Enterprise.Business.AssessmentStorageCommon.AlneTia.AoCreation();
            WFStatusTransLation initial;
            ReturnClass result = creation.CreateCase(session, assessment.OBID, expert, out initial);

            Assert.True(result.IsOk, result.ReturnMessage);
            Assert.Equal("Caso nuevo", initial.Translate);
            Assert.Equal("VIN45", Sql("SELECT vin FROM aoassessment WHERE assessment_fk = @p0 AND wfstatus_fk = @p1 AND company_fk = @p2 AND modelname = 'Tsuru' AND vehicleversion = 'GL'", assessment.OBID, status, insurer));
            Assert.Equal(2L, Convert.ToInt64(Sql("SELECT count(*) FROM aoassignedusers a JOIN aoassessment c ON c.obid = a.assignedcase_fk WHERE c.assessment_fk = @p0 AND a.assigneduser_fk = @p1", assessment.OBID, expert)));
            // a second creation finds the case already there and opens none
            ReturnClass again = creation.CreateCase(session, assessment.OBID, expert, out initial);
            Assert.Equal("Case is already created", again.ReturnMessage);
            Assert.Equal(1L, Convert.ToInt64(Sql("SELECT count(*) FROM aoassessment WHERE assessment_fk = @p0", assessment.OBID)));
        }

        [Fact]
        public void AuthorizedLevels_PicksTheWorkProvidersFirstRuleThatTheAmountMeets()
        {
            WorkProvider workProvider = new WorkProvider();
            Guid ruleSet = Guid.NewGuid();
            Sql("INSERT INTO aeeruleset (obid, datakey, description, ruletype_fk, workprovider_fk) VALUES (@p0, 'AUTH', 'Authorisation levels', 25, @p1)",
                ruleSet, workProvider.OBID);
            Level(ruleSet, "Senior", 1, "$Document.Root.DamageEstimate.Calculation[1==1].GrandTotalIncludingVAT>5000");
            Level(ruleSet, "Manager", 2, "$Document.Root.DamageEstimate.Calculation[1==1].GrandTotalIncludingVAT>0");

            AuthorizedLevels levels = new AuthorizedLevels();
            Assert.Equal("Senior", levels.GetAuthorizedLevelsRule(Estimate(workProvider, 9000m)).Description);
            Assert.Equal("Manager", levels.GetAuthorizedLevelsRule(Estimate(workProvider, 1000m)).Description);
            Assert.Null(levels.GetAuthorizedLevelsRule(Estimate(new WorkProvider(), 9000m)));
        }

        [Fact]
        public void AuthorizedLevels_ChangeStatus_ApprovingARejectedEstimate_PassesItToTheLevelOfTheRequestersParent()
        {
            Guid requester = Guid.NewGuid(), manager = Guid.NewGuid(), session = Guid.NewGuid(), ruleSet = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, login_name, description) VALUES (@p0, 'requester', 'Requester'), (@p1, 'manager', 'Manager')", requester, manager);
            Sql("INSERT INTO aeeactivesession (obid, aeebusrole_fk) VALUES (@p0, @p1)", session, requester);
            Sql("INSERT INTO aeesessionhistory (obid, starttime, aeebusrole_fk) VALUES (@p0, localtimestamp, @p1)", session, requester);
            Sql("INSERT INTO aeebusrolerelations (obid, parent_fk, child_fk) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), manager, requester);
            Sql("INSERT INTO eventtype (obid, code, eventname) SELECT @p0, 'APV', 'Approve' WHERE NOT EXISTS (SELECT 1 FROM eventtype WHERE code = 'APV')", Guid.NewGuid());
            AssessmentDocument document;
            using (AEPersistence p = new AEPersistence(session))
            {
                document = DocumentSaverTests.StoredAssessment(p);
                ((Authorisation)document.Root.AddAssociated("Authorisation")).AuthorisationStatus = AuthorisationStatusEnum.NotAuthorized;
                DamageEstimate estimate = (DamageEstimate)document.Root.AddAssociated("DamageEstimate");
                ((Calculation)estimate.AddAssociated("Calculation")).GrandTotalIncludingVAT = new Garvidor.Common.BaseEntities.Currency(1000d);
                Assert.True(p.Save(document));
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(document.Root.OBID, session, false, p));
            }
            // the requester's parent holds the first (and only) approval level of the work provider
            Sql("INSERT INTO aeeruleset (obid, datakey, description, ruletype_fk, workprovider_fk) VALUES (@p0, 'AUTH', 'Authorisation levels', 25, @p1)",
                ruleSet, document.Root.WorkProvider.OBID);
            Level(ruleSet, "Manager", (int)AuthorisationStatusEnum.NeedsManagerApproval, "$Document.Root.DamageEstimate.Calculation[1==1].GrandTotalIncludingVAT>0");
            Sql("UPDATE aeerule SET aeebusrole = @p0 WHERE aeerulegroup_fk IN (SELECT aeerulegroup_fk FROM rulesetgroup WHERE aeeruleset_fk = @p1)", manager, ruleSet);

            document.Root.Owner = new AeeBusRole();
            document.Root.AddAssociated("AssessmentTag", new AssessmentTag());
            Assert.True(new AuthorizedLevels().ChangeStatus(session, Garvidor.Common.Persistence.XmlPersistence.PackageDocumentToString(document), true));

            Assert.Equal((int)AuthorisationStatusEnum.NeedsManagerApproval, Convert.ToInt32(Sql(
                "SELECT s.authorisationstatus_fk FROM snapshotassessmentsummary s JOIN assessmentsnapshot a ON a.vid = s.obid WHERE a.documentid = @p0 ORDER BY a.dvc DESC LIMIT 1", document.Root.OBID)));
        }
    }
}
