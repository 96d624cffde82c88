using System;
using Garvidor.Enterprise.Business.AssessmentStorageCommon;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.WorkFlow;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Xunit;
using static Garvidor.Tests.DocumentSaver.DocumentSaverTests;

namespace Garvidor.Tests.Business
{
    /// <summary>045 ManageWorkFlow.ChangeStatus against PostgreSQL.</summary>
    [Collection("Database")]
    public class ManageWorkFlowTests
    {
        public ManageWorkFlowTests()
        {
            ProgramConfiguration.Restore();
        }

        /// <summary>An insurer (with its internal user, for its data-service session) that handles the work provider, a user's
        /// session, and a stored assessment of the insurer with an estimate (and its calculation when asked).</summary>
        private static AssessmentDocument StoredAssessmentOfTheInsurer(bool withCalculation, out Guid insurer, out Guid session)
        {
            Guid internalUser, user = Guid.NewGuid();
            string code = "WF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            insurer = Garvidor.Tests.UserServicesJobs.UserServicesTests.NewCompanyWithUser(code, code + "i", AeeBusRoleTypeEnum.InternalUser, out internalUser);
            session = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, login_name, description, company_fk) VALUES (@p0, @p1, 'Clerk', @p2)", user, code + "u", insurer);
            Sql("INSERT INTO aeesessionhistory (obid, aeebusrole_fk) VALUES (@p0, @p1)", session, user);

            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = document.Root;
            assessment.AssessmentNumber = "a" + Guid.NewGuid().ToString("N").Substring(0, 9);
            WorkProvider workProvider = (WorkProvider)assessment.AddAssociated("WorkProvider");
            workProvider.Code = new Random().Next(100000, 999999);
            ((Authorisation)assessment.AddAssociated("Authorisation")).AuthorisationStatus = AuthorisationStatusEnum.Open;
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.ConvFac = 1;
            if (withCalculation)
                ((Calculation)estimate.AddAssociated("Calculation")).GrandTotalIncludingVAT = new Garvidor.Common.BaseEntities.Currency(100.0);
            using (AEPersistence persistence = new AEPersistence())
            {
                Assert.True(persistence.Save(document));
                assessment.Owner = (AeeBusRole)persistence.Find(new Garvidor.Common.BaseEntities.OID(insurer), typeof(AeeBusRole), false);
            }
            Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, @p1)", workProvider.OBID, workProvider.Code);
            Sql("INSERT INTO aeebusrole_workprovider (aeebusrole_fk, workprovider_fk) VALUES (@p0, @p1)", insurer, workProvider.OBID);
            Sql("UPDATE assessment SET owner_fk = @p0, workprovider_fk = @p1 WHERE obid = @p2", insurer, workProvider.OBID, assessment.OBID);
            return document;
        }

        /// <summary>The insurer's workflow definition with a rule from one status to another on an event, the status's name
        /// in the definition, and the feature by which the insurer saves through 041's workflow saver (removed by the caller).</summary>
        private static Guid Workflow(Guid insurer, out Guid definition, out Guid target, out Guid review, out Guid feature)
        {
            Guid rule = Guid.NewGuid(), source = Guid.NewGuid();
            definition = Guid.NewGuid();
            target = Guid.NewGuid();
            review = Guid.NewGuid();
            feature = Guid.NewGuid();
            Sql("INSERT INTO wfdefinition (obid, code, aeebusrole_fk) VALUES (@p0, 'WF', @p1)", definition, insurer);
            Sql("INSERT INTO wfstatus (obid, code) VALUES (@p0, 'NEW'), (@p1, 'REVIEWED')", source, target);
            Sql("INSERT INTO wfstatustranslation (obid, translate, wfdefinition_fk, wfstatus_fk) VALUES (@p0, 'Reviewed', @p1, @p2)", Guid.NewGuid(), definition, target);
            Sql("INSERT INTO eventtype (obid, code, eventname, eventtype_fk) VALUES (@p0, @p1, 'Review', 1)", review, "R" + Guid.NewGuid().ToString("N").Substring(0, 7));
            Sql("INSERT INTO wfrules (obid, newassign, validaterequestedby, wfdefinition_fk, eventtype_fk, sourcestatus_fk, targetstatus_fk) VALUES (@p0, 0, 0, @p1, @p2, @p3, @p4)",
                rule, definition, review, source, target);
            Sql("INSERT INTO features (obid, code, isactive) VALUES (@p0, 'NewSave', 1)", feature);
            Sql("INSERT INTO featuresbycompany (obid, customdata, isactive, features_fk, aeebusrole_fk) VALUES (@p0, 'true', 1, @p1, @p2)", Guid.NewGuid(), feature, insurer);
            return rule;
        }

        private static void ChangeStatus(Guid session, AssessmentDocument document, Guid rule, Guid feature)
        {
            try
            {
                Assert.True(new ManageWorkFlow(session).ChangeStatus(document, rule));
            }
            finally
            {
                Sql("DELETE FROM featuresbycompany WHERE features_fk = @p0", feature);
                Sql("DELETE FROM features WHERE obid = @p0", feature);
            }
        }

        [Fact]
        public void ChangeStatus_SavesANewVersionInTheRulesTargetStatus_AndRecordsTheEvent()
        {
            Guid insurer, session, definition, target, review, feature;
            AssessmentDocument document = StoredAssessmentOfTheInsurer(true, out insurer, out session);
            Guid rule = Workflow(insurer, out definition, out target, out review, out feature);

            ChangeStatus(session, document, rule, feature);

            // the version saved by the change: its summary holds the rule's target status and event, its data the status's name
            Assessment assessment = document.Root;
            Assert.Equal(target, new Guid((byte[])Sql("SELECT wfstatus_fk FROM snapshotassessmentsummary WHERE documentid = @p0 AND eventtype_fk = @p1", assessment.OBID, review)));
            Assert.Contains("<StatusDescription>Reviewed</StatusDescription>", (string)Sql("SELECT assessmentdata FROM snapshotassessmentsummary WHERE documentid = @p0", assessment.OBID));
            // the event recorded against the estimate's calculation
            Assert.Equal(review, new Guid((byte[])Sql("SELECT eventtype_fk FROM assessmenttypeevents WHERE assessment_fk = @p0 AND calculation_fk = @p1",
                assessment.OBID, assessment.DamageEstimate.Calculation[0].OBID)));
        }

        [Fact]
        public void ChangeStatus_AHighPriorityAuditRuleFromTheTargetStatusThatTheAssessmentMeets_TakesItsOwnStatusAndEvent()
        {
            Guid insurer, session, definition, target, review, feature;
            AssessmentDocument document = StoredAssessmentOfTheInsurer(false, out insurer, out session);
            Guid rule = Workflow(insurer, out definition, out target, out review, out feature);
            // from the target status: an audit to a status of its own when the assessment's number is this one's
            Guid audit = Guid.NewGuid(), audited = Guid.NewGuid(), auditEvent = Guid.NewGuid(), ruleSet = Guid.NewGuid(), setGroup = Guid.NewGuid(), group = Guid.NewGuid();
            Sql("INSERT INTO wfstatus (obid, code) VALUES (@p0, 'AUDITED')", audited);
            Sql("INSERT INTO eventtype (obid, code, eventname, eventtype_fk) VALUES (@p0, @p1, 'Audit', 1)", auditEvent, "A" + Guid.NewGuid().ToString("N").Substring(0, 7));
            Sql("INSERT INTO aeeruleset (obid, description, ruletype_fk) VALUES (@p0, 'Audit', @p1)", ruleSet, (int)RulesTypeEnum.HighPriority);
            Sql("INSERT INTO rulesetgroup (obid, aeeruleset_fk, aeerulegroup_fk) VALUES (@p0, @p1, @p2)", setGroup, ruleSet, group);
            Sql("INSERT INTO aeerulegroup (obid, description, rulesetgroup_fk, aeerule_fk) VALUES (@p0, 'Audit', @p1, @p2)", group, setGroup, audit);
            Sql("INSERT INTO aeerule (obid, sequence, expression, variabletype, aeerulegroup_fk) VALUES (@p0, 1, @p1, 'System.String', @p2)",
                audit, "$Document.Root.AssessmentNumber==" + document.Root.AssessmentNumber, group);
            Sql("INSERT INTO wfrules (obid, displayinselectedlist, newassign, validaterequestedby, wfdefinition_fk, eventtype_fk, sourcestatus_fk, targetstatus_fk, aeeruleset_fk) VALUES (@p0, 0, 0, 0, @p1, @p2, @p3, @p4, @p5)",
                Guid.NewGuid(), definition, auditEvent, target, audited, ruleSet);

            ChangeStatus(session, document, rule, feature);

            Assert.Equal(audited, new Guid((byte[])Sql("SELECT wfstatus_fk FROM snapshotassessmentsummary WHERE documentid = @p0 AND eventtype_fk = @p1", document.Root.OBID, auditEvent)));
        }

        [Fact]
        public void ChangeStatus_OfAnAssessmentWhoseWorkProviderHasNoWorkflowDefinition_IsRefused()
        {
            Guid insurer, session;
            AssessmentDocument document = StoredAssessmentOfTheInsurer(false, out insurer, out session);

            Assert.Throws<AssessmentStorageCommonException>(() => new ManageWorkFlow(session).ChangeStatus(document, Guid.NewGuid()));
        }
    }
}
