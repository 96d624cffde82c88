/*
 * Stand-in for the ReportViewer LocalReport (Microsoft.Reporting.WinForms, the members 060's RDLC engine
 * and binders call). The RDLC layout engine is a renderer that no served package provides, so this is a
 * plain one: it reads the report definition (RDLC XML) for its data set names, page width and subreports,
 * asks for each subreport's data through SubreportProcessing, and Render("PDF") writes with PDFsharp the
 * report's name and, for each bound data source, its name and the public properties of each of its rows
 * (byte[] properties that hold an image are drawn as the image). Layout, expressions and styles are not read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get { return this.FirstOrDefault(d => d.Name == name); }
        }
    }

    public class Warning
    {
        public string Message { get; set; }
    }

    public class ReportPageSettings
    {
        internal ReportPageSettings(PaperSize paperSize) { PaperSize = paperSize; }
        public PaperSize PaperSize { get; private set; }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string reportPath, IList<string> dataSourceNames)
        {
            ReportPath = reportPath;
            DataSourceNames = dataSourceNames;
            DataSources = new ReportDataSourceCollection();
        }
        public string ReportPath { get; private set; }
        public IList<string> DataSourceNames { get; private set; }
        public ReportDataSourceCollection DataSources { get; private set; }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class LocalReport
    {
        private XDocument definition;
        private readonly Dictionary<string, XDocument> subreports = new Dictionary<string, XDocument>();

        public LocalReport() { DataSources = new ReportDataSourceCollection(); }

        public string DisplayName { get; set; }
        public bool EnableHyperlinks { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }
        public event SubreportProcessingEventHandler SubreportProcessing;

        public void LoadReportDefinition(TextReader reader) { definition = XDocument.Load(reader); }

        public void LoadSubreportDefinition(string reportName, TextReader reader) { subreports[reportName] = XDocument.Load(reader); }

        public IList<string> GetDataSourceNames() { return DataSetNames(definition); }

        /// <summary>The page size the definition gives (PageWidth/PageHeight), A4 where it gives none.</summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            return new ReportPageSettings(new PaperSize("Report", Length(Element(definition, "PageWidth"), 827), Length(Element(definition, "PageHeight"), 1169)));
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Only the PDF format is rendered: " + format);
            if (definition == null)
                throw new InvalidOperationException("The report definition has not been loaded.");
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];

            var pages = new Writer(GetDefaultPageSettings().PaperSize);
            pages.Title(DisplayName);
            WriteSources(pages, DataSources);
            foreach (XElement subreport in definition.Descendants().Where(e => e.Name.LocalName == "Subreport"))
            {
                string name = Element(subreport, "ReportName") ?? "";
                XDocument sub;
                if (!subreports.TryGetValue(name, out sub)) continue;
                var args = new SubreportProcessingEventArgs(name, DataSetNames(sub));
                if (SubreportProcessing != null) SubreportProcessing(this, args);
                pages.Title(name);
                WriteSources(pages, args.DataSources);
            }
            return pages.Save(DisplayName);
        }

        private static void WriteSources(Writer pages, IEnumerable<ReportDataSource> sources)
        {
            foreach (ReportDataSource source in sources)
            {
                pages.Heading(source.Name);
                IEnumerable rows = source.Value as IEnumerable ?? new[] { source.Value };
                foreach (object row in rows)
                {
                    if (row == null) continue;
                    foreach (var property in row.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                    {
                        object value = property.GetValue(row, null);
                        if (value is byte[]) pages.Image(property.Name, (byte[])value);
                        else if (value != null && value.ToString().Length > 0) pages.Line(property.Name + ": " + Convert.ToString(value, CultureInfo.CurrentCulture));
                    }
                    pages.Gap();
                }
            }
        }

        private static IList<string> DataSetNames(XDocument report)
        {
            if (report == null) return new List<string>();
            return report.Descendants().Where(e => e.Name.LocalName == "DataSet")
                .Select(e => (string)e.Attribute("Name")).Where(n => n != null).ToList();
        }

        private static string Element(XContainer container, string name)
        {
            if (container == null) return null;
            XElement element = container.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            return element == null ? null : element.Value;
        }

        /// <summary>An RDL length (cm, mm, in, pt) in hundredths of an inch.</summary>
        private static int Length(string text, int fallback)
        {
            if (string.IsNullOrEmpty(text)) return fallback;
            string unit = new string(text.Trim().SkipWhile(c => char.IsDigit(c) || c == '.').ToArray());
            double value;
            if (!double.TryParse(text.Trim().Substring(0, text.Trim().Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return fallback;
            switch (unit)
            {
                case "cm": return (int)(value / 2.54 * 100);
                case "mm": return (int)(value / 25.4 * 100);
                case "pt": return (int)(value / 72 * 100);
                default: return (int)(value * 100);
            }
        }

        /// <summary>Writes lines and images down PDF pages of the report's size.</summary>
        private class Writer
        {
            private readonly PdfDocument document = new PdfDocument();
            private readonly double width, height;
            private const double Margin = 36, LineHeight = 12;
            private XGraphics gfx;
            private double y;

            internal Writer(PaperSize size)
            {
                lock (typeof(GlobalFontSettings))
                {
                    if (GlobalFontSettings.FontResolver == null && !Environment.OSVersion.Platform.ToString().StartsWith("Win"))
                        GlobalFontSettings.FontResolver = new DejaVuFonts();
                }
                width = size.Width * 0.72;
                height = size.Height * 0.72;
                NewPage();
            }

            private void NewPage()
            {
                if (gfx != null) gfx.Dispose();
                PdfPage page = document.AddPage();
                page.Width = XUnit.FromPoint(width);
                page.Height = XUnit.FromPoint(height);
                gfx = XGraphics.FromPdfPage(page);
                y = Margin;
            }

            private void Room(double needed) { if (y + needed > height - Margin) NewPage(); }

            internal void Title(string text) { Write(text ?? "", new XFont("Helvetica", 14, XFontStyleEx.Bold), 20); }
            internal void Heading(string text) { Write(text ?? "", new XFont("Helvetica", 10, XFontStyleEx.Bold), 16); }
            internal void Line(string text) { Write(text, new XFont("Helvetica", 8), LineHeight); }
            internal void Gap() { y += LineHeight / 2; }

            private void Write(string text, XFont font, double lineHeight)
            {
                foreach (string line in text.Replace("\r", "").Split('\n'))
                {
                    Room(lineHeight);
                    gfx.DrawString(line, font, XBrushes.Black, new XRect(Margin, y, width - 2 * Margin, lineHeight), XStringFormats.TopLeft);
                    y += lineHeight;
                }
            }

            internal void Image(string name, byte[] bytes)
            {
                XImage image;
                try { image = XImage.FromStream(new MemoryStream(bytes)); }
                catch (Exception) { Line(name + ": " + bytes.Length + " bytes"); return; }
                double w = Math.Min(image.PointWidth, width - 2 * Margin);
                double h = image.PointHeight * w / image.PointWidth;
                Room(h);
                gfx.DrawImage(image, Margin, y, w, h);
                y += h + LineHeight / 2;
            }

            internal byte[] Save(string title)
            {
                document.Info.Title = title ?? "";
                gfx.Dispose();
                using (var stream = new MemoryStream())
                {
                    document.Save(stream, false);
                    return stream.ToArray();
                }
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
