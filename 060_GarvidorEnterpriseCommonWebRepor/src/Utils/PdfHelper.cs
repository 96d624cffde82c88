using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace Garvidor.Enterprise.Common.WebReports.Utils
{
    /// <summary>
    /// The PDF work of the RDLC engine: an HTML header as a PNG image, and the authorisation watermark stamped on
    /// every page of a rendered report (with PDFsharp).
    /// </summary>
    public class PdfHelper
    {
        public byte[] CaptureWebPageBytes(string html, int width)
        {
            using (var image = HtmlRender.RenderToImage(html, width))
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>Writes the PDF read from input to output with the text across the middle of each page.</summary>
        public static void CreateWatermark(Stream input, Stream output, string text)
        {
            input.Position = 0;
            PdfDocument document = PdfReader.Open(input, PdfDocumentOpenMode.Modify);
            var font = new XFont("Helvetica", 60, XFontStyleEx.Bold);
            var brush = new XSolidBrush(XColor.FromArgb(64, 128, 128, 128));
            foreach (PdfPage page in document.Pages)
            {
                using (XGraphics gfx = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                {
                    gfx.TranslateTransform(page.Width.Point / 2, page.Height.Point / 2);
                    gfx.RotateTransform(-45);
                    gfx.DrawString(text, font, brush, new XPoint(0, 0), XStringFormats.Center);
                }
            }
            document.Save(output, false);
            output.Position = 0;
        }
    }
}
