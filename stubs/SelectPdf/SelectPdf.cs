/*
 * Stand-in for the SelectPdf HTML-to-PDF converter (the members 059's ExportHtmlToPdf calls). SelectPdf
 * renders HTML with a browser engine that no served package provides, so this is a plain renderer:
 * it writes the text of the HTML (tags dropped, one line per block, "page-break-after" starting a
 * new page, images given inline as data URIs at the right), the header, footer and other templates on
 * every page, text elements with {page_number}/{total_pages}, and images, and saves the PDF with
 * PDFsharp. The rasterizer gives a blank image of each page's size. The licence key is kept and not checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf.IO;

namespace SelectPdf
{
    public static class GlobalProperties
    {
        public static string LicenseKey { get; set; }
    }

    public enum PdfStandardFont { Helvetica, TimesRoman, Courier }

    public enum PdfRasterizerColorSpace { Rgb, Grayscale }

    public class PdfMargins
    {
        public float Left, Right, Top, Bottom;
        public PdfMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
    }

    public class PdfFont
    {
        public string Name;
        public float Size = 10;
        internal PdfFont(string name) { Name = name; }
    }

    public abstract class PdfPageElement
    {
        // Draws the element with its top-left corner at (x, y) in a box of the given width.
        internal abstract void Draw(XGraphics gfx, float x, float y, float width, int pageNumber, int totalPages);
    }

    public class PdfHtmlElement : PdfPageElement
    {
        private readonly string html;
        public PdfHtmlElement(string htmlString, string baseUrl) { html = htmlString ?? ""; }

        internal override void Draw(XGraphics gfx, float x, float y, float width, int pageNumber, int totalPages)
        {
            XFont font = new XFont(Text.FontName, 9);
            float top = y;
            foreach (string line in Text.Wrap(gfx, font, Text.FromHtml(html), width))
            {
                gfx.DrawString(line, font, XBrushes.Black, x, y + Text.LineHeight, XStringFormats.Default);
                y += Text.LineHeight;
            }
            // images given inline as data URIs, drawn at the right edge of the box at their width in px
            foreach (Match img in Regex.Matches(html, "<img[^>]*?(width=.(\\d+)px.[^>]*?)?src=.data:image/[a-z]+;base64,([A-Za-z0-9+/=]+)", RegexOptions.IgnoreCase))
            {
                XImage image = XImage.FromStream(new MemoryStream(Convert.FromBase64String(img.Groups[3].Value)));
                double size = img.Groups[2].Success ? int.Parse(img.Groups[2].Value) * 0.75 : image.PointWidth;
                gfx.DrawImage(image, x + width - size, top, size, size);
            }
        }
    }

    public class PdfTextElement : PdfPageElement
    {
        private readonly float left, top;
        private readonly string text;
        private readonly PdfFont font;
        public Color ForeColor = Color.Black;
        public PdfTextElement(float x, float y, string text, PdfFont font) { left = x; top = y; this.text = text; this.font = font; }

        internal override void Draw(XGraphics gfx, float x, float y, float width, int pageNumber, int totalPages)
        {
            string value = text.Replace("{page_number}", pageNumber.ToString()).Replace("{total_pages}", totalPages.ToString());
            XFont xfont = new XFont(Text.FontName, font.Size);
            gfx.DrawString(value, xfont, new XSolidBrush(XColor.FromArgb(ForeColor.ToArgb())), x + left, y + top + font.Size, XStringFormats.Default);
        }
    }

    public class PdfImageElement : PdfPageElement
    {
        private readonly float left, top, width, height;
        public Image Image;
        /// <summary>Percent of opacity: 0 invisible, 100 opaque.</summary>
        public int Transparency = 100;
        public PdfImageElement(float x, float y, Image image) : this(x, y, -1, -1, image) { }
        public PdfImageElement(float x, float y, float width, float height, Image image) { left = x; top = y; this.width = width; this.height = height; Image = image; }

        internal override void Draw(XGraphics gfx, float x, float y, float boxWidth, int pageNumber, int totalPages)
        {
            Bitmap bitmap = new Bitmap(Image.Width, Image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (ImageAttributes fade = new ImageAttributes())
            {
                fade.SetColorMatrix(new ColorMatrix { Matrix33 = Math.Max(0, Math.Min(100, Transparency)) / 100f });
                g.DrawImage(Image, new Rectangle(0, 0, Image.Width, Image.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, fade);
            }
            MemoryStream png = new MemoryStream();
            bitmap.Save(png, ImageFormat.Png);
            png.Position = 0;
            XImage ximage = XImage.FromStream(png);
            gfx.DrawImage(ximage, x + left, y + top, width < 0 ? Image.Width * 0.75 : width, height < 0 ? Image.Height * 0.75 : height);
        }
    }

    public class PdfTemplate
    {
        private readonly List<PdfPageElement> elements = new List<PdfPageElement>();
        internal RectangleF Bounds;
        public bool Foreground;
        internal PdfTemplate(RectangleF bounds) { Bounds = bounds; }
        public void Add(PdfPageElement element) { elements.Add(element); }

        internal void Draw(XGraphics gfx, float x, float y, int pageNumber, int totalPages)
        {
            foreach (PdfPageElement element in elements)
                element.Draw(gfx, x, y, Bounds.Width, pageNumber, totalPages);
        }
    }

    public class PdfPage
    {
        internal readonly List<PdfPageElement> Elements = new List<PdfPageElement>();
        internal readonly List<string> Lines = new List<string>();
        internal PdfDocument Document;
        public PdfTemplate CustomHeader;
        public RectangleF ClientRectangle
        {
            get
            {
                PdfMargins m = Document.Margins;
                return new RectangleF(0, 0, Text.PageWidth - m.Left - m.Right, Text.PageHeight - m.Top - m.Bottom);
            }
        }
        public void Add(PdfPageElement element) { Elements.Add(element); }
    }

    public class PdfPageCollection : List<PdfPage> { }

    public class PdfDocument
    {
        private readonly List<PdfTemplate> templates = new List<PdfTemplate>();
        private readonly List<PdfDocument> appended = new List<PdfDocument>();
        internal float HeaderSpace, FooterSpace;
        public PdfMargins Margins = new PdfMargins(20, 20, 0, 0);
        public PdfPageCollection Pages = new PdfPageCollection();
        public PdfTemplate Header;
        public PdfTemplate Footer;

        public PdfPage AddPage()
        {
            PdfPage page = new PdfPage { Document = this };
            Pages.Add(page);
            return page;
        }

        public PdfTemplate AddTemplate(float width, float height) { return AddTemplate(new RectangleF(0, 0, width, height)); }

        public PdfTemplate AddTemplate(RectangleF bounds)
        {
            PdfTemplate template = new PdfTemplate(bounds);
            templates.Add(template);
            return template;
        }

        public PdfFont AddFont(PdfStandardFont font) { return new PdfFont(font.ToString()); }

        public void Append(PdfDocument document) { appended.Add(document); }

        /// <summary>Releases the pages, templates and appended documents; the document is empty afterwards.</summary>
        public void Close()
        {
            Pages.Clear();
            templates.Clear();
            appended.Clear();
            Header = Footer = null;
        }

        public byte[] Save()
        {
            Text.InstallFonts();
            PdfSharp.Pdf.PdfDocument output = new PdfSharp.Pdf.PdfDocument();
            int total = Pages.Count;
            // a template is drawn on every page unless it is the header, the footer or a page's own header
            List<PdfTemplate> free = templates.FindAll(t => t != Header && t != Footer && !Pages.Exists(p => p.CustomHeader == t));
            for (int i = 0; i < Pages.Count; i++)
            {
                PdfPage page = Pages[i];
                PdfSharp.Pdf.PdfPage outPage = output.AddPage();
                outPage.Width = XUnit.FromPoint(Text.PageWidth);
                outPage.Height = XUnit.FromPoint(Text.PageHeight);
                using (XGraphics gfx = XGraphics.FromPdfPage(outPage))
                {
                    float left = Margins.Left, top = Margins.Top;
                    foreach (PdfTemplate t in free)
                        if (!t.Foreground)
                            t.Draw(gfx, left + t.Bounds.X, top + t.Bounds.Y, i + 1, total);
                    PdfTemplate header = page.CustomHeader ?? Header;
                    if (header != null)
                        header.Draw(gfx, left, top, i + 1, total);
                    if (Footer != null)
                        Footer.Draw(gfx, left, Text.PageHeight - Margins.Bottom - Math.Max(FooterSpace, Footer.Bounds.Height), i + 1, total);
                    float y = top + HeaderSpace;
                    XFont font = new XFont(Text.FontName, 9);
                    foreach (string line in page.Lines)
                    {
                        gfx.DrawString(line, font, XBrushes.Black, left, y + Text.LineHeight, XStringFormats.Default);
                        y += Text.LineHeight;
                    }
                    foreach (PdfPageElement element in page.Elements)
                        element.Draw(gfx, left, top, page.ClientRectangle.Width, i + 1, total);
                    foreach (PdfTemplate t in free)
                        if (t.Foreground)
                            t.Draw(gfx, left + t.Bounds.X, top + t.Bounds.Y, i + 1, total);
                }
            }
            foreach (PdfDocument other in appended)
            {
                PdfSharp.Pdf.PdfDocument imported = PdfReader.Open(new MemoryStream(other.Save()), PdfDocumentOpenMode.Import);
                foreach (PdfSharp.Pdf.PdfPage p in imported.Pages)
                    output.AddPage(p);
            }
            MemoryStream result = new MemoryStream();
            output.Save(result, false);
            return result.ToArray();
        }
    }

    public class HtmlToPdfOptions
    {
        public bool DisplayHeader, DisplayFooter;
        public float MarginLeft, MarginRight, MarginTop, MarginBottom;
    }

    public class PdfSection
    {
        public float Height;
    }

    public class HtmlToPdf
    {
        public HtmlToPdfOptions Options = new HtmlToPdfOptions();
        public PdfSection Header = new PdfSection();
        public PdfSection Footer = new PdfSection();

        public PdfDocument ConvertHtmlString(string html)
        {
            Text.InstallFonts();
            PdfDocument document = new PdfDocument();
            document.Margins = new PdfMargins(Options.MarginLeft, Options.MarginRight, Options.MarginTop, Options.MarginBottom);
            document.HeaderSpace = Options.DisplayHeader ? Header.Height : 0;
            document.FooterSpace = Options.DisplayFooter ? Footer.Height : 0;
            PdfPage page = document.AddPage();
            float room = page.ClientRectangle.Height - document.HeaderSpace - document.FooterSpace;
            int linesPerPage = Math.Max(1, (int)(room / Text.LineHeight));
            string marked = Regex.Replace(html ?? "", "<div[^>]*page-break-after:\\s*always[^>]*>", "\f", RegexOptions.IgnoreCase);
            XGraphics measure = XGraphics.CreateMeasureContext(new XSize(Text.PageWidth, Text.PageHeight), XGraphicsUnit.Point, XPageDirection.Downwards);
            XFont font = new XFont(Text.FontName, 9);
            foreach (string line in Text.Wrap(measure, font, Text.FromHtml(marked), page.ClientRectangle.Width))
            {
                if (line == "\f" || page.Lines.Count >= linesPerPage)
                    page = document.AddPage();
                if (line != "\f")
                    page.Lines.Add(line);
            }
            return document;
        }
    }

    public class PdfRasterizer
    {
        private int pageCount;
        public int Resolution = 96;
        public PdfRasterizerColorSpace ColorSpace;
        public int StartPageNumber = 1;
        public int EndPageNumber;

        public void Load(byte[] pdf)
        {
            pageCount = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import).PageCount;
        }

        /// <summary>Releases the loaded document.</summary>
        public void Close() { pageCount = 0; }

        public Image[] ConvertToImages()
        {
            int last = EndPageNumber > 0 ? Math.Min(EndPageNumber, pageCount) : pageCount;
            List<Image> images = new List<Image>();
            for (int i = StartPageNumber; i <= last; i++)
            {
                Bitmap page = new Bitmap((int)(Text.PageWidth * Resolution / 72), (int)(Text.PageHeight * Resolution / 72));
                using (Graphics g = Graphics.FromImage(page))
                    g.Clear(Color.White);
                images.Add(page);
            }
            return images.ToArray();
        }
    }

    /// <summary>The page size (A4 in points), the text font, and the HTML-to-lines steps.</summary>
    internal static class Text
    {
        internal const float PageWidth = 595, PageHeight = 842, LineHeight = 11;
        internal const string FontName = "Helvetica";
        private static readonly object Lock = new object();

        internal static string FromHtml(string html)
        {
            string text = Regex.Replace(html, "<(style|script|head)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<br[^>]*>|</(p|div|tr|h[1-6]|li|table)>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "</t[dh]>", " ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]+>", "");
            return HttpUtility.HtmlDecode(text);
        }

        internal static IEnumerable<string> Wrap(XGraphics gfx, XFont font, string text, float width)
        {
            foreach (string raw in text.Replace("\f", "\n\f\n").Split('\n'))
            {
                if (raw == "\f") { yield return raw; continue; }
                string line = Regex.Replace(raw, "[ \t\r]+", " ").Trim();
                if (line.Length == 0) continue;
                string current = "";
                foreach (string word in line.Split(' '))
                {
                    string next = current.Length == 0 ? word : current + " " + word;
                    if (current.Length > 0 && gfx.MeasureString(next, font).Width > width)
                    {
                        yield return current;
                        current = word;
                    }
                    else
                        current = next;
                }
                yield return current;
            }
        }

        internal static void InstallFonts()
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver == null && !Environment.OSVersion.Platform.ToString().StartsWith("Win"))
                    GlobalFontSettings.FontResolver = new DejaVuFonts();
            }
        }
    }

    /// <summary>Every font name is drawn with this machine's DejaVu Sans.</summary>
    internal class DejaVuFonts : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
        }
    }
}
