using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class to represent Labor Additional Information in segment 510_02
    /// </summary>
    public class KRecord510_02LabourAdditional
    {
        /// <summary>
        /// description of the method
        /// </summary>
        public String descriptionText;

        /// <summary>
        /// triggering repair method
        /// </summary>
        public String triggeringRepair;

        /// <summary>
        /// Additional text of the method
        /// </summary>
        public String[] additionalText = new String[2];

        /// <summary>
        /// Full additional text of the method combined from additionalText
        /// </summary>
        public String fullLongTextString = String.Empty;

        /// <summary>
        /// gets all the Additional labor records of segment 510_02
        /// </summary>
        /// <param name="output90String">90 string to get the additional labor records from</param>
        /// <returns></returns>
        public List<KRecord510_02LabourAdditional> getK510_02Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord510_02LabourAdditional> recordList = new List<KRecord510_02LabourAdditional>(0);

            string keyWord = "(K)( )( )( )( )(.)(0)(1)(5)(1)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            ConfigManager.TryGet<Int32>("NumberOfPriceDecimalPlaces", out decimalPlacesInOutput);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {

                if (!String.IsNullOrEmpty(output90String))
                {
                    String s510LabourAdditionalLineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord510_02LabourAdditional k510LabourAdditionalObj = new KRecord510_02LabourAdditional();

                    kBlockType = s510LabourAdditionalLineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s510LabourAdditionalLineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K510
                    if (kBlockType.Equals("510") && recordTypeVersion.Equals("2"))
                    {
                        k510LabourAdditionalObj.descriptionText = FormatHelper.FixEncoding(s510LabourAdditionalLineJustKeywordFound.Substring(18, 2));
                        k510LabourAdditionalObj.additionalText[0] = ReadAdditionalText(s510LabourAdditionalLineJustKeywordFound.Substring(25, 40));
                        k510LabourAdditionalObj.additionalText[1] = ReadAdditionalText(s510LabourAdditionalLineJustKeywordFound.Substring(65, 40));
                        k510LabourAdditionalObj.triggeringRepair = s510LabourAdditionalLineJustKeywordFound.Substring(109, 2);

                        k510LabourAdditionalObj.fullLongTextString = string.Empty;
                        // combine all additional texts in to one who ever may need to process the string continuous
                        if (k510LabourAdditionalObj.additionalText != null && k510LabourAdditionalObj.additionalText.Length != 0)
                        {
                            foreach (var addText in k510LabourAdditionalObj.additionalText)
                            {
                                // only concatenate if addText is not blank to avoid space added by blank text
                                if (!String.IsNullOrEmpty(addText.Trim()))
                                {
                                    k510LabourAdditionalObj.fullLongTextString += addText;
                                }
                            }
                        }

                        recordList.Add(k510LabourAdditionalObj);

                    }//end of if

                }//end of if
            }//end of foreach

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
            string strNumber = number.Substring(0, number.Length - 1);

            //checking if the number is empty
            if (String.IsNullOrEmpty(number.Trim()))
                return decimal.Zero;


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
        /// Metho to take out additional text
        /// </summary>
        /// <param name="subData"></param>
        /// <returns></returns>
        private string ReadAdditionalText(String subData)
        {
            return subData.Substring(0, 40).Trim();
        }
    }
}
