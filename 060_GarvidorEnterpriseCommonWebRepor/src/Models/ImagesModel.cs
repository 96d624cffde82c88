/*
 * Stores an image with a creation date, an AnnexedBy string and comments, and returns the image
 * resized on every read. The ImageContent getter decodes the stored bytes, scales them to fit
 * within 300 by 300 pixels while keeping the aspect ratio, and re-encodes them as PNG. The setter
 * keeps the raw bytes unchanged, so each read repeats the decode and resize work.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class ImagesModel
    {
        private byte[] imageContent;

        public DateTime? CreatedDate { get; set; }

        public string AnnexedBy { get; set; }

        public string Comments { get; set; }
        
        public byte[] ImageContent
        {
            get
            {
                // Null stays null. Bytes that are not a decodable image make Image.FromStream
                // throw, so the getter throws too.
                return imageContent == null ? null : ObtainArrayImageOptimized(imageContent);
            }           
            set
            {
                imageContent = value;
            }
        }


        private Image ObtainImage(byte[] image)
        {
            Image returnImage;
            // The stream must stay open while newImage is drawn, because GDI+ needs the source
            // stream alive for as long as the image is in use.
            using (var ms = new MemoryStream(image))
            {
                using (var newImage = Image.FromStream(ms))
                {
                    // The returned Bitmap is a new image that does not depend on the stream, so it
                    // stays valid after both using blocks close.
                    returnImage = PerformImage(newImage, 300, 300);
                }
            }

            return returnImage;
        }

        private Image PerformImage(Image initialImage, int maxWidth, int maxHeight)
        {
            var ratioX = (double)maxWidth / initialImage.Width;
            var ratioY = (double)maxHeight / initialImage.Height;
            // Taking the smaller ratio makes both sides fit. For example, 600x400 gives ratios 0.5
            // and 0.75, so the ratio is 0.5 and the result is 300x200. Smaller images are scaled
            // up: 150x100 gives ratios 2 and 3, so the result is also 300x200.
            var ratio = Math.Min(ratioX, ratioY);

            // The casts truncate toward zero. A very thin image such as 3000x5 gives 300x0, and
            // the Bitmap constructor then throws ArgumentException.
            var newWidth = (int)(initialImage.Width * ratio);
            var newHeight = (int)(initialImage.Height * ratio);

            var imageWithRatio = new Bitmap(newWidth, newHeight);
            using (var graph = Graphics.FromImage(imageWithRatio))
            {
                graph.DrawImage(initialImage,0, 0, newWidth, newHeight);
            }

            return imageWithRatio;
        }

        public byte[] ObtainArrayImageOptimized(byte[] inputImage)
        {
            // The resized bitmap is disposed after encoding, and the PNG bytes are returned in a
            // new array.
            using (var image = ObtainImage(inputImage))
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
