using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class to represent Total Amounts in segment 200
    /// </summary>
    public class KRecord200_00TotalAmounts
    {
        /// <summary>
        /// total spare parts amounts
        /// </summary>
        public Currency totalAmountSpareParts;

        /// <summary>
        /// total additional costs amounts
        /// </summary>
        public Currency totalAmountAdditionalCosts;

        /// <summary>
        /// total labor amounts
        /// </summary>
        public Currency totalAmountLabor;

        /// <summary>
        /// total paint amounts
        /// </summary>
        public Currency totalAmountPaint;

        /// <summary>
        /// repair costs without VAT amounts
        /// </summary>
        public Currency repairCostsWithoutVAT;

        /// <summary>
        /// total VAT repair costs amounts
        /// </summary>
        public Currency vatRepairCosts;

        /// <summary>
        /// repair costs with VAT amounts
        /// </summary>
        public Currency repairCostsIncludingVAT;

        /// <summary>
        /// total New for Old deductions amounts
        /// </summary>
        public Currency totalAmountNewForOldDeduction;
                
        /// <summary>
        /// total repair amounts without VAT amounts
        /// </summary>
        public Currency totalAmountWithoutVAT;

        /// <summary>
        /// Total VAT costs amounts
        /// </summary>
        public Currency vatTotalAmount;

        /// <summary>
        /// total amounts with VAT amounts
        /// </summary>
        public Currency totalAmountIncludingVAT;

        /// <summary>
        /// gets all the total amounts records in 200_00 block
        /// </summary>
        /// <param name="output90String">90 string to get the total amounts record from</param>
        /// <returns></returns>
        public List<KRecord200_00TotalAmounts> getK200_00Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord200_00TotalAmounts> recordList = new List<KRecord200_00TotalAmounts>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(2)(0)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            decimalPlacesInOutput = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", 2);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {

                if (!String.IsNullOrEmpty(output90String))
                {
                    String s200_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord200_00TotalAmounts k200TotalAmountObj = new KRecord200_00TotalAmounts();

                    kBlockType = s200_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s200_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K200
                    if (kBlockType.Equals("200") && recordTypeVersion.Equals("0"))
                    {
                        k200TotalAmountObj.totalAmountSpareParts = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(18, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.totalAmountAdditionalCosts = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(28, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.totalAmountLabor = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(38, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.totalAmountPaint = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(48, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.repairCostsWithoutVAT = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(58, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.vatRepairCosts = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(68, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.repairCostsIncludingVAT = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(78, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.totalAmountNewForOldDeduction = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(88, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.totalAmountWithoutVAT = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(98, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.vatTotalAmount = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(108, 10), decimalPlacesInOutput);
                        k200TotalAmountObj.totalAmountIncludingVAT = (Currency)ParseSignedNumber(s200_00LineJustKeywordFound.Substring(118, 10), decimalPlacesInOutput);

                        recordList.Add(k200TotalAmountObj);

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
    }
}
