/*
 * Stand-in for Neodynamic's BarcodeProfessional (the members 059's ExportHtmlToPdf calls): the QR code
 * symbology only, encoded by QRCoder; the module size in inches is drawn at 96 dots an inch. Any
 * other symbology is refused. The licence owner and key are kept and not checked.
 */
using System;
using System.Drawing;
using System.IO;
using QRCoder;

namespace Neodynamic.WebControls.BarcodeProfessional
{
    public enum BarcodeUnit { Inch, Cm, Mm, Pixel }

    public enum Symbology { QRCode }

    public class BarcodeProfessional
    {
        public static string LicenseOwner { get; set; }
        public static string LicenseKey { get; set; }

        public BarcodeUnit BarcodeUnit { get; set; } = BarcodeUnit.Inch;
        public double QRCodeModuleSize { get; set; } = 0.0417;
        public Symbology Symbology { get; set; } = Symbology.QRCode;
        public string Code { get; set; } = "";

        public Image GetBarcodeImage()
        {
            if (Symbology != Symbology.QRCode)
                throw new NotSupportedException("Only the QR code symbology is drawn by this stand-in.");
            double dpi = 96;
            double perUnit = BarcodeUnit == BarcodeUnit.Inch ? dpi : BarcodeUnit == BarcodeUnit.Cm ? dpi / 2.54
                : BarcodeUnit == BarcodeUnit.Mm ? dpi / 25.4 : 1;
            int pixelsPerModule = Math.Max(1, (int)Math.Round(QRCodeModuleSize * perUnit));
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(Code ?? "", QRCodeGenerator.ECCLevel.M))
            {
                byte[] png = new PngByteQRCode(data).GetGraphic(pixelsPerModule);
                return new Bitmap(Image.FromStream(new MemoryStream(png)));
            }
        }
    }
}
