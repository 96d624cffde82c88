using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Save;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Common.WebReports;
using Garvidor.Enterprise.Common.WebReports.Models;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.DocumentSaver;
using Garvidor.Tests.UserServicesJobs;
using Npgsql;
using UglyToad.PdfPig;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>060 WebReports: an assessment rendered to a PDF through the legacy engine, and so attached to its calculation when an upload authorises it (045); a generated report saved against its assessment's snapshot.</summary>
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

        // The documents printed through a MOBILEFULL definition with this body, as the words of the PDF.
        private static string Render(string body, params AssessmentDocument[] documents)
        {
            ReportDefinition definition = new ReportDefinition();
            definition.ReportCode = "MOBILEFULL";
            ((ReportStyleSheet)definition.AddAssociated("ReportStyleSheet")).StyleSheet = "td { color: black; }";
            ReportElement element = (ReportElement)definition.AddAssociated("ReportElement");
            element.SequenceNumber = 1;
            SystemReport report = (SystemReport)element.AddAssociated("SystemReport");
            report.ReportCode = "M_BODY";
            report.BodyTemplate = body;
            ReportsBuilder builder = new ReportsBuilder(Guid.Empty);
            foreach (AssessmentDocument document in documents)
                builder.DataDocuments.Add(new Garvidor.Enterprise.Common.WebReports.ClientReportsData(null, document) { Definition = definition });
            builder.ReportCode = definition.ReportCode;

            using (PdfDocument pdf = PdfDocument.Open(builder.GeneratePdfReport(true).ToArray()))
                return string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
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
            // the header row, numbered, and its content row, which holds the header's key
            Assert.Equal(1L, Sql("SELECT count(*) FROM reportheader h JOIN reportcontent c ON c.reportheader_fk = h.obid WHERE h.originalfilename = @p0 AND h.comments = @p1 AND h.sequencenumber = 1 AND h.creationdate > now() - interval '1 hour' AND c.data = @p2 AND c.reporttype_fk = @p3", "mobilefull.pdf", "full report " + snapshot, "JVBERi0xLjQ=", (int)ReportTypeEnum.Assessment));
        }

        [Fact]
        public void ReportServices_Save_ReportsAFailureForASnapshotThatHoldsNoAssessment()
        {
            ReportModel model = new ReportModel { SnapshotId = Guid.NewGuid(), FileName = "mobilefull.pdf", Data = "JVBERi0xLjQ=", ReportType = ReportTypeEnum.Assessment };

            int sequenceNumber;
            Assert.NotEqual(ReturnCode.OK, new ReportServices().Save(Guid.Empty, model, out sequenceNumber));
            Assert.Equal(-1, sequenceNumber);
        }

        [Fact]
        public void GeneratePdfReport_RendersTheAssessmentThroughTheLegacyEngine()
        {
            string number = "WR" + Guid.NewGuid().ToString("N").Substring(0, 8);
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            assessment.AddAssociated("Claim");
            ((WorkProvider)assessment.AddAssociated("WorkProvider")).Code = 1;
            assessment.AddAssociated("Vehicle");
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.EstimateDescription = "Rear damage";
            estimate.AddAssociated("Model", typeof(FullModel));
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            ((GeneralCosts)calculation.AddAssociated("GeneralCosts")).RepairCostAmt = 850.5;
            ((CurrencyDefinition)assessment.AddAssociated("CurrencyDefinition")).Symbol = "EUR";
            ValidPart part = (ValidPart)calculation.AddAssociated("Part", typeof(ValidPart));
            part.GuideNumber = 310;
            part.DescriptionText = "Tail lamp";
            Repair repair = (Repair)estimate.AddAssociated("Repair");
            repair.GuideNumber = 310;
            repair.RepairMethod = RepairMethodEnum.Renew_E;

            ReportDefinition definition = new ReportDefinition();
            definition.ReportCode = "MOBILEFULL";
            ((ReportStyleSheet)definition.AddAssociated("ReportStyleSheet")).StyleSheet = "td { color: black; }";
            ReportElement element = (ReportElement)definition.AddAssociated("ReportElement");
            element.SequenceNumber = 1;
            SystemReport report = (SystemReport)element.AddAssociated("SystemReport");
            report.ReportCode = "M_BODY";
            report.BodyTemplate = "<p>Estimate $Root.DamageEstimate.EstimateDescription</p><$<EntityList><Item>$FullPartList.Entity</Item><ItemTemplate><p>Line $Item.GuideNumber $Item.Description</p></ItemTemplate></EntityList>$>#!FINAL_TOTALS!#";
            report.HeaderTemplate = "Header of $Root.AssessmentNumber";
            report.FooterTemplate = "Footer";

            ReportsBuilder builder = new ReportsBuilder(Guid.Empty);
            builder.DataDocuments.Add(new Garvidor.Enterprise.Common.WebReports.ClientReportsData(null, document) { Definition = definition });
            builder.ReportCode = definition.ReportCode;

            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                string text;
                using (PdfDocument pdf = PdfDocument.Open(builder.GeneratePdfReport(true).ToArray()))
                    text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                Assert.Contains("Header of " + number, text);
                Assert.Contains("Estimate Rear damage", text);
                Assert.Contains("Line 310 Tail lamp", text);
                Assert.Contains("SUBTOTAL EUR850.5", text);
                Assert.Contains("Footer", text);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void GenerateHTMLReport_FillsAMailsCompanyNameFromTheLoggedInUser()
        {
            ReportDefinition definition = new ReportDefinition();
            ReportElement element = (ReportElement)definition.AddAssociated("ReportElement");
            element.SequenceNumber = 1;
            SystemReport report = (SystemReport)element.AddAssociated("SystemReport");
            report.ReportCode = "M_BODY";
            report.BodyTemplate = "<p>From $CompanyName</p>";
            Garvidor.Enterprise.Common.WebReports.ClientReportsData data = new Garvidor.Enterprise.Common.WebReports.ClientReportsData(null, new Garvidor.Enterprise.Common.WebReports.Utils.MailDetails { MailDoc = new MailDocument() });

            string html = new LegacyRenderEngine(ReportTypeEnum.Mail, data).GenerateHTMLReport(definition, 0, data);

            Assert.Equal("<p>From " + ClientReportsHelper.GetDescriptionForLoggedInUser() + "</p>", html);
        }

        [Fact]
        public void GenerateHTMLReport_KeepsTheTextAfterTheBodyStyleOfAMailWithNoModelKnown()
        {
            ReportDefinition definition = new ReportDefinition();
            ReportElement element = (ReportElement)definition.AddAssociated("ReportElement");
            element.SequenceNumber = 1;
            SystemReport report = (SystemReport)element.AddAssociated("SystemReport");
            report.ReportCode = "M_BODY";
            report.BodyTemplate = "<p>Body $BodyStyle.</p>";
            MailDocument mail = new MailDocument();
            Garvidor.Enterprise.Common.WebReports.ClientReportsData data = new Garvidor.Enterprise.Common.WebReports.ClientReportsData(null, new Garvidor.Enterprise.Common.WebReports.Utils.MailDetails { MailDoc = mail });

            // no estimate, then an estimate whose vehicle model is not yet known
            Assert.Equal("<p>Body .</p>", new LegacyRenderEngine(ReportTypeEnum.Mail, data).GenerateHTMLReport(definition, 0, data));
            ((Assessment)mail.Root).AddAssociated("DamageEstimate");
            Assert.Equal("<p>Body .</p>", new LegacyRenderEngine(ReportTypeEnum.Mail, data).GenerateHTMLReport(definition, 0, data));
        }

        [Fact]
        public void GenAdminDataInfo_LabelsTheClaimsAdminDataAsItsWorkProviderNamesThem()
        {
            Guid workProvider = Guid.NewGuid();
            int code = new Random().Next(100000, 999999);
            Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, @p1)", workProvider, code);
            Sql("INSERT INTO workprovideroptions (obid, labeladmina, workprovider_fk) VALUES (@p0, 'Policy', @p1)", Guid.NewGuid(), workProvider);
            Assessment assessment = (Assessment)new AssessmentDocument().Root;
            ((WorkProvider)assessment.AddAssociated("WorkProvider")).Code = code;
            Claim claim = (Claim)assessment.AddAssociated("Claim");
            claim.AdminDataA = "P-17";
            claim.AdminDataB = "B-2";
            claim.AdminDataC = "C-3";
            claim.AdminDataD = "D-4";

            string html = ClientReportsHelper.GenAdminDataInfo(assessment);

            Assert.Contains(">Policy:</td><td width=\"80%\"  class=\"FieldText\" align=\"left\">P-17</td>", html);
            Assert.Contains(">Admin 2:</td><td width=\"80%\"  class=\"FieldText\" align=\"left\">B-2</td>", html);
        }

        [Fact]
        public void GenAdminDataInfo_ShowsAnAdminDataFieldTheClaimLeavesUnsetAsEmpty()
        {
            Assessment assessment = (Assessment)new AssessmentDocument().Root;
            ((Claim)assessment.AddAssociated("Claim")).AdminDataA = "P-17";

            string html = ClientReportsHelper.GenAdminDataInfo(assessment);

            Assert.Contains(">Admin 1:</td><td width=\"80%\"  class=\"FieldText\" align=\"left\">P-17</td>", html);
            Assert.Contains(">Admin 2:</td><td width=\"80%\"  class=\"FieldText\" align=\"left\"></td>", html);
        }

        [Fact]
        public void GeneratePdfReport_PrintsTheClaimsFixedDeductibleWithoutLeadingZeros()
        {
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = "WR" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // FIRNumber from position 3: the deductible code (FA, a fixed amount) and its amount, 50
            ((Claim)assessment.AddAssociated("Claim")).FIRNumber = "000FA    000005000000000000000";
            ((WorkProvider)assessment.AddAssociated("WorkProvider")).Code = 1;
            assessment.AddAssociated("Vehicle");
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.AddAssociated("Model", typeof(FullModel));
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            ((GeneralCosts)calculation.AddAssociated("GeneralCosts")).RepairCostAmt = 850.5;
            ((CurrencyDefinition)assessment.AddAssociated("CurrencyDefinition")).Symbol = "EUR";

            Assert.Contains("EUR50.00", Render("#!FINAL_TOTALS!#", document));
        }

        [Fact]
        public void GeneratePdfReport_PrintsEachDocumentWithItsOwnPriceList()
        {
            AssessmentDocument[] documents = new AssessmentDocument[2];
            for (int i = 0; i < 2; i++)
            {
                string indicator = "PL" + (i + 1);
                AssessmentDocument document = new AssessmentDocument();
                Assessment assessment = (Assessment)document.Root;
                assessment.AssessmentNumber = "WR" + Guid.NewGuid().ToString("N").Substring(0, 8);
                assessment.AddAssociated("Claim");
                ((WorkProvider)assessment.AddAssociated("WorkProvider")).Code = 1;
                assessment.AddAssociated("Vehicle");
                ((DamageEstimate)assessment.AddAssociated("DamageEstimate")).AddAssociated("Model", typeof(FullModel));
                PartSupplier priceList = (PartSupplier)assessment.AddAssociated("PriceList");
                priceList.Indicator = indicator;
                priceList.Description = "Catalogue" + indicator;
                documents[i] = document;
            }

            string text = Render("<p>Prices !#PSUPPLIER#!</p>", documents);
            Assert.Contains("Prices PL1 = CataloguePL1", text);
            Assert.Contains("Prices PL2 = CataloguePL2", text);
        }

        [Fact]
        public void UploadAssessment_OnAuthorisation_AttachesTheMobileFullReportToTheSavedCalculation()
        {
            Guid definition = Guid.NewGuid(), element = Guid.NewGuid(), body = Guid.NewGuid(), sheet = Guid.NewGuid();
            Sql("INSERT INTO reportelement (obid, sequencenumber, systemreport_fk, reportdefinition_fk) VALUES (@p0, 1, @p1, @p2)", element, body, definition);
            Sql("INSERT INTO reportdefinition (obid, reportcode, reporttype_fk, description, reportelement_fk, reportstylesheet_fk) VALUES (@p0, 'MOBILEFULL', 0, 'WebReportsTests', @p1, @p2)", definition, element, sheet);
            Sql("INSERT INTO systemreport (obid, reportcode, bodytemplate, headertemplate, footertemplate, reportelement_fk) VALUES (@p0, 'M_BODY', '<p>Estimate $Root.DamageEstimate.EstimateDescription</p>', 'Header of $Root.AssessmentNumber', 'Footer', @p1)", body, element);
            Sql("INSERT INTO reportstylesheet (obid, sheetcode, description, stylesheet, reportdefinition_fk) VALUES (@p0, 'S1', 'Sheet', 'td {}', @p1)", sheet, definition);
            Guid busRole = Guid.NewGuid(), session = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, login_name, description) VALUES (@p0, 'saver', 'Saver')", busRole);
            Sql("INSERT INTO aeeactivesession (obid, aeebusrole_fk) VALUES (@p0, @p1)", session, busRole);
            AssessmentDocument document;
            using (AEPersistence p = new AEPersistence(session))
            {
                document = DocumentSaverTests.StoredAssessment(p);
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(document.Root.OBID, session, false, p));
            }
            Assessment assessment = document.Root;
            assessment.Owner = new AeeBusRole();
            ((Garvidor.Enterprise.Entities.Events)assessment.AddAssociated("Events")).AddAssociated("EventType", new EventType { Code = "AUT" });
            assessment.AddAssociated("Claim");
            assessment.AddAssociated("Vehicle");
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.EstimateDescription = "Side damage";
            estimate.AddAssociated("Model", typeof(FullModel));
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            calculation.AddAssociated("GeneralCosts");

            Guid snapshot;
            string savedXml;
            LockDetails lockDetails;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Assert.Equal(ReturnCode.Success, new SaveAssessment().UploadAssessment(document, AssessmentUploadType.Save, AssessmentUploadOption.CleanData,
                    session, Guid.Empty, out snapshot, out savedXml, out lockDetails));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                Sql("DELETE FROM reportdefinition WHERE obid = @p0", definition);
            }

            byte[] report = (byte[])Sql("SELECT completereport FROM h_calculation WHERE obid = @p0 AND completereport IS NOT NULL", calculation.OBID);
            using (PdfDocument pdf = PdfDocument.Open(report))
                Assert.Contains("Estimate Side damage", string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text)));
        }
    }
}
