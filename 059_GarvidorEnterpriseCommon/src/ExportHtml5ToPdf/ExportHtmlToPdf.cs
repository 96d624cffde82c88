/*
 * Turns HTML strings into a Select.Pdf document. convertHtmlToPdf wraps the body with the
 * stylesheet and renders it into the shared pdfFile field. It then decorates that document with a
 * header and footer, page-number text, a rotated watermark and an optional QR header on the first
 * page. When Html5ToPDFSettings asks for image content, it rasterises the result into a new
 * document. The private helpers read pdfFile, so they only work after a conversion has set it, and
 * the static mergePdfs joins finished documents into bytes.
 */
using Garvidor.Enterprise.Common.Utilities;
using Neodynamic.WebControls.BarcodeProfessional;
using SelectPdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Web;

namespace Garvidor.Enterprise.Common.ExportHtml5ToPdf
{
    public class ExportHtmlToPdf
    {
        /// <summary>
        /// Holds the document from the last convertHtmlToPdf call, and setQrCode and
        /// convertTextContentToImage work on it.
        /// </summary>
        private PdfDocument pdfFile;
        private List<PdfDocument> pageBreakCollection = new List<PdfDocument>();

        /// <summary>
        /// Public and mutable: callers change its fields before calling convertHtmlToPdf, which
        /// reads them during the conversion.
        /// </summary>
        public Html5ToPDFSettings settings;
        public  ExportHtmlToPdf()
        {
            // The Select.Pdf key is a global property, so setting it here affects every converter
            // in the process, and each new instance sets it again.
            GlobalProperties.LicenseKey = "SELECTPDF_LICENSE_KEY_PLACEHOLDER";
            pdfFile = new PdfDocument();
            settings = new Html5ToPDFSettings();
          
        }
        /// <summary>
        /// Builds a two-column header: the header markup floats left and a 150px QR image, inlined
        /// as a base64 PNG data URI, floats right.
        /// </summary>
        public static string getHeaderWithQR( string qrString,string headerText)
        {
            string headerWithTable = @"<div style='float:left;'>##HQR##</div><div style='float:right;' >
		    <img width='150px' height='150px' src='data:image/png;base64,##QRIMG##'/></div>";

            string qrImage;

            // The style block must stay ahead of the layout divs, so "<style>x</style><table/>"
            // becomes "<style>x</style>" followed by the template with "<table/>" in the left
            // column.
            if (headerText.Contains("</style>"))
            {
                string[] splitedHtml = Regex.Split(headerText, "</style>");
                headerWithTable = headerWithTable.Replace("##HQR##", splitedHtml[1]);
                headerWithTable = splitedHtml[0] + "</style>" + headerWithTable;

            }
            else
            {
                headerWithTable = headerWithTable.Replace("##HQR##", headerText);
            }

            qrImage = ImageTools
                    .convertImageToString(
                    getQrCodeImg(qrString), ImageFormat.Png);

            headerWithTable = headerWithTable.Replace("##QRIMG##", qrImage);

            return headerWithTable;


        }

