using System;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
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

        /// <summary>A stored assessment (saved as the savers' callers store one), its number and work provider.</summary>
        internal static AssessmentDocument StoredAssessment(AEPersistence persistence)
        {
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = "a" + Guid.NewGuid().ToString("N").Substring(0, 9);
            assessment.Originator = "orig01";
            assessment.State = AssessmentStateEnum.Draft;
            WorkProvider workProvider = (WorkProvider)assessment.AddAssociated("WorkProvider");
            workProvider.Code = new Random().Next(100000, 999999);
            Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, @p1)", Guid.NewGuid(), workProvider.Code);
            Assert.True(persistence.Save(document));
            return document;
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

                Assert.Equal("A" + assessment.AssessmentNumber.Substring(1), assessment.AssessmentNumber);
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
    }
}
