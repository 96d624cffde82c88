using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using System.Text.RegularExpressions;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class to represent original Epart numbers and amounts
    /// </summary>
    public class KRecord420_05_EPositionOriginalData
    {
        /// <summary>
        /// Guide number of the original part
        /// </summary>
        public String r420GuideNumber;

        /// <summary>
        /// part number of the original part
        /// </summary>
        public String r420PartNumberOriginal;

        /// <summary>
        /// Spart part amount of the original part
        /// </summary>
        public Currency r420PartPriceOriginal;

        /// <summary>
        /// gets all the original parts in segment 420_05
        /// </summary>
        /// <param name="output90String">90 string to get the original parts from</param>
        /// <returns></returns>
        public List<KRecord420_05_EPositionOriginalData> getK420_05Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord420_05_EPositionOriginalData> recordList = new List<KRecord420_05_EPositionOriginalData>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            decimalPlacesInOutput = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", 2);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {

                if (!String.IsNullOrEmpty(output90String))
                {
                    String s420_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord420_05_EPositionOriginalData k420EPositionOriginalDataObj = new KRecord420_05_EPositionOriginalData();

                    kBlockType = s420_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s420_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K420
                    if (kBlockType.Equals("420") && recordTypeVersion.Equals("5"))
                    {
                        k420EPositionOriginalDataObj.r420GuideNumber = s420_00LineJustKeywordFound.Substring(21, 4).Trim();
                        k420EPositionOriginalDataObj.r420PartNumberOriginal = s420_00LineJustKeywordFound.Substring(25, 18);
                        k420EPositionOriginalDataObj.r420PartPriceOriginal = (Currency)ParseSignedNumber(s420_00LineJustKeywordFound.Substring(43, 10), decimalPlacesInOutput);

                        recordList.Add(k420EPositionOriginalDataObj);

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
    }
}
