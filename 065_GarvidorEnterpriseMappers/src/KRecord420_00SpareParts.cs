using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// class to represent Spare Parts calculations in segment 420
    /// </summary>
    public class KRecord420_00SpareParts
    {
        /// <summary>
        /// galude number of the spare part
        /// </summary>
        public String r420GuideNumber;

        /// <summary>
        /// part Number of the spare part
        /// </summary>
        public String r420PartNumber;

        /// <summary>
        /// description of the spare part
        /// </summary>
        public String r420Description;

        /// <summary>
        /// price indicator of the spare part
        /// </summary>
        public String r420Indicator;

        /// <summary>
        /// spare part amount
        /// </summary>
        public Currency r420PartPrice;

        /// <summary>
        /// spare part quantity
        /// </summary>
        public Currency r420NeededQuantity;

        /// <summary>
        /// gets all the spare parts in segment 420_00
        /// </summary>
        /// <param name="output90String">90 String to get the spare parts from</param>
        /// <returns></returns>
        public List<KRecord420_00SpareParts> getK420_00Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord420_00SpareParts> recordList = new List<KRecord420_00SpareParts>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            decimalPlacesInOutput = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", 2);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {

                if (!String.IsNullOrEmpty(output90String))
                {
                    String s420_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord420_00SpareParts k420SpareParstObj = new KRecord420_00SpareParts();

                    kBlockType = s420_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s420_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K420
                    if (kBlockType.Equals("420") && recordTypeVersion.Equals("1"))
                    {
                        k420SpareParstObj.r420GuideNumber = s420_00LineJustKeywordFound.Substring(21, 4).Trim();
                        k420SpareParstObj.r420PartNumber = s420_00LineJustKeywordFound.Substring(45, 18).Trim();
                        k420SpareParstObj.r420Description = FormatHelper.FixEncoding(s420_00LineJustKeywordFound.Substring(25, 20).Trim());
                        k420SpareParstObj.r420PartPrice = (Currency)ParseSignedNumber(s420_00LineJustKeywordFound.Substring(63, 10).TrimStart(), decimalPlacesInOutput);
                        k420SpareParstObj.r420NeededQuantity = (Currency)ParseSignedNumber(s420_00LineJustKeywordFound.Substring(115, 6).TrimStart(), decimalPlacesInOutput);

                        recordList.Add(k420SpareParstObj);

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
