using System.IO;
using System.Linq;
using Garvidor.Common.Reporting.HTML2PDF;
using UglyToad.PdfPig;
using Xunit;

namespace Garvidor.Tests.Reporting
{
    /// <summary>028: HTML with a header and a footer into a PDF (through the Siberix stand-in).</summary>
    public class HTML2PDFTests
    {
        private const string Css = "H1 { font-size: 14pt; } P { font-size: 10pt; } .PAGENUMBER { font-size: 8pt; } .TITLE { font-family: Arial; font-weight: bold; font-size: 14pt; } .CELL { background-color: #DDDDDD; }";

        [Fact]
        public void ConvertHTML_WritesTheBodyHeaderAndFooterOnThePage()
        {
            HTML2PDF converter = new HTML2PDF(
                "<h1 class=\"TITLE\">Damage assessment</h1><table border=\"1\" width=\"100%\"><tr><td class=\"CELL\">Bumper</td><td align=\"right\">120.50</td></tr></table><p>Repair approved</p>",
                "<table width=\"100%\"><tr><td>Garage header</td></tr></table>",
                "<table width=\"100%\"><tr><td>Garage footer</td></tr></table>",
                Css);
            MemoryStream pdf = converter.ConvertHTML();
            if (System.Environment.GetEnvironmentVariable("HTML2PDF_SAMPLE") != null)
                File.WriteAllBytes(System.Environment.GetEnvironmentVariable("HTML2PDF_SAMPLE"), pdf.ToArray());

            using (PdfDocument document = PdfDocument.Open(pdf.ToArray()))
            {
                string text = string.Join(" ", document.GetPage(1).GetWords().Select(w => w.Text));
                Assert.Contains("Damage assessment", text);
                Assert.Contains("Bumper 120.50", text);
                Assert.Contains("Repair approved", text);
                Assert.Contains("Garage header", text);
                Assert.Contains("Garage footer", text);
                Assert.Equal(1, document.NumberOfPages);
            }
        }

        [Fact]
        public void ConvertHTML_AppliesAClassThatSetsOnlyTheSizeToItsParagraphAlone()
        {
            HTML2PDF converter = new HTML2PDF("<p class=\"BIG\">Large</p><p>Small</p>", "<p>h</p>", "<p>f</p>", ".BIG { font-size: 20pt; }");
            using (PdfDocument document = PdfDocument.Open(converter.ConvertHTML().ToArray()))
            {
                var words = document.GetPage(1).GetWords().ToDictionary(w => w.Text, w => w.Letters[0].PointSize);
                Assert.Equal(20, words["Large"]);
                Assert.Equal(10, words["Small"]);
            }
        }

        [Fact]
        public void MultiSectionPDF_PutsEachSectionOnItsOwnPagesWithItsOwnHeader()
        {
            MultiSectionPDF multi = new MultiSectionPDF();
            multi.AddNewSection("<p>First body</p>", "<p>First header</p>", "<p>First footer</p>", Css);
            multi.AddNewSection("<p>Second body</p>", "<p>Second header</p>", "<p>Second footer</p>", Css);

            using (PdfDocument document = PdfDocument.Open(multi.ConvertHTML().ToArray()))
            {
                Assert.Equal(2, document.NumberOfPages);
                string first = string.Join(" ", document.GetPage(1).GetWords().Select(w => w.Text));
                string second = string.Join(" ", document.GetPage(2).GetWords().Select(w => w.Text));
                Assert.Contains("First header", first);
                Assert.Contains("First body", first);
                Assert.Contains("First footer", first);
                Assert.Contains("Second header", second);
                Assert.Contains("Second body", second);
                Assert.DoesNotContain("First", second);
                Assert.Contains("PAGE 2 OF 2", second);
            }
        }
    }
}
