// Stand-in for Siberix.Report (Siberix Report engine, not served by NuGet): the object model of a report
// (sections, headers, footers, grids, texts, images, page numbers, watermarks) with the members 028 calls.
// Report.Publish hands the layout and the PDF to PDFsharp-MigraDoc (PdfPublisher.cs).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Siberix.Graphics;
using Siberix.Report.Grid;
using Siberix.Report.Section;
using Siberix.Report.Text;

namespace Siberix.Report
{
    public enum FileFormat { PDF }
    public enum PageSize { A3, A4, Letter }
    public enum Orientation { Portrait, Landscape }
    public enum TextAlignment { Left, Center, Right, Justify }
    public enum HorizontalAlignment { Left, Center, Right, Justify }
    public enum VerticalAlignment { Top, Middle, Center, Bottom, Baseline }

    public abstract class Width { public float Value; }
    public class DirectWidth : Width { public DirectWidth(float value) { Value = value; } }
    public class RelativeWidth : Width { public RelativeWidth(float percent) { Value = percent; } }
    public class DirectHeight { public float Value; public DirectHeight(float value) { Value = value; } }

    public class Border { public Pen Pen; public Border() { } public Border(Pen pen) { Pen = pen; } }
    public class Borders
    {
        public Border Left = new Border(), Top = new Border(), Right = new Border(), Bottom = new Border();
        public Border All { set { Left = Top = Right = Bottom = value; } }
    }
    public class Background { public Color Color; public Background(Color color) { Color = color; } }

    public class Spacings
    {
        public float Left, Top, Right, Bottom;
        public float All { set { Left = Top = Right = Bottom = value; } }
    }

    public class CellAlignment { public HorizontalAlignment Horizontal; public VerticalAlignment Vertical; }

    public interface IImage { DirectHeight Height { get; set; } DirectWidth Width { get; set; } }
    public class ImageItem : IImage
    {
        public Image Image;
        public DirectHeight Height { get; set; }
        public DirectWidth Width { get; set; }
    }

    public class DocumentInfo
    {
        public string Title, Author, Company, Copyright, Creator, Category, Subject, Comments, Keywords, Manager;
        public System.DateTime Modified, Created;
    }
    public class Password { public string User, Owner; }
    public class Permissions { public bool Copy = true, Print = true, Modify = true, Add = true; }
    public class Encryptor { public Password Password = new Password(); public Permissions Permissions = new Permissions(); }
    public class PdfPreferences { public Encryptor Encryptor = new Encryptor(); }
    public class Preferences { public PdfPreferences PDF = new PdfPreferences(); }

    public class Report
    {
        internal List<ReportSection> Sections = new List<ReportSection>();
        public DocumentInfo Info = new DocumentInfo();
        public Preferences Preferences = new Preferences();

        public ISection AddSection()
        {
            ReportSection section = new ReportSection();
            Sections.Add(section);
            return section;
        }

        public void Publish(Stream stream, FileFormat format)
        {
            PdfPublisher.Publish(this, stream);
        }
    }

    /// <summary>Something that holds report items in order.</summary>
    public abstract class Container
    {
        internal List<object> Items = new List<object>();
        protected T Add<T>(T item) { Items.Add(item); return item; }
    }
}

namespace Siberix.Report.Text
{
    public class Hyperlink { public string Url; public Hyperlink(string url) { Url = url; } }

    public class Style
    {
        public Font Font;
        public Brush Brush;
        public Pen Underline, Strikeout;
        public Brush Highlight;
        public float CharSpacing, WordSpacing;
        public int FontVariant;
        public Style(Font font, Brush brush) { Font = font; Brush = brush; }
    }

    public interface IText
    {
        TextAlignment Alignment { get; set; }
        Style Style { get; set; }
        void AddContent(string text);
        void AddContent(string text, Hyperlink link);
        void AddContent(string text, Style style);
        void AddContent(string text, Style style, Hyperlink link);
    }

    public class TextRun { public string Text; public Style Style; public Hyperlink Link; }

    public class TextItem : IText
    {
        internal List<TextRun> Runs = new List<TextRun>();
        internal float X, Y, Angle;
        public TextAlignment Alignment { get; set; }
        public Style Style { get; set; }
        public void AddContent(string text) { AddContent(text, null, null); }
        public void AddContent(string text, Hyperlink link) { AddContent(text, null, link); }
        public void AddContent(string text, Style style) { AddContent(text, style, null); }
        public void AddContent(string text, Style style, Hyperlink link)
        {
            Runs.Add(new TextRun { Text = text, Style = style, Link = link });
        }
    }
}

namespace Siberix.Report.Grid
{
    public interface IColumn { Width Width { get; set; } }
    public class Column : IColumn { public Width Width { get; set; } }

    public interface ICell
    {
        CellAlignment Alignment { get; }
        Background Background { get; set; }
        Borders Borders { get; }
        int ColSpan { get; set; }
        IText AddText();
        IGrid AddGrid();
    }
    public class Cell : Container, ICell
    {
        public CellAlignment Alignment { get; } = new CellAlignment();
        public Background Background { get; set; }
        public Borders Borders { get; } = new Borders();
        public int ColSpan { get; set; } = 1;
        public IText AddText() { return Add(new TextItem()); }
        public IGrid AddGrid() { return Add(new Grid()); }
        public IImage AddImage(Image image) { return Add(new ImageItem { Image = image }); }
    }

