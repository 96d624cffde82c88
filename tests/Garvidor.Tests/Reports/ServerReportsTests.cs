using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.ServerReports;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>051: the report definitions of a report code, against database/60_reports.sql.</summary>
    [Collection("Database")]
    public class ServerReportsTests
    {
        private static void Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, args[i] is Guid ? ((Guid)args[i]).ToByteArray() : args[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void GetReportList_ReturnsTheDefinitionsOfTheCodeWithTheirTemplatesSortedByDescription()
        {
            string code = "R" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();
            Guid sheet = Guid.NewGuid(), full = Guid.NewGuid(), brief = Guid.NewGuid(), other = Guid.NewGuid(), body = Guid.NewGuid();
            Guid element = Guid.NewGuid();
            Sql("INSERT INTO reportelement (obid, sequencenumber) VALUES (@p0, 1)", element);
            Sql("INSERT INTO reportdefinition (obid, reportcode, description, reportelement_fk) VALUES (@p0, @p1, 'Zeta full', @p2)", full, code, element);
            Sql("INSERT INTO reportdefinition (obid, reportcode, description) VALUES (@p0, @p1, 'Alpha brief')", brief, code);
            Sql("INSERT INTO reportdefinition (obid, reportcode, description) VALUES (@p0, 'OTHER', 'Other')", other);
            Sql("INSERT INTO systemreport (obid, reportcode, bodytemplate, reportelement_fk) VALUES (@p0, @p1, '<p>body</p>', @p2)", body, code, element);
            Sql("INSERT INTO reportstylesheet (obid, sheetcode, description, stylesheet, reportdefinition_fk) VALUES (@p0, 'S1', 'Sheet', 'td {}', @p1)", sheet, full);

            using (AEPersistence p = new AEPersistence())
            {
                EntityList list = new ReportHelper().GetReportList(p, code);
                Assert.Equal(2, list.Count);
                Assert.Equal("Alpha brief", ((ReportDefinition)list[0]).Description);
                ReportDefinition zeta = (ReportDefinition)list[1];
                Assert.Equal("Zeta full", zeta.Description);
                Assert.Equal("<p>body</p>", ((ReportElement)zeta.ReportElement[0]).SystemReport.BodyTemplate);
                Assert.Equal("td {}", zeta.ReportStyleSheet.StyleSheet);
            }
        }
    }
}
