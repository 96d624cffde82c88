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

        [Fact]
        public void ChangeStatus_SavesANewVersionInTheRulesTargetStatus_AndRecordsTheEvent()
        {
            Guid insurer, session;
            AssessmentDocument document = StoredAssessmentOfTheInsurer(true, out insurer, out session);
            Guid definition = Guid.NewGuid(), source = Guid.NewGuid(), target = Guid.NewGuid(), review = Guid.NewGuid(), rule = Guid.NewGuid();
            Guid feature = Guid.NewGuid();
            Sql("INSERT INTO wfdefinition (obid, code, aeebusrole_fk) VALUES (@p0, 'WF', @p1)", definition, insurer);
            Sql("INSERT INTO wfstatus (obid, code) VALUES (@p0, 'NEW'), (@p1, 'REVIEWED')", source, target);
            Sql("INSERT INTO wfstatustranslation (obid, translate, wfdefinition_fk, wfstatus_fk) VALUES (@p0, 'Reviewed', @p1, @p2)", Guid.NewGuid(), definition, target);
            Sql("INSERT INTO eventtype (obid, code, eventname, eventtype_fk) VALUES (@p0, @p1, 'Review', 1)", review, "R" + Guid.NewGuid().ToString("N").Substring(0, 7));
            Sql("INSERT INTO wfrules (obid, newassign, validaterequestedby, wfdefinition_fk, eventtype_fk, sourcestatus_fk, targetstatus_fk) VALUES (@p0, 0, 0, @p1, @p2, @p3, @p4)",
                rule, definition, review, source, target);
            // the insurer saves through 041's workflow saver
            Sql("INSERT INTO features (obid, code, isactive) VALUES (@p0, 'NewSave', 1)", feature);
            Sql("INSERT INTO featuresbycompany (obid, customdata, isactive, features_fk, aeebusrole_fk) VALUES (@p0, 'true', 1, @p1, @p2)", Guid.NewGuid(), feature, insurer);
            try
            {
                Assert.True(new ManageWorkFlow(session).ChangeStatus(document, rule));
            }
            finally
            {
                Sql("DELETE FROM featuresbycompany WHERE features_fk = @p0", feature);
                Sql("DELETE FROM features WHERE obid = @p0", feature);
            }

            // the version saved by the change: its summary holds the rule's target status and event, its data the status's name
            Assessment assessment = document.Root;
            Assert.Equal(target, new Guid((byte[])Sql("SELECT wfstatus_fk FROM snapshotassessmentsummary WHERE documentid = @p0 AND eventtype_fk = @p1", assessment.OBID, review)));
            Assert.Contains("<StatusDescription>Reviewed</StatusDescription>", (string)Sql("SELECT assessmentdata FROM snapshotassessmentsummary WHERE documentid = @p0", assessment.OBID));
            // the event recorded against the estimate's calculation
            Assert.Equal(review, new Guid((byte[])Sql("SELECT eventtype_fk FROM assessmenttypeevents WHERE assessment_fk = @p0 AND calculation_fk = @p1",
                assessment.OBID, assessment.DamageEstimate.Calculation[0].OBID)));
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
