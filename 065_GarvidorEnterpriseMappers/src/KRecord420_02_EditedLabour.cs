using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using System.Text.RegularExpressions;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// all the edited labor records
    /// </summary>
    public class KRecord420_02_EditedLabour
    {
        /// <summary>
        /// repair method
        /// </summary>
        public String repairMethod;

        /// <summary>
        /// guide number
        /// </summary>
        public String guideNumber;

        /// <summary>
        /// description of the labor
        /// </summary>
        public String partsDescription;

        /// <summary>
        /// Repair text of the labour
        /// </summary>
        public String repairText;

        /// <summary>
        /// labor price
        /// </summary>
        public Currency labourPrice;

        /// <summary>
        /// fixed labor flag
        /// </summary>
        public String fixedLabourFlag;

        /// <summary>
        /// labor classification
        /// </summary>
        public Int32 labourClassification;

        /// <summary>
        /// labor work units
        /// </summary>
        public decimal wuNet;

        /// <summary>
        /// work unit flag
        /// </summary>
        public String wuFlag;

        /// <summary>
        /// labor position number
        /// </summary>
        public String labourPositionNumber;

        /// <summary>
        /// labor classification flag
        /// </summary>
        public String labourClassificationFlag;

        /// <summary>
        /// Aggregate code
        /// </summary>
        public String aggregateCode;

        internal const string InvalidCharacters = @"áàâãªäéèêëíìîïóòôõºöúùûüÁÀÂÃÄÉÈÊËÍÌÎÏÓÒÔÕÖÚÙÛÜçÇñÑ-'´<>,“”«»„½¼?";
        internal const string ValidCharacters = @"aaaaaaeeeeiiiioooooouuuuAAAAAEEEEIIIIOOOOOUUUUcCnN              ";

        /// <summary>
        /// gets all the edited labor record in segment 420_02
        /// </summary>
        /// <param name="output90String">90 string to get the labor records from</param>
        /// <returns></returns>
        public List<KRecord420_02_EditedLabour> get420_02Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord420_02_EditedLabour> recordList = new List<KRecord420_02_EditedLabour>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            decimalPlacesInOutput = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", 2);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {

                if (!String.IsNullOrEmpty(output90String))
                {
                    String s420_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord420_02_EditedLabour k420EditedLabourObj = new KRecord420_02_EditedLabour();

                    kBlockType = s420_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s420_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K420
                    if (kBlockType.Equals("420") && recordTypeVersion.Equals("2"))
                    {
                        k420EditedLabourObj.repairMethod = s420_00LineJustKeywordFound.Substring(18, 3).Trim();
                        k420EditedLabourObj.guideNumber = s420_00LineJustKeywordFound.Substring(21, 4).Trim();
                        k420EditedLabourObj.partsDescription = FormatHelper.FixEncoding(s420_00LineJustKeywordFound.Substring(25, 20).Trim());
                        k420EditedLabourObj.partsDescription = String.IsNullOrEmpty(k420EditedLabourObj.partsDescription) ? string.Empty : k420EditedLabourObj.partsDescription;
                        k420EditedLabourObj.partsDescription = RemoveInvalidCharacters(k420EditedLabourObj.partsDescription);
                        k420EditedLabourObj.repairText = FormatHelper.FixEncoding(s420_00LineJustKeywordFound.Substring(45, 18).Trim());
                        k420EditedLabourObj.labourPrice = (Currency)ParseSignedNumber(s420_00LineJustKeywordFound.Substring(63, 10).TrimStart(), decimalPlacesInOutput);
                        k420EditedLabourObj.fixedLabourFlag = s420_00LineJustKeywordFound.Substring(73, 1).Trim();
                        k420EditedLabourObj.labourClassification = ParseInteger(s420_00LineJustKeywordFound.Substring(74, 1).Trim());
                        k420EditedLabourObj.wuNet = ParseSignedNumber(s420_00LineJustKeywordFound.Substring(75, 6).TrimStart(), decimalPlacesInOutput);
                        k420EditedLabourObj.wuFlag = s420_00LineJustKeywordFound.Substring(81, 1);
                        k420EditedLabourObj.labourPositionNumber = s420_00LineJustKeywordFound.Substring(82, 12);
                        k420EditedLabourObj.labourClassificationFlag = s420_00LineJustKeywordFound.Substring(126, 1);
                        k420EditedLabourObj.aggregateCode = s420_00LineJustKeywordFound.Substring(127, 1);

                        recordList.Add(k420EditedLabourObj);

                    }//end of if

                }//end of if
            }

            //returning list
            return recordList;
        }

        /// <summary>
        /// converts a string number with a trailing sign to a decimal, accounting for the implied decimal places
        /// </summary>
        /// <param name="number">the number to convert</param>
        /// <param name="decimals">decimal places to account for</param>
        /// <returns></returns>
        internal static decimal ParseSignedNumber(string number, int decimals)
        {
            //checking if the number is empty
            if (String.IsNullOrEmpty(number.Trim()))
                return decimal.Zero;

            string strNumber = number.Substring(0, number.Length - 1);

            // negative sign if any should be at last position
            string sign = number.Substring(number.Length - 1, 1);
            decimal result = Decimal.Parse(strNumber);

            if (decimals > 0)
                result = result / (decimal)Math.Pow(10, decimals);

            if (sign == "-")
                result = result * Decimal.MinusOne;

            return result;
        }

        /// <summary>
        /// converts to integer
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        internal static int ParseInteger(String number)
        {
            //checking if the number is empty
            if (!String.IsNullOrEmpty(number.Trim()))
            {
                return int.Parse(number);
            }

            return 0;
        }

        /// <summary>
        /// Receives the input text and remove invalid characters
        /// </summary>
        /// <param name="inputText">The input text to be processed</param>
        /// <returns>The processed text with no invalid characters</returns>
        internal string RemoveInvalidCharacters(string inputText)
        {
            string cleanedText = string.Empty;

            foreach (char inputChar in inputText)
            {
                int position = InvalidCharacters.IndexOf(inputChar);

                if (position > -1)
                    cleanedText += ValidCharacters.Substring(position, 1);
                else
                    cleanedText += RemoveInvalidSymbols(inputChar);
            }
            return cleanedText;
        }

        /// <summary>
        /// Receives the input char and Remove the symbols not covered by the InvalidCharacters and validCharacters list
        /// </summary>
        /// <param name="inputSymbol">The input char to be process</param>
        /// <returns>A string with no invalid symbols</returns>
        internal string RemoveInvalidSymbols(char inputSymbol)
        {
            string symbolText = string.Empty;
            try
            {

                switch (Convert.ToUInt32(inputSymbol))
                {
                    case 9569:
                        symbolText = "A";
                        break;
                    case 9555:
                        symbolText = "I";
                        break;
                    case 945:
                        symbolText = "O";
                        break;
                    case 920:
                        symbolText = "U";
                        break;
                    default:
                        symbolText = inputSymbol.ToString();
                        break;
                }
            }
            catch (FormatException)
            {
                symbolText = inputSymbol.ToString();
            }
            catch (Exception)
            {
                symbolText = inputSymbol.ToString();
            }
            return symbolText;
        }
    }
}
