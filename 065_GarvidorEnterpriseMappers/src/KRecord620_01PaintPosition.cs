using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class to represent paint Positions in segment 620
    /// </summary>
    public class KRecord620_01PaintPosition
    {
        /// <summary>
        /// repair Method of the position
        /// </summary>
        public String repairMethod;

        /// <summary>
        /// guide number of the position
        /// </summary>
        public String guideNumber;

        /// <summary>
        /// paint part description of the position
        /// </summary>
        public String paintDescription01;

        /// <summary>
        /// paint part description of the position
        /// </summary>
        public String paintDescription02;

        /// <summary>
        /// labor position number of the position
        /// </summary>
        public String labourPositionNumber;

        /// <summary>
        /// labor price of the position
        /// </summary>
        public Currency labourPrice;

        /// <summary>
        /// flat rate indicator of the position
        /// </summary>
        public String fixedLabourFlag;

        /// <summary>
        /// labor classification code of the position
        /// </summary>
        public Int32 paintLabourClassification;

        /// <summary>
        /// flat rate work unit
        /// </summary>
        public decimal numberWU;

        /// <summary>
        /// work unit flag
        /// </summary>
        public String wuFlag;

        /// <summary>
        /// NFO deduction percentage
        /// </summary>
        public decimal nfoPercentageDeduction;

        /// <summary>
        /// NFO deduction amount
        /// </summary>
        public Currency nfoAmount;

        /// <summary>
        /// paint materials units
        /// </summary>
        public decimal materialUnits;

        /// <summary>
        /// adjacent parts deduction amount
        /// </summary>
        public Currency amountAdjacentPartsDeduction;

        /// <summary>
        /// group number of the position
        /// </summary>
        public Int32 groupNumber;

        /// <summary>
        /// Getting Paint position records in segment 620_01
        /// </summary>
        /// <param name="output90String"> 90 string to get the records from</param>
        /// <returns></returns>
        public List<KRecord620_01PaintPosition> getK620_01Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord620_01PaintPosition> recordList = new List<KRecord620_01PaintPosition>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(6)(2)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            decimalPlacesInOutput = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", 2);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {
                if (!String.IsNullOrEmpty(output90String))
                {
                    String s620_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord620_01PaintPosition k620PaintPositionObj = new KRecord620_01PaintPosition();

                    kBlockType = s620_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s620_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K620
                    if (kBlockType.Equals("620") && recordTypeVersion.Equals("1"))
                    {
                        k620PaintPositionObj.repairMethod = s620_00LineJustKeywordFound.Substring(18, 3);
                        k620PaintPositionObj.guideNumber = s620_00LineJustKeywordFound.Substring(21, 4);
                        k620PaintPositionObj.paintDescription01 = FormatHelper.FixEncoding(s620_00LineJustKeywordFound.Substring(25, 20));
                        k620PaintPositionObj.paintDescription02 = FormatHelper.FixEncoding(s620_00LineJustKeywordFound.Substring(45, 20));
                        k620PaintPositionObj.labourPositionNumber = s620_00LineJustKeywordFound.Substring(65, 12);
                        k620PaintPositionObj.labourPrice = (Currency)ParseSignedNumber(s620_00LineJustKeywordFound.Substring(77, 10), decimalPlacesInOutput);
                        k620PaintPositionObj.fixedLabourFlag = s620_00LineJustKeywordFound.Substring(87, 1);
                        k620PaintPositionObj.numberWU = ParseSignedNumber(s620_00LineJustKeywordFound.Substring(89, 6), 1);
                        k620PaintPositionObj.wuFlag = s620_00LineJustKeywordFound.Substring(95, 1);
                        k620PaintPositionObj.amountAdjacentPartsDeduction = (Currency)ParseSignedNumber(s620_00LineJustKeywordFound.Substring(116, 10), decimalPlacesInOutput);


                        recordList.Add(k620PaintPositionObj);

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
    }
}
