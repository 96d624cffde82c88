// Stand-in for the Siberix Report engine's PDF output: lays the report model out with PDFsharp-MigraDoc
// (paragraphs, tables, images, headers, footers, page fields) and writes the PDF with PDFsharp.
using System;
using System.Collections.Generic;
using System.IO;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Shapes;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Fonts;
using Siberix.Report.Grid;
using Siberix.Report.Section;
using Siberix.Report.Text;
using MColor = MigraDoc.DocumentObjectModel.Color;
using Style = Siberix.Report.Text.Style;
using PageBreak = Siberix.Report.Section.PageBreak;
using Row = Siberix.Report.Grid.Row;

namespace Siberix.Report
{
    internal static class PdfPublisher
    {
        public static void Publish(Report report, Stream stream)
        {
            FontFiles.Install();
            Document document = new Document();
            foreach (ReportSection section in report.Sections)
            {
                WriteSection(document, section);
            }

            PdfDocumentRenderer renderer = new PdfDocumentRenderer();
            renderer.Document = document;
            renderer.RenderDocument();
            PdfSharp.Pdf.PdfDocument pdf = renderer.PdfDocument;
            pdf.Info.Title = report.Info.Title ?? "";
            pdf.Info.Author = report.Info.Author ?? "";
            pdf.Info.Subject = report.Info.Subject ?? "";
            pdf.Info.Keywords = report.Info.Keywords ?? "";
            pdf.Info.Creator = report.Info.Creator ?? "";
            Encryptor encryptor = report.Preferences.PDF.Encryptor;
            if (!string.IsNullOrEmpty(encryptor.Password.User) || !string.IsNullOrEmpty(encryptor.Password.Owner))
            {
                pdf.SecuritySettings.UserPassword = encryptor.Password.User;
                pdf.SecuritySettings.OwnerPassword = encryptor.Password.Owner;
                pdf.SecuritySettings.PermitExtractContent = encryptor.Permissions.Copy;
                pdf.SecuritySettings.PermitPrint = encryptor.Permissions.Print;
                pdf.SecuritySettings.PermitModifyDocument = encryptor.Permissions.Modify;
                pdf.SecuritySettings.PermitAnnotations = encryptor.Permissions.Add;
            }
            pdf.Save(stream, false);
        }

        private static void WriteSection(Document document, ReportSection source)
        {
            MigraDoc.DocumentObjectModel.Section section = document.AddSection();
            PageSetup setup = section.PageSetup;
            double width = source.Size == PageSize.A3 ? 842 : source.Size == PageSize.Letter ? 612 : 595;
            double height = source.Size == PageSize.A3 ? 1191 : source.Size == PageSize.Letter ? 792 : 842;
            setup.Orientation = MigraDoc.DocumentObjectModel.Orientation.Portrait;
            setup.PageWidth = Unit.FromPoint(source.Orientation == Orientation.Landscape ? height : width);
            setup.PageHeight = Unit.FromPoint(source.Orientation == Orientation.Landscape ? width : height);
            setup.LeftMargin = Unit.FromPoint(source.Spacings.Left + source.Paddings.Left);
            setup.RightMargin = Unit.FromPoint(source.Spacings.Right + source.Paddings.Right);
            setup.TopMargin = Unit.FromPoint(Math.Max(source.Spacings.Top + source.Paddings.Top, 20));
            setup.BottomMargin = Unit.FromPoint(Math.Max(source.Spacings.Bottom + source.Paddings.Bottom, 20));
            double available = setup.PageWidth.Point - setup.LeftMargin.Point - setup.RightMargin.Point;

            foreach (Header header in source.Headers)
            {
                if (!header.Repeat) setup.DifferentFirstPageHeaderFooter = true;
                WriteItems(header.Repeat ? section.Headers.Primary : section.Headers.FirstPage, header.Items, available);
                if (header.Height != null) setup.TopMargin = Unit.FromPoint(Math.Max(setup.TopMargin.Point, header.Height.Value));
            }
            foreach (Footer footer in source.Footers)
            {
                if (!footer.Repeat) setup.DifferentFirstPageHeaderFooter = true;
                WriteItems(footer.Repeat ? section.Footers.Primary : section.Footers.FirstPage, footer.Items, available);
                if (footer.Height != null) setup.BottomMargin = Unit.FromPoint(Math.Max(setup.BottomMargin.Point, footer.Height.Value));
            }
            if (setup.DifferentFirstPageHeaderFooter)
            {
                // a first-page header or footer alone leaves the other pages with the repeated one
                if (section.Headers.FirstPage.Elements.Count == 0) WriteItems(section.Headers.FirstPage, FindItems(source.Headers), available);
                if (section.Footers.FirstPage.Elements.Count == 0) WriteItems(section.Footers.FirstPage, FindItems(source.Footers), available);
            }
            setup.HeaderDistance = Unit.FromPoint(Distance(source.Headers, true));
            setup.FooterDistance = Unit.FromPoint(Distance(source.Footers, false));
            foreach (Watermark mark in source.Watermarks)
            {
                foreach (TextItem text in mark.Texts)
                {
                    TextFrame frame = section.Headers.Primary.AddTextFrame();
                    frame.RelativeHorizontal = RelativeHorizontal.Page;
                    frame.RelativeVertical = RelativeVertical.Page;
                    frame.Top = Unit.FromPoint(setup.PageHeight.Point / 2 - 40);
                    frame.Left = Unit.FromPoint(0);
                    frame.Width = setup.PageWidth;
                    frame.WrapFormat.Style = WrapStyle.Through;
                    WriteText(frame.AddParagraph(), text);
                    ((Paragraph)frame.Elements[0]).Format.Alignment = ParagraphAlignment.Center;
                }
            }
            WriteItems(section, source.Items, available);
        }

