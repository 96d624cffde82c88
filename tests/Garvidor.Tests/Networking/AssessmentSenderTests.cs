using System;
using Garvidor.Enterprise.Architectural.Networking;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.DocumentSaver;
using Garvidor.Tests.Persistence;
using Garvidor.Tests.UserServicesJobs;
using Xunit;

namespace Garvidor.Tests.Networking
{
    /// <summary>039 internal send: the copy to a recipient terminal, saved through 036 under the terminal's company session.</summary>
    [Collection("Database")]
    public class AssessmentSenderTests
    {
        public AssessmentSenderTests()
        {
            ProgramConfiguration.Restore();
        }

        [Fact]
        public void CopyDataToRecipient_ImportsUnderTheRecipientsSession_AnAssessmentAlreadyHeldGetsNoSecondCopy()
        {
            string terminalId = "R" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
            Guid user, terminal = Guid.NewGuid(), master = Guid.NewGuid();
            Guid company = UserServicesTests.NewCompanyWithUser("RC" + terminalId, "int" + terminalId, AeeBusRoleTypeEnum.InternalUser, out user);
            DocumentSaverTests.Sql("INSERT INTO terminalid (obid, isactive, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, 1, @p1, @p2)", terminal, company, master);
            DocumentSaverTests.Sql("INSERT INTO masterlist_terminalid (obid, terminalid) VALUES (@p0, @p1)", master, terminalId);
            DocumentSaverTests.Sql("UPDATE aeebusrole SET terminalid_fk = @p0 WHERE obid = @p1", terminal, company);

            AssessmentDocument document;
            using (AEPersistence persistence = new AEPersistence())
                document = DocumentSaverTests.StoredAssessment(persistence);
            Assessment assessment = (Assessment)document.Root;
            ((NetworkOrigin)assessment.AddAssociated("NetworkOrigin")).FromLocation = "SENDER01";

            const string importsEnded = "SELECT count(*) FROM aeeeventlog WHERE snapshotid = @p0 AND aeeeventtype_fk = @p1";
            long before = (long)DocumentSaverTests.Sql(importsEnded, Guid.Empty, (int)AeeEventTypeEnum.AE_IMPORT_ASSESSMENT_END);
            Guid recipientSession = Guid.Empty;
            Assert.Equal(Guid.Empty, AssessmentSender.CopyDataToRecipient(document, terminalId, ref recipientSession));

            // a session opened for the recipient's company, the end of the import logged (with no new version), and no second assessment
            Assert.Equal(1L, DocumentSaverTests.Sql("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", recipientSession));
            Assert.Equal(before + 1, DocumentSaverTests.Sql(importsEnded, Guid.Empty, (int)AeeEventTypeEnum.AE_IMPORT_ASSESSMENT_END));
            Assert.Equal(1L, DocumentSaverTests.Sql("SELECT count(*) FROM assessment WHERE assessmentnumber = @p0", assessment.AssessmentNumber));
            Assert.Equal(0L, DocumentSaverTests.Sql("SELECT count(*) FROM assessmentsnapshot WHERE documentid = @p0", assessment.OBID));
        }
    }
}