    public interface IRow { ICell AddCell(); }
    public class Row : IRow
    {
        internal List<Cell> Cells = new List<Cell>();
        public ICell AddCell() { Cell cell = new Cell(); Cells.Add(cell); return cell; }
    }

    public interface IGrid
    {
        Borders Borders { get; }
        Width Width { get; set; }
        Spacings Paddings { get; }
        Spacings Spacings { get; }
        Background Background { get; set; }
        IRow AddRow();
    }
    public class Grid : IGrid
    {
        internal List<Row> Rows = new List<Row>();
        public IList Columns { get; } = new List<IColumn>();
        public Borders Borders { get; } = new Borders();
        public Width Width { get; set; }
        public Spacings Paddings { get; } = new Spacings();
        public Spacings Spacings { get; } = new Spacings();
        public Background Background { get; set; }
        public IRow AddRow() { Row row = new Row(); Rows.Add(row); return row; }
        public IColumn AddColumn() { Column column = new Column(); Columns.Add(column); return column; }
    }
}

namespace Siberix.Report.Section
{
    public enum NumberAlignment { Left, Center, Right }

    public interface IPageNumber
    {
        Style Style { get; set; }
        NumberAlignment Alignment { get; set; }
        string Template { get; set; }
        Spacings Spacings { get; }
    }
    public class PageNumber : IPageNumber
    {
        public Style Style { get; set; }
        public NumberAlignment Alignment { get; set; }
        public string Template { get; set; } = "{0}";
        public Spacings Spacings { get; } = new Spacings();
    }

    public interface IGroup { DirectHeight Height { get; set; } Width Width { get; set; } Background Background { get; set; } }
    public class Group : IGroup
    {
        public DirectHeight Height { get; set; }
        public Width Width { get; set; }
        public Background Background { get; set; }
    }

    public class PageBreak { }

    public interface IWatermark { bool Repeat { get; set; } IText AddText(float x, float y, float angle); }
    public class Watermark : IWatermark
    {
        internal List<TextItem> Texts = new List<TextItem>();
        public bool Repeat { get; set; }
        public IText AddText(float x, float y, float angle)
        {
            TextItem text = new TextItem { X = x, Y = y, Angle = angle };
            Texts.Add(text);
            return text;
        }
    }

    public interface IHeader { bool Repeat { get; set; } DirectHeight Height { get; set; } }
    public class Header : Container, IHeader
    {
        public bool Repeat { get; set; } = true;
        public DirectHeight Height { get; set; }
        public IText AddText() { return Add(new TextItem()); }
        public IGrid AddGrid() { return Add(new Siberix.Report.Grid.Grid()); }
        public IImage AddImage(Image image) { return Add(new ImageItem { Image = image }); }
    }

    public interface IFooter { bool Repeat { get; set; } DirectHeight Height { get; set; } IPageNumber AddPageNumber(float x, float y); }
    public class Footer : Container, IFooter
    {
        public bool Repeat { get; set; } = true;
        public DirectHeight Height { get; set; }
        public IText AddText() { return Add(new TextItem()); }
        public IGrid AddGrid() { return Add(new Siberix.Report.Grid.Grid()); }
        public IImage AddImage(Image image) { return Add(new ImageItem { Image = image }); }
        public IPageNumber AddPageNumber(float x, float y) { return Add(new PageNumber()); }
    }

    public interface ISection
    {
        PageSize Size { get; set; }
        Orientation Orientation { get; set; }
        Spacings Spacings { get; }
        Spacings Paddings { get; }
        IText AddText();
        IGrid AddGrid();
        IGroup AddGroup();
        IImage AddImage(Image image);
        void AddPageBreak();
        IHeader AddHeader();
        IFooter AddFooter();
        IPageNumber AddPageNumber();
        IWatermark AddWatermark();
    }
}

namespace Siberix.Report
{
    public class ReportSection : Container, Siberix.Report.Section.ISection
    {
        internal List<Header> Headers = new List<Header>();
        internal List<Footer> Footers = new List<Footer>();
        internal List<Watermark> Watermarks = new List<Watermark>();
        public PageSize Size { get; set; }
        public Orientation Orientation { get; set; }
        public Spacings Spacings { get; } = new Spacings();
        public Spacings Paddings { get; } = new Spacings();
        public IText AddText() { return Add(new TextItem()); }
        public IGrid AddGrid() { return Add(new Siberix.Report.Grid.Grid()); }
        public IGroup AddGroup() { return Add(new Group()); }
        public IImage AddImage(Image image) { return Add(new ImageItem { Image = image }); }
        public void AddPageBreak() { Add(new PageBreak()); }
        public IHeader AddHeader() { Header header = new Header(); Headers.Add(header); return header; }
        public IFooter AddFooter() { Footer footer = new Footer(); Footers.Add(footer); return footer; }
        public IPageNumber AddPageNumber() { return Add(new PageNumber()); }
        public IWatermark AddWatermark() { Watermark mark = new Watermark(); Watermarks.Add(mark); return mark; }
    }
}
