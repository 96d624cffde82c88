/*
 * The image helpers ExportHtmlToPdf uses: an image as base64 text (for a data URI), a text drawn
 * into a bitmap, a bitmap rotated on a canvas, and a text stamped over a bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Garvidor.Enterprise.Common.Utilities
{
    public static class ImageTools
    {
        public static string convertImageToString(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Draws the text in textColor on backColor, with padding pixels around it; a maxWidth above 0
        /// wraps the text at that width.
        /// </summary>
        public static Image DrawText(string text, Font font, Color textColor, Color backColor, int padding, int maxWidth)
        {
            SizeF size;
            using (Bitmap probe = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(probe))
                size = maxWidth > 0 ? g.MeasureString(text, font, maxWidth) : g.MeasureString(text, font);

            Bitmap image = new Bitmap((int)Math.Ceiling(size.Width) + 2 * padding, (int)Math.Ceiling(size.Height) + 2 * padding);
            using (Graphics g = Graphics.FromImage(image))
            using (Brush brush = new SolidBrush(textColor))
            {
                g.Clear(backColor);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.DrawString(text, font, brush, new RectangleF(padding, padding, size.Width, size.Height));
            }
            return image;
        }

        /// <summary>
        /// Draws the image on a white width x height canvas with its top-left corner at (x, y), turned
        /// by angle degrees about that corner.
        /// </summary>
        public static Image RotateImage(Image image, float angle, int width, int height, int x, int y)
        {
            Bitmap rotated = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TranslateTransform(x, y);
                g.RotateTransform(angle);
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return rotated;
        }

        /// <summary>
        /// Stamps the text over the image at the given opacity (0 to 1), in a fontSize font, starting
        /// offsetX from the left and offsetY down from the top, turned by angle degrees.
        /// </summary>
        public static void stickWaterMark(Image image, string text, float opacity, int fontSize, int offsetX, int offsetY, int angle)
        {
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(Color.FromArgb((int)(Math.Max(0f, Math.Min(1f, opacity)) * 255), Color.Black)))
            {
                g.TranslateTransform(offsetX, offsetY + image.Height / 2f);
                g.RotateTransform(angle);
                g.DrawString(text, font, brush, 0, 0);
            }
        }
    }
}
