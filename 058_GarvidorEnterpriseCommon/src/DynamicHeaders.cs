/*
 * Builds HTML table rows and matching CSS rules for report headers and footers from lists of row
 * definitions. Each public Create method walks its list and emits one <tr> per header or footer
 * entry and one cell per row definition, numbering rows from 1 and columns from 1 within each row.
 * CreateColumn reads each definition by reflection through property names (ValueType, Align,
 * TextSize, TextStyle, Field, Image), so different definition types work as long as they expose
 * those names. Text cells get a CSS class built from the prefix, the row and the column. Their
 * {placeholders} are filled from a data object, optionally mapped through the ResourceManager in
 * rm using the prefix held in sPref.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;
using System.Threading;
using System.Globalization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Summary description for Headers.
    /// </summary>
    public class DynamicHeaders
    {

        #region Private Members

        /// <summary>
        /// Resource-key prefix used by GetValueFromResource. Each header method sets it before
        /// building cells, while CreateFooterWorkProvider leaves whatever value an earlier call
        /// set.
        /// </summary>
        private string sPref;
        #endregion

        #region Public Properties	
        /// <summary>
        /// Gets or sets the rm.
        /// </summary>
        /// <value>The rm.</value>
        public ResourceManager rm { get; set; }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicHeaders"/> class.
        /// </summary>
        public DynamicHeaders()
        {

        }

        #region Public Methods
        /// <summary>
        /// Creates the header work provider for report.
        /// </summary>
        /// <param name="voWorkProviderHeader">The vo work provider header.</param>
        /// <param name="voWorkProviderAdminInfo">The vo work provider admin info.</param>
        /// <param name="vsStyle">The vs style.</param>
        /// <returns></returns>
        public string CreateHeaderWorkProviderForReport(List<WorkProviderHeader> voWorkProviderHeader, WorkProviderAdminInfo voWorkProviderAdminInfo, out string vsStyle)
        {
            // vsStyle collects the CSS rules of every cell across all rows, while the return value
            // holds only the row markup. An empty list yields empty strings for both.
            string sHeaderWkp = string.Empty;
            // This must be set before CreateColumn runs, because placeholder lookups through rm
            // prepend this prefix to the key.
            sPref = "WorkProviderAdminInfoEnum_";
            int iRow = 1;
            int iColumn = 1;
            string sStyle = string.Empty;
            vsStyle = string.Empty;

            try
            {
                foreach (WorkProviderHeader oHead in voWorkProviderHeader)
                {


                    sHeaderWkp += "<tr>";

                    foreach (WorkProviderRowDefinition oItem in oHead.WorkProviderRowDefinition)
                    {

                        // The report variant passes null width and height, so image tags get no
                        // size attributes. It also asks for images to be embedded as base64 data
                        // rather than written to temporary files.
                        sHeaderWkp += CreateColumn(oItem, voWorkProviderAdminInfo, iRow, iColumn, "WKP", out sStyle, null, null, true);

                        vsStyle += sStyle;
                        iColumn++;
                    }
                    sHeaderWkp += "</tr>\r\n";

                    // Columns restart at 1 on each new row, so class names run WKP1_1, WKP1_2,
                    // WKP2_1 and so on.
                    iColumn = 1;
                    iRow++;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building, such as a definition that lacks ValueType or Align,
                // is rethrown as a plain Exception carrying only the message.
                throw new Exception(ex.Message);
            }
            return sHeaderWkp;
        }

        /// <summary>
        /// Creates the header work provider.
        /// </summary>
        /// <param name="voWorkProviderHeader">The vo work provider header.</param>
        /// <param name="voWorkProviderAdminInfo">The vo work provider admin info.</param>
        /// <param name="vsStyle">The vs style.</param>
        /// <returns></returns>
        public string CreateHeaderWorkProvider(List<WorkProviderHeader> voWorkProviderHeader, WorkProviderAdminInfo voWorkProviderAdminInfo, out string vsStyle)
        {
            string sHeaderWkp = string.Empty;
            sPref = "WorkProviderAdminInfoEnum_";
            int iRow = 1;
            int iColumn = 1;
            string sStyle = string.Empty;
            vsStyle = string.Empty;

            try
            {
                foreach (WorkProviderHeader oHead in voWorkProviderHeader)
                {


                    sHeaderWkp += "<tr>";

                    foreach (WorkProviderRowDefinition oItem in oHead.WorkProviderRowDefinition)
                    {

                        // Unlike the report variant, images are written to temporary files and
                        // sized to 100% in both directions.
                        sHeaderWkp += CreateColumn(oItem, voWorkProviderAdminInfo, iRow, iColumn, "WKP", out sStyle, "100%", "100%");

                        vsStyle += sStyle;
                        iColumn++;
                    }
                    sHeaderWkp += "</tr>\r\n";

                    iColumn = 1;
                    iRow++;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return sHeaderWkp;
        }
        /// <summary>
        /// Creates the header supplier.
        /// </summary>
        /// <param name="voSupplierHeader">The vo supplier header.</param>
        /// <param name="voPartSupplier">The vo part supplier.</param>
        /// <param name="vsStyle">The vs style.</param>
        /// <returns></returns>
        public string CreateHeaderSupplier(List<SupplierHeader> voSupplierHeader, PartSupplier_Info voPartSupplier, out string vsStyle)
        {
            string sHeaderSup = string.Empty;
            // Supplier placeholders are looked up under this prefix, and supplier cell classes
            // start with "SUP".
            sPref = "PartSupplierInfoEnum_";
            int iRow = 1;
            int iColumn = 1;
            string sStyle = string.Empty;
            vsStyle = string.Empty;

            try
            {
                foreach (SupplierHeader oHead in voSupplierHeader)
                {


                    sHeaderSup += "<tr>";

                    foreach (SupplierRowDefinition oItem in oHead.SupplierRowDefinition)
                    {
                        sHeaderSup += CreateColumn(oItem, voPartSupplier, iRow, iColumn, "SUP", out sStyle, "100%", "100%");

                        vsStyle += sStyle;
                        iColumn++;
                    }
                    sHeaderSup += "</tr>\r\n";

                    iColumn = 1;
                    iRow++;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return sHeaderSup;
        }
        /// <summary>
        /// Creates the footer work provider.
        /// </summary>
        /// <param name="voWorkProviderFooter">The vo work provider footer.</param>
        /// <param name="vsStyle">The vs style.</param>
        /// <returns></returns>
        public string CreateFooterWorkProvider(List<WorkProviderFooter> voWorkProviderFooter, out string vsStyle)
        {
            string sFooter = string.Empty;
            int iRow = 1;
            int iColumn = 1;
            string sStyle = string.Empty;
            vsStyle = string.Empty;

            try
            {
                foreach (WorkProviderFooter oFoot in voWorkProviderFooter)
                {

                    sFooter += "<tr>";

                    foreach (WorkProviderFootRowDefenition oItem in oFoot.WorkProviderFootRowDefenition)
                    {
                        // Footers have no data object, so placeholders in their text resolve to
                        // empty strings in GetValueFromObject.
                        sFooter += CreateColumn(oItem, null, iRow, iColumn, "FOT", out sStyle, "100%", "100%");


                        vsStyle += sStyle;
                        iColumn++;
                    }
                    sFooter += "</tr>\r\n";
                    iColumn = 1;
                    iRow++;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return sFooter;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Creates the column.
        /// </summary>
        /// <param name="oItem">The o item.</param>
        /// <param name="vData">The v data.</param>
        /// <param name="viRow">The vi row.</param>
        /// <param name="viColum">The vi colum.</param>
        /// <param name="vsPref">The vs pref.</param>
        /// <param name="vsStyle">The vs style.</param>
        /// <returns></returns>
        private string CreateColumn(object oItem, object vData, int viRow, int viColum, string vsPref, out string vsStyle, string imgWidth = "100%", string imgHeight = "100%", bool b64Images = false)
        {
            string body = string.Empty;
            // ValueType and Align are read without a guard, so a definition type lacking either
            // property throws NullReferenceException on GetProperty's null result.
            RowValueTypeEnum viRowValue = (RowValueTypeEnum)oItem.GetType().GetProperty("ValueType").GetValue(oItem, null);
            RowAlignEnum viRowAlign = (RowAlignEnum)oItem.GetType().GetProperty("Align").GetValue(oItem, null);
            RowTextSizeEnum viTextSize;
            RowTextStyleEnum viTextStyle;
            string stAlign;

            try {
                // Not every definition type needs to have these properties. When GetProperty
                // returns null, the resulting exception is caught and Normal size or Regular style
                // is used.
                viTextSize = (RowTextSizeEnum)oItem.GetType().GetProperty("TextSize").GetValue(oItem, null);
            }
            catch (Exception)
            {
                viTextSize = RowTextSizeEnum.Normal;
            }
            try {
                viTextStyle = (RowTextStyleEnum)oItem.GetType().GetProperty("TextStyle").GetValue(oItem, null);
            }
            catch (Exception)
            {
                viTextStyle = RowTextStyleEnum.Regular;
            }

            vsStyle = string.Empty;

            stAlign = "";

            try
            {
                // Align is read a second time here to get the CSS word. Any failure leaves the
                // alignment empty.
                stAlign = GetAlign((RowAlignEnum)oItem.GetType().GetProperty("Align").GetValue(oItem, null));
            }
            catch{
            }


            // Only Text and Image produce markup; any other ValueType yields an empty cell string
            // and no style.
            switch (viRowValue)
            {
                case RowValueTypeEnum.Text:

                    vsStyle += Style(viRowValue, viRowAlign, viTextSize, viTextStyle, vsPref, viRow, viColum);
                    // For example, row 2, column 3 with prefix "WKP" gives class "WKP2_3", which
                    // matches the rule Style emits for the same cell.
                    body += "<td align=\"" + stAlign + "\" style=\"text-align:" + stAlign + ";\" class=\"" + vsPref + viRow.ToString() + "_" + viColum.ToString() + "\"";
                    body += ">\r\n";
                    // Field holds the template text, whose {names} are replaced with values taken
                    // from vData.
                    body += ReplaceValue((string)oItem.GetType().GetProperty("Field").GetValue(oItem, null), vData) + "\r\n";
                    body += "</td>\r\n";
                    break;

                case RowValueTypeEnum.Image:
                    body += "<td align=\"" + stAlign + "\" style=\"text-align:" + stAlign + ";\">";

                    // The embedded data URI is always labelled image/jpeg. Otherwise the image is
                    // written to a temporary file and that file's path becomes the src.
                    if (b64Images)
                    {
                        byte[] imgData = (byte[])oItem.GetType().GetProperty("Image").GetValue(oItem, null);
                        body += "<img src=\"" + String.Format("data:image/jpeg;base64,{0}", Convert.ToBase64String(imgData)) + "\"";
                    } else
                        body += "<img src=\"" + CreateColumnImage((byte[])oItem.GetType().GetProperty("Image").GetValue(oItem, null)) + "\"";

                    // A null or empty size omits the attribute, which is how the report variant
                    // gets unsized images.
                    if (!string.IsNullOrEmpty(imgWidth))
                        body += string.Format(" width=\"{0}\"", imgWidth);

                    if (!string.IsNullOrEmpty(imgHeight))
                        body += string.Format(" height=\"{0}\"", imgHeight);

                    body += "/>";
                    body += "\r\n";
                    body += "</td>\r\n";
                    break;
            }
            return body;
        }

        /// <summary>
        /// Maps Centered, Left and Right to CSS words. Any other value gives an empty string, which
        /// leaves the align attributes empty.
        /// </summary>
        private string GetAlign(RowAlignEnum oRowAlign)
        {
            string aling = string.Empty;
            switch (oRowAlign)
            {
                case RowAlignEnum.Centered:
                    aling = "center";
                    break;
                case RowAlignEnum.Left:
                    aling = "left";
                    break;
                case RowAlignEnum.Right:
                    aling = "right";
                    break;
                default:
                    break;
            }
            return aling;
        }

        /// <summary>
        /// Replaces the value.
        /// </summary>
        /// <param name="sText">The s text.</param>
        /// <param name="vData">The v data.</param>
        /// <returns></returns>
        private string ReplaceValue(string sText, object vData)
        {
            string sReplace = string.Empty;
            string sKey = string.Empty;
            bool bfindKey = false;
            // Null or empty text returns an empty string.
            if (!string.IsNullOrEmpty(sText))
            {
                // Scans one character at a time: text outside braces is copied, and text between
                // '{' and '}' is collected as a key and replaced. For example, "Ref: {Code}"
                // becomes "Ref: " followed by the Code value. A '}' with no open '{' is dropped,
                // an unclosed '{' drops the rest of the text, and a second '{' inside a key keeps
                // the key collected so far.
                foreach (char sLetter in sText)
                {
                    switch (sLetter)
                    {
                        case '{':
                            bfindKey = true;
                            break;
                        case '}':
                            if (bfindKey)
                                sReplace += GetValueFromObject(sKey, vData);
                            sKey = string.Empty;
                            bfindKey = false;
                            break;
                        default:
                            if (bfindKey)
                                sKey += sLetter.ToString();
                            else
                                sReplace += sLetter.ToString();
                            break;
                    }
                }
            }
            return sReplace;
        }
        /// <summary>
        /// Gets the value from object.
        /// </summary>
        /// <param name="sProperty">The s property.</param>
        /// <param name="vData">The v data.</param>
        /// <returns></returns>
        private string GetValueFromObject(string sProperty, object vData)
        {
            string Value = string.Empty;
            string sPropertyToFind = string.Empty;
            try
            {
                // Without rm, the placeholder is the property name itself. With rm, it is a
                // resource name suffix whose resource value gives the property name.
                if (rm == null)
                    sPropertyToFind = sProperty;
                else
                    sPropertyToFind = GetValueFromResource(sProperty);

                // A missing property (GetProperty returns null), a null value or a null vData each
                // raise NullReferenceException and become an empty string. A getter that throws is
                // handled the same way through TargetInvocationException.
                Value = vData.GetType().GetProperty(sPropertyToFind).GetValue(vData, null).ToString();
            }
            catch (NullReferenceException)
            {
                Value = string.Empty;
            }
            catch (TargetInvocationException)
            {
                Value = string.Empty;
            }
            catch (Exception ex)
            {
                // Any other exception is rethrown as a plain Exception with the same message.
                throw new Exception(ex.Message);
            }
            return Value;
        }
        /// <summary>
        /// Creates the column image.
        /// </summary>
        /// <param name="vbImage">The vb image.</param>
        /// <returns></returns>
        private string CreateColumnImage(byte[] vbImage)
        {
            string sImage = string.Empty;
            MemoryStream ms = new MemoryStream(vbImage);
            // GetTempFileName creates an empty file, which is deleted at once. A fixed suffix
            // ending in .gif is then appended, and the image bytes are written under that new
            // name.
            string sNameFileTemporal = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(sNameFileTemporal);
            sNameFileTemporal = string.Format("{0}.ZendarexImageVAle.gif", sNameFileTemporal);

            StreamWriter sw = new StreamWriter(sNameFileTemporal, false);
            ms.WriteTo(sw.BaseStream);
            sw.Close();
            // The file stays on disk after return, because nothing in this class deletes it.
            return sNameFileTemporal;
        }
        /// <summary>
        /// Gets the value from resource.
        /// </summary>
        /// <param name="sresourceName">Name of the sresource.</param>
        /// <returns></returns>
        private string GetValueFromResource(string sresourceName)
        {
            string Value = string.Empty;
            // For example, prefix "PartSupplierInfoEnum_" and placeholder "Name" look up the
            // resource "PartSupplierInfoEnum_Name" in the current UI culture.
            string resourceName = sPref + sresourceName;
            CultureInfo cu = System.Threading.Thread.CurrentThread.CurrentUICulture;
            Value = rm.GetString(resourceName, cu);

            // A name absent from the resources comes back null from GetString and is turned into
            // an empty string here.
            if (Value == null)
            {
                Value = string.Empty;
            }
            return Value;
        }
        /// <summary>
        /// Styles the specified vi row value.
        /// </summary>
        /// <param name="viRowValue">The vi row value.</param>
        /// <param name="viRowAlign">The vi row align.</param>
        /// <param name="viTextSize">Size of the vi text.</param>
        /// <param name="viTextStyle">The vi text style.</param>
        /// <param name="vsPref">The vs pref.</param>
        /// <param name="viRow">The vi row.</param>
        /// <param name="viColumn">The vi column.</param>
        /// <returns></returns>
        private string Style(RowValueTypeEnum viRowValue, RowAlignEnum viRowAlign, RowTextSizeEnum viTextSize, RowTextStyleEnum viTextStyle, string vsPref, int viRow, int viColumn)
        {
            string bStyle = string.Empty;
            // Only text cells get a rule. Its selector matches the class written in CreateColumn,
            // the font size in points is the numeric value of the RowTextSizeEnum member, and the
            // family is always Tahoma.
            if (viRowValue == RowValueTypeEnum.Text)
            {
                bStyle = "\r\n" + "." + vsPref + viRow.ToString() + "_" + viColumn.ToString() + "\r\n {\r\n";
                bStyle += " font-family:Tahoma;\r\n" + " font-size:" + ((int)viTextSize).ToString() + "pt;\r\n";
                bStyle += FontStyle(viTextStyle) + "\r\n}\r\n";
            }

            return bStyle;
        }
        /// <summary>
        /// Aligns the specified vi align.
        /// </summary>
        /// <param name="viAlign">The vi align.</param>
        /// <returns></returns>
        private string Align(int viAlign)
        {
            // Returns the lowercased enum member name, for example "centered" for Centered, and
            // the lowercased Left name for any other number.
            string bAlign = string.Empty;

            switch (viAlign)
            {
                case ((int)RowAlignEnum.Centered):
                    bAlign += RowAlignEnum.Centered.ToString().ToLower();
                    break;
                case ((int)RowAlignEnum.Left):
                    bAlign += RowAlignEnum.Left.ToString().ToLower();
                    break;
                case ((int)RowAlignEnum.Right):
                    bAlign += RowAlignEnum.Right.ToString().ToLower();
                    break;
                default:
                    bAlign += RowAlignEnum.Left.ToString().ToLower();
                    break;
            }
            return bAlign;
        }
        /// <summary>
        /// Fonts the style.
        /// </summary>
        /// <param name="viTextStyle">The vi text style.</param>
        /// <returns></returns>
        private string FontStyle(RowTextStyleEnum viTextStyle)
        {
            string bStyle = string.Empty;
            // A style not listed here adds nothing, so the rule then carries only the font family
            // and size.
            switch (viTextStyle)
            {
                case (RowTextStyleEnum.Italic):
                    bStyle += " font-weight:normal; font-style:italic;";
                    break;
                case RowTextStyleEnum.Bold:
                    bStyle += " font-weight:bold;";
                    break;
                case (RowTextStyleEnum.Regular):
                    bStyle += " font-weight:normal;";
                    break;
                case (RowTextStyleEnum.ItalicBold):
                    bStyle += " font-weight:bold; font-style:italic;";
                    break;
            }

            return bStyle;
        }
        #endregion
    }
}
