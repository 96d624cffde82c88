using System;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Common.WebReports;
using Garvidor.Enterprise.Common.WebReports.Models;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.UserServicesJobs;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>060 WebReports: a generated report saved against its assessment's snapshot.</summary>
    [Collection("Database")]
    public class WebReportsTests
    {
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
        public void ReportServices_Save_StoresTheReportUnderTheNextNumberOfItsAssessment()
        {
            Guid user;
            Guid insurer = UserServicesTests.NewCompanyWithUser("WR" + Guid.NewGuid().ToString("N").Substring(0, 8), "internal" + Guid.NewGuid().ToString("N").Substring(0, 8), AeeBusRoleTypeEnum.InternalUser, out user);
            Guid assessment = Guid.NewGuid(), snapshot = Guid.NewGuid();
            Sql("INSERT INTO assessmentsnapshot (vid, branchid, documentid, documenttype_fk, dvc) VALUES (@p0, 1, @p1, 1, localtimestamp)", snapshot, assessment);
            Sql("INSERT INTO t_snapshotassessmentsummary (snapshotid, documentid, secure_company_fk) VALUES (@p0, @p1, @p2)", snapshot, assessment, insurer);
            Sql("INSERT INTO aeeactivesession (obid, datecreated, lastaccessed, system_fk, aeebusrole_fk, company_fk) VALUES (@p0, now(), now(), @p1, @p2, @p3)",
                Guid.NewGuid(), (int)SystemEnum.ABSServer, user, insurer);
            ReportModel model = new ReportModel { SnapshotId = snapshot, FileName = "mobilefull.pdf", Comments = "full report " + snapshot, Data = "JVBERi0xLjQ=", ReportType = ReportTypeEnum.Assessment };

            int sequenceNumber;
            Assert.Equal(ReturnCode.OK, new ReportServices().Save(Guid.Empty, model, out sequenceNumber));

            Assert.Equal(1, sequenceNumber);
            // the header row, numbered, pointing at its content (the content row itself is not written by the
            // persistence for an Aggregation child: the key-holder question of issue 5)
            Assert.Equal(1L, Sql("SELECT count(*) FROM reportheader WHERE originalfilename = @p0 AND comments = @p1 AND sequencenumber = 1 AND reportcontent_fk IS NOT NULL AND creationdate > now() - interval '1 hour'", "mobilefull.pdf", "full report " + snapshot));
        }
    }
}
