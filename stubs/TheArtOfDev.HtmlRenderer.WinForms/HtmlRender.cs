/*
 * Stand-in for HtmlRenderer.WinForms' HtmlRender.RenderToImage (the one member 060's RDLC engine calls to
 * turn a work provider's HTML header into an image). The WinForms package is not served, and HtmlRenderer.Core
 * alone needs the whole System.Drawing adapter layer that package holds, so this is a plain renderer: the
 * text of the HTML (tags dropped, one line a row or block, cells side by side) drawn with System.Drawing on a
 * white image of the given width, as tall as its lines. Styles, images and layout are not read.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace TheArtOfDev.HtmlRenderer.WinForms
{
    public static class HtmlRender
    {
        public static Image RenderToImage(string html, int maxWidth)
        {
            string text = Regex.Replace(html ?? "", "<(style|script|head)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<br[^>]*>|</(p|div|tr|h[1-6]|li|table)>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "</t[dh]>", "   ", RegexOptions.IgnoreCase);
            text = HttpUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", ""));
            string[] lines = text.Split('\n').Select(l => Regex.Replace(l, "[ \t\r]+", " ").Trim()).Where(l => l.Length > 0).ToArray();

            int width = Math.Max(maxWidth, 1);
            using (var font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                int lineHeight = font.Height + 2;
                var image = new Bitmap(width, Math.Max(lines.Length * lineHeight, 1));
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.White);
                    for (int i = 0; i < lines.Length; i++)
                        graphics.DrawString(lines[i], font, Brushes.Black, new RectangleF(0, i * lineHeight, width, lineHeight));
                }
                return image;
            }
        }
    }
}
