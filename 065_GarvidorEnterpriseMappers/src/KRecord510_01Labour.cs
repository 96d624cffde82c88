using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class to represent Labor repair methods in segment 510
    /// </summary>
    public class KRecord510_01Labour
    {
        /// <summary>
        /// Composite code for the repair method
        /// </summary>
        public String compositeCode;

        /// <summary>
        /// Description of the method
        /// </summary>
        public String compositeDescription;

        /// <summary>
        /// Labor position number of the method
        /// </summary>
        public String labourPositionNumber;

        /// <summary>
        /// Labor price of the method
        /// </summary>
        public Currency labourPrice;

        /// <summary>
        /// Labor classification flag
        /// </summary>
        public String labourClassificationFlag;

        /// <summary>
        /// labor classification code
        /// </summary>
        public Int32 labourClassification;

        /// <summary>
        /// Flat rate work unit of the method
        /// </summary>
        public decimal numberWU;

        /// <summary>
        /// The methods triggered by this repair method
        /// </summary>
        public String triggerRepairMethod;

        /// <summary>
        /// amount indicator of the method
        /// </summary>
        public String AmtIndicator;

        /// <summary>
        /// gets all the repair methods in segment 510_01
        /// </summary>
        /// <param name="output90String">90 string to get the records from</param>
        /// <returns></returns>
        public List<KRecord510_01Labour> getK510_01Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord510_01Labour> recordList = new List<KRecord510_01Labour>(0);

            string keyWord = "(K)( )( )( )( )(.)(0)(1)(5)(1)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            decimalPlacesInOutput = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", 2);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {

                if (!String.IsNullOrEmpty(output90String))
                {
                    String s510_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord510_01Labour k510LabourObj = new KRecord510_01Labour();

                    kBlockType = s510_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s510_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K510
                    if (kBlockType.Equals("510") && recordTypeVersion.Equals("1"))
                    {
                        k510LabourObj.compositeCode = s510_00LineJustKeywordFound.Substring(18, 2);
                        k510LabourObj.compositeDescription = FormatHelper.FixEncoding(s510_00LineJustKeywordFound.Substring(25, 40));
                        k510LabourObj.labourPositionNumber = s510_00LineJustKeywordFound.Substring(65, 12);
                        k510LabourObj.labourPrice = (Currency)ParseSignedNumber(s510_00LineJustKeywordFound.Substring(77, 10), decimalPlacesInOutput);
                        k510LabourObj.labourClassificationFlag = s510_00LineJustKeywordFound.Substring(87, 1);
                        k510LabourObj.labourClassification = ParseInteger(s510_00LineJustKeywordFound.Substring(88, 1));
                        k510LabourObj.numberWU = ParseSignedNumber(s510_00LineJustKeywordFound.Substring(89, 6), 1);
                        k510LabourObj.triggerRepairMethod = s510_00LineJustKeywordFound.Substring(109, 2);
                        k510LabourObj.AmtIndicator = s510_00LineJustKeywordFound.Substring(96, 1);

                        recordList.Add(k510LabourObj);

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
    }
}
