using System;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using WorkFlowSaver;
using WorkFlowSaver.Utils;
using Xunit;

namespace Garvidor.Tests.DocumentSaver
{
    /// <summary>041 WfSaverBase against PostgreSQL.</summary>
    [Collection("Database")]
    public class WorkFlowSaverTests
    {
        public WorkFlowSaverTests()
        {
            ProgramConfiguration.Restore();
        }

        [Fact]
        public void WfSaverBase_AStatusChangeSavesTheNextBranchAndItsSnapshot_AStaleVersionIsRefused()
        {
            AeeBusRole user = new AeeBusRole();
            user.Description = "Workflow user";
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = DocumentSaverTests.StoredAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                ((AeeBusRole)assessment.AddAssociated("Owner")).Description = "Insurer";

                WfSaverBase first = new WfSaverBase(persistence.SessionID, persistence, document, false, user);
                Assert.Equal(DocumentSaverResult.Ok, first.ExecuteSave());
                Assert.Equal(0, first.NewBranchId);
                Assert.Equal("V 0", assessment.WorkstationVersion);

                WfSaverBase change = new WfSaverBase(persistence.SessionID, persistence, document, true, user);
                Assert.Equal(DocumentSaverResult.Ok, change.ExecuteSave());
                Assert.Equal(1, change.NewBranchId);
                Assert.Equal("V 1", assessment.WorkstationVersion);
                Assert.Equal("Workflow user", assessment.LastUpdatedBy);
                // the new branch's snapshot, with its critical change, and its summary holding the assessment's XML
                Assert.Equal(1, Convert.ToInt32(DocumentSaverTests.Sql("SELECT branchid FROM assessmentsnapshot WHERE vid = @p0 AND criticalchanges <> 0 AND dvs > now()", change.NewSnapshotId)));
                Assert.Contains(assessment.AssessmentNumber, (string)DocumentSaverTests.Sql("SELECT assessmentdata FROM snapshotassessmentsummary WHERE obid = @p0", change.NewSnapshotId));
                // the first branch's snapshot is closed
                Assert.Equal(1L, DocumentSaverTests.Sql("SELECT count(*) FROM assessmentsnapshot WHERE vid = @p0 AND dvs < now()", first.NewSnapshotId));

                // saving again from the first branch is refused, and the save is unblocked after
                assessment.OID.BranchID = 0;
                Assert.Throws<WorkFlowSaverException>(() => new WfSaverBase(persistence.SessionID, persistence, document, true, user).ExecuteSave());
                Assert.Equal(0L, DocumentSaverTests.Sql("SELECT count(*) FROM wfsaveblock WHERE assessment_fk = @p0", assessment.OBID));
            }
        }

        [Fact]
        public void WfSaverBase_ASaveWhileAnotherHoldsTheBlockIsRefusedAndLeavesItsBlock()
        {
            AeeBusRole user = new AeeBusRole();
            user.Description = "Workflow user";
            using (AEPersistence persistence = new AEPersistence())
            using (AEPersistence other = new AEPersistence())
            {
                AssessmentDocument document = DocumentSaverTests.StoredAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                ((AeeBusRole)assessment.AddAssociated("Owner")).Description = "Insurer";
                Utilities holder = new Utilities();
                int branch;
                Assert.True(holder.ValidateItCouldSave(other, assessment, 0, out branch));

                Assert.Throws<WorkFlowSaverException>(() => new WfSaverBase(persistence.SessionID, persistence, document, false, user).ExecuteSave());
                Assert.Equal(1L, DocumentSaverTests.Sql("SELECT count(*) FROM wfsaveblock WHERE assessment_fk = @p0", assessment.OBID));
                // its holder releases it
                Assert.True(holder.UnlockSave(other, assessment));
                Assert.Equal(0L, DocumentSaverTests.Sql("SELECT count(*) FROM wfsaveblock WHERE assessment_fk = @p0", assessment.OBID));
            }
        }

        [Fact]
        public void WfSaverBase_AVersionCompareRuleOnTheCurrentVersionsSummaryQueuesAPush()
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                AssessmentDocument document = DocumentSaverTests.StoredAssessment(persistence);
                Assessment assessment = (Assessment)document.Root;
                ((AeeBusRole)assessment.AddAssociated("Owner")).Description = "Insurer";
                ((Claim)assessment.AddAssociated("Claim")).ClaimReferenceNumber = "CLAIM01";
                // the push queue keeps 8 characters of the number
                assessment.AssessmentNumber = assessment.AssessmentNumber.Substring(0, 8);
                Guid group = DocumentSaverTests.VersionCompareRule(assessment.WorkProvider.OBID, "$DocumentA.Summary.Originator==$DocumentB.Root.Originator");

                Assert.Equal(DocumentSaverResult.Ok, new WfSaverBase(persistence.SessionID, persistence, document, false, new AeeBusRole()).ExecuteSave());
                Assert.Equal("CLAIM01", DocumentSaverTests.Sql("SELECT claimreferencenumber FROM agtpsh WHERE aeerulegroup_fk = @p0", group));
            }
        }
    }
}
