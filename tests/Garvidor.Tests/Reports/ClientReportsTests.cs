using System;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Npgsql;
using UglyToad.PdfPig;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>059 ClientReports: an assessment printed through its report definition's templates into a PDF.</summary>
    [Collection("Database")]
    public class ClientReportsTests
    {
        private static AssessmentDocument NewAssessment(string number)
        {
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            Claim claim = (Claim)assessment.AddAssociated("Claim");
            claim.FIRNumber = "F1";
            assessment.AddAssociated("WorkProvider");
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.EstimateDescription = "Front damage";
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            calculation.GrandTotalIncludingVAT = 980.25;
            calculation.AddAssociated("GeneralCosts");
            ((CurrencyDefinition)assessment.AddAssociated("CurrencyDefinition")).Symbol = "EUR";
            ValidPart part = (ValidPart)calculation.AddAssociated("Part", typeof(ValidPart));
            part.GuideNumber = 120;
            part.DescriptionText = "Bumper";
            Repair repair = (Repair)estimate.AddAssociated("Repair");
            repair.GuideNumber = 120;
            repair.RepairMethod = RepairMethodEnum.Renew_E;
            return document;
        }

        private static ReportDefinition NewDefinition(string body)
        {
            ReportDefinition definition = new ReportDefinition();
            definition.ReportCode = "MOBILEFULL";
            ((ReportStyleSheet)definition.AddAssociated("ReportStyleSheet")).StyleSheet = "td { color: black; }";
            ReportElement element = (ReportElement)definition.AddAssociated("ReportElement");
            SystemReport report = (SystemReport)element.AddAssociated("SystemReport");
            report.ReportCode = "M_BODY";
            report.BodyTemplate = body;
            report.HeaderTemplate = "Header of $Root.AssessmentNumber";
            report.FooterTemplate = "Footer";
            return definition;
        }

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

        private static string Text(MemoryStream pdf)
        {
            using (PdfDocument document = PdfDocument.Open(pdf.ToArray()))
                return string.Join(" ", document.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
        }

        [Fact]
        public void GeneratePDFReport_FillsTheTemplatesFromTheAssessment()
        {
            string number = "CR" + Guid.NewGuid().ToString("N").Substring(0, 8);
            AssessmentDocument document = NewAssessment(number);
            ClientReportsData data = new ClientReportsData(null, document);
            data.Definition = NewDefinition("<p>Estimate $Root.DamageEstimate.EstimateDescription</p><$<EntityList><Item>$FullPartList.Entity</Item><ItemTemplate><p>Line $Item.GuideNumber $Item.Description</p></ItemTemplate></EntityList>$>#!FINAL_TOTALS!#");
            ClientReports reports = new ClientReports();
            reports.ReportDataDocuments.Add(data);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (AEPersistence p = new AEPersistence())
                {
                    string text = Text(reports.GeneratePDFReport(data, false, p));
                Assert.Contains("Header of " + number, text);
                Assert.Contains("Estimate Front damage", text);
                    Assert.Contains("Line 120 Bumper", text);
                    Assert.Contains("EUR980.25", text);
                    Assert.Contains("Footer", text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        // The document printed alone through a definition with this body.
        private static string Print(AssessmentDocument document, string body)
        {
            ClientReportsData data = new ClientReportsData(null, document);
            data.Definition = NewDefinition(body);
            ClientReports reports = new ClientReports();
            reports.ReportDataDocuments.Add(data);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (AEPersistence p = new AEPersistence())
                    return Text(reports.GeneratePDFReport(data, false, p));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void GeneratePDFReport_PrintsTheBettermentTotalWithoutAnExtraCent()
        {
            AssessmentDocument document = NewAssessment("CR" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Calculation calculation = ((Assessment)document.Root).DamageEstimate.Calculation[0];
            calculation.AddAssociated("Part", typeof(ValidPart));
            // 1% of 10 and of 20: the sum in doubles is 0.30000000000000004
            for (int i = 0; i < 2; i++)
            {
                ((ValidPart)calculation.Part[i]).Amount = 10 * (i + 1);
                ((ValidPart)calculation.Part[i]).BettermentDeductionPcnt = 1;
            }

            Assert.Contains("Betterment EUR0.30", Print(document, "<p>Betterment $BettermentTotal</p>"));
        }

        [Fact]
        public void GeneratePDFReport_PrintsAFixedDeductibleWithoutLeadingZeros()
        {
            AssessmentDocument document = NewAssessment("CR" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // the FIR number carries the deductible: type FF (fixed, after VAT) at 3, the amount 50 at 9
            ((Assessment)document.Root).Claim.FIRNumber = "ABCFF0000" + "0000050" + "00000000000000";

            Assert.Contains("EUR50.00", Print(document, "#!FINAL_TOTALS!#"));
        }

        [Fact]
        public void GeneratePDFReport_ListsTheLastInvalidPartInTheGuideNumbersTable()
        {
            AssessmentDocument document = NewAssessment("CR" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Calculation calculation = ((Assessment)document.Root).DamageEstimate.Calculation[0];
            InvalidPart part = (InvalidPart)calculation.AddAssociated("Part", typeof(InvalidPart));
            part.GuideNumber = 340;
            part.ErrorCode = "LA";
            part.RepairMethod = RepairMethodEnum.Renew_E;

            Assert.Contains("E 340 Renew", Print(document, "<table><tr><td>Guide numbers</td></tr>$GuideNumbers</table>"));
        }

        [Fact]
        public void GeneratePDFReport_PrintsTheMileageOfAVehicleWithNoTBAFlag()
        {
            AssessmentDocument document = NewAssessment("CR" + Guid.NewGuid().ToString("N").Substring(0, 8));
            ((Vehicle)((Assessment)document.Root).AddAssociated("Vehicle")).Odometer = 48250;

            Assert.Contains("Mileage 48250 mls", Print(document, "<p>Mileage $MileageText</p>"));
        }

        [Fact]
        public void GeneratePDFReport_PrintsTheTyreTableOfAVehicleWithOnlySpareTyresRecorded()
        {
            AssessmentDocument document = NewAssessment("CR" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Vehicle vehicle = (Vehicle)((Assessment)document.Root).AddAssociated("Vehicle");
            // the two spares stand on axles of their own
            for (int axle = 1; axle <= 2; axle++)
            {
                VC_Tyre tyre = (VC_Tyre)vehicle.AddAssociated("VehicleCheck", typeof(VC_Tyre));
                tyre.Axle = axle;
                tyre.Position = "SP" + axle;
                tyre.TreadDepth = 4.5;
            }

            Assert.Contains("Spares", Print(document, "<p>Tyres</p>$TyreTable"));
        }

        [Fact]
        public void GenerateFullReport_PrintsTheAssessmentThroughTheMobileFullDefinition()
        {
            Guid definition = Guid.NewGuid(), element = Guid.NewGuid(), body = Guid.NewGuid(), sheet = Guid.NewGuid();
            Sql("INSERT INTO reportelement (obid, sequencenumber, systemreport_fk) VALUES (@p0, -1, @p1)", element, body);
            Sql("INSERT INTO reportdefinition (obid, reportcode, description, reportelement_fk, reportstylesheet_fk) VALUES (@p0, 'MOBILEFULL', 'ClientReportsTests', @p1, @p2)", definition, element, sheet);
            Sql("INSERT INTO systemreport (obid, reportcode, bodytemplate, headertemplate, footertemplate) VALUES (@p0, 'M_BODY', '<p>Estimate $Root.DamageEstimate.EstimateDescription</p>', 'Header of $Root.AssessmentNumber', 'Footer')", body);
            Sql("INSERT INTO reportstylesheet (obid, sheetcode, description, stylesheet) VALUES (@p0, 'S1', 'Sheet', 'td {}')", sheet);
            string number = "CR" + Guid.NewGuid().ToString("N").Substring(0, 8);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                string text;
                using (AEPersistence p = new AEPersistence())
                    text = Text(new ClientReports().GenerateFullReport(NewAssessment(number), p));
                Assert.Contains("Header of " + number, text);
                Assert.Contains("Estimate Front damage", text);
                Assert.Contains("Footer", text);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                Sql("DELETE FROM reportdefinition WHERE obid = @p0", definition);
            }
        }
    }
}
