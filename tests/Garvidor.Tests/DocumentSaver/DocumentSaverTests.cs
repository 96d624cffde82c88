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

        private static object Sql(string sql, params object[] args)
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

        [Fact]
        public void AssessmentDocumentSaver_SavesABranchUnderTheSessionsLockParkedAndSnapshotsIt()
        {
            string number = "A" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            assessment.Originator = "ORIG01";
            assessment.State = AssessmentStateEnum.Draft;
            WorkProvider workProvider = (WorkProvider)assessment.AddAssociated("WorkProvider");
            workProvider.Code = new Random().Next(100000, 999999);
            Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, @p1)", Guid.NewGuid(), workProvider.Code);

            Guid snapshot;
            using (AEPersistence persistence = new AEPersistence())
            {
                Sql("INSERT INTO aeedocument (obid, lockingsession) VALUES (@p0, @p1)", assessment.OBID, persistence.SessionID);
                DocumentSaverParameters parameters = new DocumentSaverParameters();
                parameters.DocumentToSave = document;
                parameters.TerminalId = "TERM01";
                parameters.Source = DocumentSaverSources.Create;
                Assert.Equal(DocumentSaverResult.Ok, new AssessmentDocumentSaver(persistence).Execute(parameters, out snapshot));
            }
            Assert.NotEqual(Guid.Empty, snapshot);
            Assert.Equal((int)AssessmentStateEnum.Parked, Convert.ToInt32(Sql("SELECT state_fk FROM assessment WHERE assessmentnumber = @p0", number)));
            Assert.Equal(1L, Sql("SELECT count(*) FROM assessmentsnapshot WHERE vid = @p0", snapshot));
            Assert.Equal(number, Sql("SELECT assessmentnumber FROM assessmentsummary WHERE assessment_fk = @p0", assessment.OBID));
        }
    }
}