        /// <summary>How far a header (footer) stands from the page's edge: the spacing its grids ask for.</summary>
        private static float Distance<T>(List<T> parts, bool top) where T : Container
        {
            float distance = 0;
            foreach (T part in parts)
                foreach (object item in part.Items)
                    if (item is Siberix.Report.Grid.Grid)
                        distance = Math.Max(distance, top ? ((Siberix.Report.Grid.Grid)item).Spacings.Top : ((Siberix.Report.Grid.Grid)item).Spacings.Bottom);
            return distance;
        }

        private static List<object> FindItems<T>(List<T> parts) where T : Container
        {
            foreach (T part in parts)
            {
                bool repeat = part is Header ? ((Header)(object)part).Repeat : ((Footer)(object)part).Repeat;
                if (repeat) return part.Items;
            }
            return new List<object>();
        }

        private static void WriteItems(DocumentObject target, List<object> items, double available)
        {
            foreach (object item in items)
            {
                if (item is TextItem) WriteText(AddParagraph(target), (TextItem)item);
                else if (item is Siberix.Report.Grid.Grid) WriteGrid(target, (Siberix.Report.Grid.Grid)item, available);
                else if (item is ImageItem) WriteImage(target, (ImageItem)item);
                else if (item is Group) WriteRule(AddParagraph(target), (Group)item);
                else if (item is PageBreak) AddParagraph(target).Format.PageBreakBefore = true;
                else if (item is PageNumber) WritePageNumber(AddParagraph(target), (PageNumber)item);
            }
        }

        private static Paragraph AddParagraph(DocumentObject target)
        {
            if (target is MigraDoc.DocumentObjectModel.Section) return ((MigraDoc.DocumentObjectModel.Section)target).AddParagraph();
            if (target is HeaderFooter) return ((HeaderFooter)target).AddParagraph();
            return ((MigraDoc.DocumentObjectModel.Tables.Cell)target).AddParagraph();
        }

