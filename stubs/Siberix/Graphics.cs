// Stand-in for Siberix.Graphics (Siberix Report engine, not served by NuGet): fonts, colours, brushes, pens and images
// as plain values; the PDF is drawn by PdfPublisher.cs through PDFsharp-MigraDoc.
using System.IO;

namespace Siberix.Graphics
{
    public class Color
    {
        public byte A, R, G, B;
        public Color(byte a, byte r, byte g, byte b) { A = a; R = r; G = g; B = b; }

        /// <summary>Parses "#AARRGGBB" or "#RRGGBB".</summary>
        public static Color Parse(string text)
        {
            string hex = text.TrimStart('#');
            uint value = uint.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            if (hex.Length <= 6) value |= 0xFF000000;
            return new Color((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }
    }

    public static class Colors
    {
        public static Color Black { get { return new Color(255, 0, 0, 0); } }
        public static Color LightGray { get { return new Color(255, 211, 211, 211); } }
    }

    public class Brush { public Color Color; }
    public class SolidColorBrush : Brush { public SolidColorBrush(Color color) { Color = color; } }
    public static class Brushes { public static Brush Black { get { return new SolidColorBrush(Colors.Black); } } }

    public enum DashStyle { Solid }

    public class Pen
    {
        public Color Color;
        public float Width = 1;
        public Pen(Color color) { Color = color; }
        public Pen(Color color, float width) { Color = color; Width = width; }
        public Pen(Color color, float width, DashStyle style) : this(color, width) { }
    }

    public abstract class Font
    {
        public string Name;
        public bool Bold, Italic;
        public int Size;
        protected Font(string name, bool bold, bool italic, int size) { Name = name; Bold = bold; Italic = italic; Size = size; }
    }

    /// <summary>A bitmap as bytes, with its size in pixels (read through System.Drawing).</summary>
    public class Image
    {
        public byte[] Data;
        public int Width, Height;
        public Image(string path) : this(new MemoryStream(File.ReadAllBytes(path))) { }
        public Image(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            Data = copy.ToArray();
            using (System.Drawing.Image bitmap = System.Drawing.Image.FromStream(new MemoryStream(Data)))
            {
                Width = bitmap.Width;
                Height = bitmap.Height;
            }
        }
    }
}

namespace Siberix.Graphics.Fonts
{
    public class Arial : Font { public Arial(int size) : base("Arial", false, false, size) { } }
    public class ArialBold : Font { public ArialBold(int size) : base("Arial", true, false, size) { } }
    public class ArialItalic : Font { public ArialItalic(int size) : base("Arial", false, true, size) { } }
    public class ArialBoldItalic : Font { public ArialBoldItalic(int size) : base("Arial", true, true, size) { } }
    public class CourierNew : Font { public CourierNew(int size) : base("Courier New", false, false, size) { } }
    public class CourierNewBold : Font { public CourierNewBold(int size) : base("Courier New", true, false, size) { } }
    public class CourierNewItalic : Font { public CourierNewItalic(int size) : base("Courier New", false, true, size) { } }
    public class CourierNewBoldItalic : Font { public CourierNewBoldItalic(int size) : base("Courier New", true, true, size) { } }
    public class Garamond : Font { public Garamond(int size) : base("Garamond", false, false, size) { } }
    public class GaramondBold : Font { public GaramondBold(int size) : base("Garamond", true, false, size) { } }
    public class GaramondItalic : Font { public GaramondItalic(int size) : base("Garamond", false, true, size) { } }
    public class Impact : Font { public Impact(int size) : base("Impact", true, false, size) { } }
    public class MonotypeCorsiva : Font { public MonotypeCorsiva(int size) : base("Monotype Corsiva", false, true, size) { } }
    public class SansSerif : Font { public SansSerif(int size) : base("Sans Serif", false, false, size) { } }
    public class Symbol : Font { public Symbol(int size) : base("Symbol", false, false, size) { } }
    public class Tahoma : Font { public Tahoma(int size) : base("Tahoma", false, false, size) { } }
    public class TahomaBold : Font { public TahomaBold(int size) : base("Tahoma", true, false, size) { } }
    public class TimesNewRoman : Font { public TimesNewRoman(int size) : base("Times New Roman", false, false, size) { } }
    public class TimesNewRomanBold : Font { public TimesNewRomanBold(int size) : base("Times New Roman", true, false, size) { } }
    public class TimesNewRomanItalic : Font { public TimesNewRomanItalic(int size) : base("Times New Roman", false, true, size) { } }
    public class TimesNewRomanBoldItalic : Font { public TimesNewRomanBoldItalic(int size) : base("Times New Roman", true, true, size) { } }
    public class Verdana : Font { public Verdana(int size) : base("Verdana", false, false, size) { } }
    public class VerdanaBold : Font { public VerdanaBold(int size) : base("Verdana", true, false, size) { } }
    public class VerdanaItalic : Font { public VerdanaItalic(int size) : base("Verdana", false, true, size) { } }
    public class VerdanaBoldItalic : Font { public VerdanaBoldItalic(int size) : base("Verdana", true, true, size) { } }
    public class Webdings : Font { public Webdings(int size) : base("Webdings", false, false, size) { } }
    public class Wingding : Font { public Wingding(int size) : base("Wingdings", false, false, size) { } }
}