        /// <summary>
        /// Appends the documents to a fresh one in list order and returns the saved bytes.
        /// </summary>
        public static byte[] mergePdfs(List<PdfDocument> pdfDocs)
        {
            PdfDocument resultDoc = new PdfDocument();
            foreach (PdfDocument cdoc in pdfDocs)
            {
                resultDoc.Append(cdoc);
            }
            byte[] resultBytes = resultDoc.Save();
            resultDoc.Close();
            return resultBytes;

        }
        public PdfDocument convertHtmlToPdf(string styleSheet,string header,string footer,string body,string waterMarkText="",string qrString="")
        {
            // Only this exact comment text is matched, and it is replaced by a CSS page break that
            // makes the converter start a new page there.
            body = Regex.Replace(body, "<!-- ##PAGE-BREAK## -->","<div style='page-break-after: always'></div>");
            // Only the body goes into the HTML page; the header and footer are added later as
            // separate templates.
            string htmlresult = string.Format("<!DOCTYPE html><html lang='en'><head><meta  charset='utf-8'/><style>{0}</style></head><body><div id='body'>{1}</div></body></html>", styleSheet, body);


            // create a new pdf document converting an html string
            HtmlToPdf htmlToPdfConverter = new HtmlToPdf();

            htmlToPdfConverter.Options.DisplayFooter = true;
            htmlToPdfConverter.Options.DisplayHeader = true;
            htmlToPdfConverter.Options.MarginLeft = 20;
            htmlToPdfConverter.Options.MarginRight = 20;
            htmlToPdfConverter.Options.MarginTop = 0;
            htmlToPdfConverter.Options.MarginBottom = 0;

            // The reserved space comes from counting tables, so a header with 3 tables and
            // addHeaderHeight of 10 gives 3 * 40 + 10 = 130.
            htmlToPdfConverter.Header.Height = getHeight(header)+settings.addHeaderHeight;
            htmlToPdfConverter.Footer.Height = getHeight(footer)+settings.addFooterHeight;

            // Conversion replaces pdfFile, and every section below decorates this new document.
            pdfFile = htmlToPdfConverter.ConvertHtmlString(htmlresult);

            #region Header
            // An empty header gives getHeight = 0 above, so no space is reserved, and here no
            // template is added.
            if (header.Length > 0)
            {
                // header
                pdfFile.Header = pdfFile.AddTemplate(pdfFile.Pages[0].ClientRectangle.Width,100);

                // add header html content to the header using a PdfHtmlElement
                PdfHtmlElement headerElement = new PdfHtmlElement(header, string.Empty);
                pdfFile.Header.Add(headerElement);
            }
            #endregion

            #region Footer
            if (footer.Length > 0)
            {
                // footer
                pdfFile.Footer = pdfFile.AddTemplate(pdfFile.Pages[0].ClientRectangle.Width, 100);

                // add footer html content to the footer using a PdfHtmlElement
                PdfHtmlElement footerElement = new PdfHtmlElement(footer, string.Empty);
                pdfFile.Footer.Add(footerElement);
            }

            #endregion

            #region Page Number
            if (settings.setPageNumber)
            {
                // add textual page count (page number of total pages)
                PdfFont comicFont = pdfFile.AddFont(PdfStandardFont.Helvetica);
                comicFont.Size = 6;
                // The text sits 45 units left of the right edge and 25 above the estimated footer
                // height; a footer with 2 tables gives y = 80 - 25 = 55. Select.Pdf fills
                // {page_number} and {total_pages} on each page.
                PdfTextElement pageNumberText = new PdfTextElement(pdfFile.Pages[0].ClientRectangle.Width - 45, getHeight(footer)-25, "Page: {page_number} of {total_pages}", comicFont);
                pageNumberText.ForeColor = Color.Black;
                pdfFile.Footer.Add(pageNumberText);
            }

            #endregion 

            #region Water Mark

            if (waterMarkText.Length > 0)
            {
                // A template the size of the first page's client area that holds the watermark
                // image.
                PdfTemplate ptmBG = pdfFile.AddTemplate(pdfFile.Pages[0].ClientRectangle);

                FontFamily waterFontFamily = new FontFamily("Helvetica");
                System.Drawing.Font waterFont = new System.Drawing.
                  Font(waterFontFamily,75, FontStyle.Regular, GraphicsUnit.Pixel);
                // The text is drawn black on white into a bitmap, rotated -45 degrees and placed
                // one fifth of the page width from the left, at the top.
                System.Drawing.Image waterImage = ImageTools.
                    DrawText(waterMarkText, waterFont, Color.Black, Color.White, 0, -1);

                // create an image with the text rotated
                var rotatedWaterImage = ImageTools.RotateImage(waterImage, -45, waterImage.Width, waterImage.Width, 20, 150);
                PdfImageElement watermarkimage = new PdfImageElement(pdfFile.Pages[0].ClientRectangle.Width / 5,
                        0,
                        rotatedWaterImage);
                waterImage.Dispose();
                waterFont.Dispose();
                waterFontFamily.Dispose();

                watermarkimage.Transparency = 15;

                // Foreground puts the watermark above the page content, so opaque body elements
                // can't hide it.
                ptmBG.Foreground = true;
                ptmBG.Add(watermarkimage);
            }

            #endregion

           #region QR Code Section
            // The QR header is built from the same header HTML and replaces the header on the
            // first page only.
            if (settings.insertQR == true)
            {
                PdfHtmlElement qrCodeText = new PdfHtmlElement(getHeaderWithQR(qrString, header), string.Empty);
                setQrCode(qrString, qrCodeText);
            }
            #endregion

            // With image content on, a new rasterised document is returned, while pdfFile keeps
            // the vector version.
            if (settings.imageContent == true)
                return convertTextContentToImage();
            else
                return pdfFile;


        }
        /// <summary>
        /// Saves pdfFile to bytes, rasterises every page at 120 DPI in RGB and places each image
        /// full-page on a new zero-margin document, so the text is no longer selectable.
        /// </summary>
        private PdfDocument convertTextContentToImage()
        {
            PdfDocument pdfPageRasterized = new PdfDocument();
            pdfPageRasterized.Margins = new PdfMargins(0, 0, 0, 0);
            // create a PdfRasterizer instance
            PdfRasterizer pdfRasterizer = new PdfRasterizer();

            // open the pdf document to be rasterized
            pdfRasterizer.Load(pdfFile.Save());

            // set rasterizer properties
            pdfRasterizer.Resolution = 120;
            pdfRasterizer.ColorSpace = PdfRasterizerColorSpace.Rgb;
            pdfRasterizer.StartPageNumber = 1;
            pdfRasterizer.EndPageNumber = pdfFile.Pages.Count;

            // convert the pages in images - return an array with the images in each
            // original pdf page
            Image[] pageImages = pdfRasterizer.ConvertToImages();
            pdfRasterizer.Close();

            foreach (Image image in pageImages)
            {
                #region Adding Bitmap Image
                PdfPage pdfPage = pdfPageRasterized.AddPage();

                // add the bitmap image in pdf page
                PdfImageElement imageElement = new PdfImageElement(0, 0, pdfPageRasterized.Pages[0].ClientRectangle.Width,
                pdfPageRasterized.Pages[0].ClientRectangle.Height, image);

                // With the overlay option on, a fixed two-line text is stamped onto each page
                // bitmap at the normalised opacity. It gets 150 of extra height when a QR is
                // inserted, the same size as the QR image in getHeaderWithQR.
                if (settings.setObfuscator)
                {
                    int extraQrHeightSpace = 0;
                    if (settings.insertQR)
                        extraQrHeightSpace = 150;


                    Garvidor.Enterprise.Common.Utilities.ImageTools
                        .stickWaterMark(imageElement.Image,"GARVIDOR\nPELNOBEX",settings.obfuscatorOpacity,40,0,extraQrHeightSpace, -20);
                }
                pdfPage.Add(imageElement);
                #endregion
            }

            return pdfPageRasterized;

        }
        /// <summary>
        /// The template is set as the CustomHeader of the first page only, so the later pages keep
        /// the header set in convertHtmlToPdf.
        /// </summary>
        private void setQrCode(string qrString, PdfHtmlElement headerText)
        {
            PdfPage page = pdfFile.Pages[0];

            PdfTemplate template = pdfFile.AddTemplate(pdfFile.Pages[0].ClientRectangle.Width,100);
            template.Add(headerText);
            page.CustomHeader = template;
        }
        /// <summary>
        /// Sets the barcode license statics on every call, then renders qrString as a QR symbol
        /// with a 0.0412-inch module size.
        /// </summary>
        private static Image getQrCodeImg(String qrString)
        {
            //Set your license owner and key
            BarcodeProfessional.LicenseOwner = "LICENSE_OWNER_PLACEHOLDER";
            BarcodeProfessional.LicenseKey = "LICENSE_KEY_PLACEHOLDER";

            //Instance a BarcodeProfessional class
            Neodynamic.WebControls.BarcodeProfessional.BarcodeProfessional bp1 = new
                Neodynamic.WebControls.BarcodeProfessional.BarcodeProfessional();


            bp1.BarcodeUnit = Neodynamic.WebControls.BarcodeProfessional.BarcodeUnit.Inch;

            // Set the module size, the size of the lines and spaces composing a Barcode
            bp1.QRCodeModuleSize = 0.0412;


            // Set barcode symbology type
            bp1.Symbology = Neodynamic.WebControls.BarcodeProfessional.Symbology.QRCode;

            bp1.Code = qrString;

            return bp1.GetBarcodeImage();

        }
        /// <summary>
        /// Estimates a height of 40 per closing table tag. Two tables split the string into 3
        /// parts, giving 2 * 40 = 80, and a string with no tables gives 0. The match is
        /// case-sensitive.
        /// </summary>
        private float getHeight(string value)
        {
            float pixelsPerJump = 40;
            int numberOfJumps = Regex.Split(value, @"</table>").Length - 1;

            return pixelsPerJump * numberOfJumps;
        }
    }

    public class Html5ToPDFSettings
    {
        private float _opacity = 0.05F;
        /// <summary>
        /// Values above 1 are read as percentages (40 gives 0.4), negatives give 0.5, and values
        /// from 0 to 1 are returned unchanged, while the setter stores the raw value.
        /// </summary>
        public float obfuscatorOpacity
        {

             get
            {
                if (this._opacity > 1.0F)
                    return _opacity / 100;
                else if (this._opacity < 0.0F)
                    return 0.50F;
                else
                    return this._opacity;

            }
            set
            {
                this._opacity = value;
            }
        }

        /// <summary>
        /// Extra space added on top of the table-based height estimates for the header and footer.
        /// </summary>
        public float addHeaderHeight = 0F;
        public float addFooterHeight = 0F;
        public bool setPageNumber = true;
        public float qrSize = 85;
        /// <summary>
        /// Also makes the image overlay reserve 150 units of extra height for the QR image.
        /// </summary>
        public bool insertQR = false;
        public bool imageContent = false;
        public bool setObfuscator = false;
        

    }
}