        private static void WriteText(Paragraph paragraph, TextItem text)
        {
            if (text.Alignment != TextAlignment.Left) paragraph.Format.Alignment = Map(text.Alignment);
            foreach (TextRun run in text.Runs)
            {
                string[] lines = run.Text.Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0) paragraph.AddLineBreak();
                    if (lines[i].Length == 0) continue;
                    FormattedText formatted = run.Link != null
                        ? paragraph.AddHyperlink(run.Link.Url, HyperlinkType.Web).AddFormattedText(lines[i])
                        : paragraph.AddFormattedText(lines[i]);
                    ApplyStyle(formatted.Font, run.Style ?? text.Style);
                }
            }
        }

        private static void ApplyStyle(Font font, Style style)
        {
            if (style == null) return;
            if (style.Font != null)
            {
                font.Name = style.Font.Name;
                font.Size = style.Font.Size;
                font.Bold = style.Font.Bold;
                font.Italic = style.Font.Italic;
            }
            if (style.Brush != null && style.Brush.Color != null) font.Color = Map(style.Brush.Color);
            if (style.Underline != null) font.Underline = Underline.Single;
        }

        private static void WritePageNumber(Paragraph paragraph, PageNumber number)
        {
            paragraph.Format.Alignment = number.Alignment == NumberAlignment.Left ? ParagraphAlignment.Left
                : number.Alignment == NumberAlignment.Center ? ParagraphAlignment.Center : ParagraphAlignment.Right;
            paragraph.Format.RightIndent = Unit.FromPoint(number.Spacings.Right);
            string template = number.Template ?? "{0}";
            int position = 0;
            while (position < template.Length)
            {
                int field = template.IndexOf('{', position);
                if (field < 0 || field + 2 >= template.Length || template[field + 2] != '}')
                {
                    ApplyStyle(paragraph.AddFormattedText(template.Substring(position)).Font, number.Style);
                    break;
                }
                if (field > position) ApplyStyle(paragraph.AddFormattedText(template.Substring(position, field - position)).Font, number.Style);
                FormattedText value = paragraph.AddFormattedText();
                ApplyStyle(value.Font, number.Style);
                if (template[field + 1] == '1') value.AddNumPagesField(); else value.AddPageField();
                position = field + 3;
            }
        }

        private static void WriteRule(Paragraph paragraph, Group rule)
        {
            paragraph.Format.Borders.Bottom.Width = Unit.FromPoint(rule.Height != null ? Math.Max(rule.Height.Value, 0.5) : 0.5);
            paragraph.Format.Borders.Bottom.Color = rule.Background != null ? Map(rule.Background.Color) : Colors.Black;
        }

        private static void WriteImage(DocumentObject target, ImageItem item)
        {
            string source = "base64:" + Convert.ToBase64String(item.Image.Data);
            MigraDoc.DocumentObjectModel.Shapes.Image image;
            if (target is MigraDoc.DocumentObjectModel.Tables.Cell) image = ((MigraDoc.DocumentObjectModel.Tables.Cell)target).AddImage(source);
            else image = AddParagraph(target).AddImage(source);
            image.LockAspectRatio = false;
            if (item.Width != null) image.Width = Unit.FromPoint(item.Width.Value);
            if (item.Height != null) image.Height = Unit.FromPoint(item.Height.Value);
        }

        private static void WriteGrid(DocumentObject target, Siberix.Report.Grid.Grid grid, double available)
        {
            Table table;
            if (target is MigraDoc.DocumentObjectModel.Section) table = ((MigraDoc.DocumentObjectModel.Section)target).AddTable();
            else if (target is HeaderFooter) table = ((HeaderFooter)target).AddTable();
            else table = ((MigraDoc.DocumentObjectModel.Tables.Cell)target).Elements.AddTable();

            double tableWidth = grid.Width is DirectWidth ? grid.Width.Value
                : available * (grid.Width != null ? grid.Width.Value : 100) / 100;
            tableWidth = Math.Min(tableWidth, available);
            int count = grid.Columns.Count;
            foreach (Row row in grid.Rows)
            {
                int cells = 0;
                foreach (Siberix.Report.Grid.Cell cell in row.Cells) cells += Math.Max(cell.ColSpan, 1);
                count = Math.Max(count, cells);
            }
            if (count == 0) return;

            // columns: given widths first, the rest share what is left
            double[] widths = new double[count];
            double given = 0;
            int open = 0;
            for (int i = 0; i < count; i++)
            {
                Width width = i < grid.Columns.Count ? ((IColumn)grid.Columns[i]).Width : null;
                widths[i] = width == null || width.Value <= 0 ? 0 : width is DirectWidth ? width.Value : tableWidth * width.Value / 100;
                if (widths[i] == 0) open++;
                given += widths[i];
            }
            double scale = given > tableWidth ? tableWidth / given : 1;
            for (int i = 0; i < count; i++)
            {
                widths[i] = widths[i] == 0 ? Math.Max(tableWidth - given * scale, 0) / open : widths[i] * scale;
                table.AddColumn(Unit.FromPoint(Math.Max(widths[i], 1)));
            }

            double padding = grid.Paddings.Left;
            table.LeftPadding = table.RightPadding = Unit.FromPoint(Math.Max(padding, 1));
            table.TopPadding = table.BottomPadding = Unit.FromPoint(grid.Paddings.Top);
            if (grid.Borders.Left.Pen != null)
            {
                table.Borders.Width = Unit.FromPoint(grid.Borders.Left.Pen.Width);
                table.Borders.Color = Map(grid.Borders.Left.Pen.Color);
            }
            if (grid.Background != null) table.Shading.Color = Map(grid.Background.Color);

            foreach (Row sourceRow in grid.Rows)
            {
                MigraDoc.DocumentObjectModel.Tables.Row row = table.AddRow();
                int column = 0;
                foreach (Siberix.Report.Grid.Cell sourceCell in sourceRow.Cells)
                {
                    if (column >= count) break;
                    MigraDoc.DocumentObjectModel.Tables.Cell cell = row.Cells[column];
                    int span = Math.Min(Math.Max(sourceCell.ColSpan, 1), count - column);
                    double cellWidth = 0;
                    for (int i = column; i < column + span; i++) cellWidth += widths[i];
                    if (span > 1) cell.MergeRight = span - 1;
                    cell.Format.Alignment = Map((TextAlignment)(int)sourceCell.Alignment.Horizontal);
                    cell.VerticalAlignment = sourceCell.Alignment.Vertical == VerticalAlignment.Bottom ? MigraDoc.DocumentObjectModel.Tables.VerticalAlignment.Bottom
                        : sourceCell.Alignment.Vertical == VerticalAlignment.Top ? MigraDoc.DocumentObjectModel.Tables.VerticalAlignment.Top
                        : MigraDoc.DocumentObjectModel.Tables.VerticalAlignment.Center;
                    if (sourceCell.Background != null) cell.Shading.Color = Map(sourceCell.Background.Color);
                    if (sourceCell.Borders.Left.Pen != null) MapBorder(cell.Borders.Left, sourceCell.Borders.Left);
                    if (sourceCell.Borders.Top.Pen != null) MapBorder(cell.Borders.Top, sourceCell.Borders.Top);
                    if (sourceCell.Borders.Right.Pen != null) MapBorder(cell.Borders.Right, sourceCell.Borders.Right);
                    if (sourceCell.Borders.Bottom.Pen != null) MapBorder(cell.Borders.Bottom, sourceCell.Borders.Bottom);
                    WriteItems(cell, sourceCell.Items, Math.Max(cellWidth - 2 * Math.Max(padding, 1), 1));
                    column += span;
                }
            }
        }

        private static void MapBorder(MigraDoc.DocumentObjectModel.Border target, Border source)
        {
            target.Width = Unit.FromPoint(source.Pen.Width);
            target.Color = Map(source.Pen.Color);
        }

        private static ParagraphAlignment Map(TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Center: return ParagraphAlignment.Center;
                case TextAlignment.Right: return ParagraphAlignment.Right;
                case TextAlignment.Justify: return ParagraphAlignment.Justify;
                default: return ParagraphAlignment.Left;
            }
        }

        private static MColor Map(Siberix.Graphics.Color color)
        {
            return MColor.FromArgb(color.A, color.R, color.G, color.B);
        }
    }

    /// <summary>Maps the report's font names onto the font files of this machine (DejaVu), for PDFsharp.</summary>
    internal class FontFiles : IFontResolver
    {
        private const string Folder = "/usr/share/fonts/truetype/dejavu/";
        private static readonly object Lock = new object();

        public static void Install()
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver == null && !Environment.OSVersion.Platform.ToString().StartsWith("Win"))
                    GlobalFontSettings.FontResolver = new FontFiles();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string name = (familyName ?? "").ToLowerInvariant();
            string family = name.Contains("courier") ? "DejaVuSansMono"
                : name.Contains("times") || name.Contains("garamond") || name.Contains("corsiva") ? "DejaVuSerif" : "DejaVuSans";
            string style = bold && italic ? "-BoldOblique" : bold ? "-Bold" : italic ? "-Oblique" : "";
            if (family == "DejaVuSerif" && italic) style = bold ? "-BoldItalic" : "-Italic";
            return new FontResolverInfo(family + style);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Folder + faceName + ".ttf");
        }
    }
}
