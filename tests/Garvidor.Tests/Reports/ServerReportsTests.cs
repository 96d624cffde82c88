using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.ServerReports;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>051: the report definitions of a report code and an assessment made ready for a report, against database/60_reports.sql.</summary>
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
            Sql("INSERT INTO reportelement (obid, sequencenumber, systemreport_fk) VALUES (@p0, 1, @p1)", element, body);
            Sql("INSERT INTO reportdefinition (obid, reportcode, description, reportelement_fk, reportstylesheet_fk) VALUES (@p0, @p1, 'Zeta full', @p2, @p3)", full, code, element, sheet);
            Sql("INSERT INTO reportdefinition (obid, reportcode, description) VALUES (@p0, @p1, 'Alpha brief')", brief, code);
            Sql("INSERT INTO reportdefinition (obid, reportcode, description) VALUES (@p0, 'OTHER', 'Other')", other);
            Sql("INSERT INTO systemreport (obid, reportcode, bodytemplate) VALUES (@p0, @p1, '<p>body</p>')", body, code);
            Sql("INSERT INTO reportstylesheet (obid, sheetcode, description, stylesheet) VALUES (@p0, 'S1', 'Sheet', 'td {}')", sheet);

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
    
        [Fact]
        public void GetAssessmentForReport_DescribesTheBlockCodesAndSetsThePaintTimeBasis()
        {
            int code = new Random().Next(100000, 900000);
            Guid valid = Guid.NewGuid();
            Sql("INSERT INTO validblockcode (obid, blockcode, description) VALUES (@p0, @p1, 'Hire car')", valid, code);
            AssessmentDocument document = new AssessmentDocument();
            DamageEstimate estimate = (DamageEstimate)document.Root.AddAssociated("DamageEstimate");
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            calculation.AddAssociated("GeneralCosts").Attributes["SundryPartsPcnt"].Value = 5.0;
            ((IDBlockCode)calculation.AddAssociated("IDBlockCode")).BlockCode = code;
            ((IDBlockCode)calculation.AddAssociated("IDBlockCode")).BlockCode = -code;

            using (AEPersistence p = new AEPersistence())
                new ProcessAssessmentForReport().GetAssessmentForReport(document, p);

            IDBlockCode known = document.Root.DamageEstimate.Calculation[0].IDBlockCode[0];
            IDBlockCode unknown = document.Root.DamageEstimate.Calculation[0].IDBlockCode[1];
            Assert.Equal("Hire car", known.Attributes["Description"].Value);
            Assert.Equal("", unknown.Attributes["Description"].Value);
            Assert.Equal("|0|", unknown.Attributes["ReportSection"].Value);
            Assert.Equal("TRUE", document.Root.Attributes["ShowSundryParts"].Value);
            Assert.Equal(10, document.Root.DamageEstimate.Calculation[0].PaintTimeBasis);
        }

        [Fact]
        public void GetAssessmentForReport_AnAssessmentNotYetCalculatedIsMadeReady()
        {
            AssessmentDocument document = new AssessmentDocument();
            document.Root.AddAssociated("DamageEstimate");

            using (AEPersistence p = new AEPersistence())
                new ProcessAssessmentForReport().GetAssessmentForReport(document, p);

            Assert.Equal("FALSE", document.Root.Attributes["ShowSundryParts"].Value);
        }
    }
}
