using System.Linq;
using Garvidor.Enterprise.Common.ExportHtml5ToPdf;
using UglyToad.PdfPig;
using Xunit;

namespace Garvidor.Tests.Reporting
{
    /// <summary>059: HTML body, header and footer to PDF with a QR code on the first page's header and a watermark on every
    /// page (the SelectPdf and barcode stand-ins).</summary>
    public class ExportHtmlToPdfTests
    {
        [Fact]
        public void ConvertHtmlToPdf_PagesTheBodyWithHeaderFooterPageNumbersQrCodeAndWatermark()
        {
            ExportHtmlToPdf export = new ExportHtmlToPdf();
            export.settings.insertQR = true;
            SelectPdf.PdfDocument pdf = export.convertHtmlToPdf("td { color: black; }",
                "<table><tr><td>Garage header</td></tr></table>", "<table><tr><td>Claim footer</td></tr></table>",
                "<p>First part</p><!-- ##PAGE-BREAK## --><p>Second &amp; last part</p>", "DRAFT", "https://claims.example/q?id=42");

            using (PdfDocument document = PdfDocument.Open(pdf.Save()))
            {
                Assert.Equal(2, document.NumberOfPages);
                string first = string.Join(" ", document.GetPage(1).GetWords().Select(w => w.Text));
                string second = string.Join(" ", document.GetPage(2).GetWords().Select(w => w.Text));
                Assert.Contains("First part", first);
                Assert.DoesNotContain("Second", first);
                Assert.Contains("Second & last part", second);
                Assert.Contains("Garage header", first);
                Assert.Contains("Garage header", second);
                Assert.Contains("Claim footer", second);
                Assert.Contains("Page: 1 of 2", first);
                Assert.Contains("Page: 2 of 2", second);
                // the QR code heads the first page only; the watermark is on both
                Assert.Equal(2, document.GetPage(1).GetImages().Count());
                Assert.Single(document.GetPage(2).GetImages());
            }
        }
    }
}
