using System;
using System.Linq;
using Garvidor.Enterprise.Common.WebReports;
using Garvidor.Enterprise.Entities;
using UglyToad.PdfPig;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>060's RDLC engine: an assessment bound by its report's model binder and rendered into a PDF.</summary>
    [Collection("Database")]
    public class ReportingServicesRenderEngineTests
    {
        private const string Layout =
            "<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\">" +
            "<DataSets><DataSet Name=\"MobileFullModel\" /><DataSet Name=\"VehicleModel\" /><DataSet Name=\"ValidPartModel\" /></DataSets>" +
            "<Page><PageWidth>21cm</PageWidth><PageHeight>29.7cm</PageHeight></Page></Report>";

        [Fact]
        public void GeneratePdfReport_RendersTheAssessmentThroughTheMobileFullBinder()
        {
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = "RS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ((Claim)assessment.AddAssociated("Claim")).ClaimReferenceNumber = "CLAIM-" + assessment.AssessmentNumber;
            WorkProvider workProvider = (WorkProvider)assessment.AddAssociated("WorkProvider");
            workProvider.Code = 9061;
            workProvider.Description = "Insurer RS";
            ((Authorisation)assessment.AddAssociated("Authorisation")).AuthorisationStatus = AuthorisationStatusEnum.Initial;
            ((Vehicle)assessment.AddAssociated("Vehicle")).FuelType = FuelEnum.Diesel;
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.AddAssociated("Model", typeof(FullModel));
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            calculation.ClassRelease = 4.2;
            calculation.AddAssociated("GeneralCosts");
            ValidPart part = (ValidPart)calculation.AddAssociated("Part", typeof(ValidPart));
            part.GuideNumber = 120;
            part.DescriptionText = "Bumper";

            ReportDefinition definition = new ReportDefinition();
            definition.ReportCode = "MobileFullLayout.rdlc";
            definition.RenderingEngine = "RS";
            definition.Description = "Full assessment";
            ((SystemReport)((ReportElement)definition.AddAssociated("ReportElement")).AddAssociated("SystemReport")).BodyTemplate = Layout;
            ClientReportsData data = new ClientReportsData(null, document);
            data.Definition = definition;
            ReportsBuilder builder = new ReportsBuilder(Guid.Empty);
            builder.DataDocuments.Add(data);
            builder.RenderingEngine = definition.RenderingEngine;

            string text, watermark;
            byte[] bytes = builder.GeneratePdfReport(true).ToArray();
            using (PdfDocument pdf = PdfDocument.Open(bytes))
            {
                text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                // the watermark is written large across the page, its letters read left to right
                watermark = string.Concat(pdf.GetPage(1).Letters.Where(l => l.FontSize > 30).OrderBy(l => l.StartBaseLine.X).Select(l => l.Value));
            }
            Assert.Contains("ClaimReferenceNumber: CLAIM-" + assessment.AssessmentNumber, text);
            Assert.Contains("FuelType: Diesel", text);
            Assert.Contains("GuideNumber: 120", text);
            Assert.Contains("DescriptionText: Bumper", text);
            Assert.Equal("NOT AUTHORISED", watermark);
        }
    }
}
