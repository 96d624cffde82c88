using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common.Configuration;
using System.Text.RegularExpressions;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class Representing Labour calculation in segment 240
    /// </summary>
    public class KRecord240_00LabourRecords
    {
        /// <summary>
        /// Labor rate
        /// </summary>
        public Decimal LabourRate;

        /// <summary>
        /// workunits
        /// </summary>
        public Double WorkUnits;

        /// <summary>
        /// Labor hours
        /// </summary>
        public Decimal Hours;

        /// <summary>
        /// labor amount
        /// </summary>
        public Currency Amount;

        LabourOutput[] labourOutput = new LabourOutput[3];

        /// <summary>
        /// Total labour amount
        /// </summary>
        Currency totalLabourAmount = (Currency)0d;

        internal LabourOutput[] LabourOutputBlock
        {
            get { return labourOutput; }
            set { labourOutput = value; }
        }
        /// <summary>
        /// Total Labour amount
        /// </summary>
        public Currency TotalLabourAmount
        {
            get { return totalLabourAmount; }
            set { totalLabourAmount = value; }
        }

        /// <summary>
        /// gets all the labor records in the 240_00 segment
        /// </summary>
        /// <param name="output90String">90 string to get the labor records from</param>
        /// <returns></returns>
        public List<KRecord240_00LabourRecords> getK240_00LabourRecords(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord240_00LabourRecords> recordList = new List<KRecord240_00LabourRecords>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(2)(4)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            decimalPlacesInOutput = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", 2);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {
                if (!String.IsNullOrEmpty(output90String))
                {
                    String s240_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord240_00LabourRecords k240LabourRecordObj = new KRecord240_00LabourRecords();

                    kBlockType = s240_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s240_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K240
                    if (kBlockType.Equals("240") && recordTypeVersion.Equals("0"))
                    {
                        //first block of labor output
                        k240LabourRecordObj.LabourOutputBlock[0] = ReadLabourCalculation(s240_00LineJustKeywordFound.Substring(22, 32), decimalPlacesInOutput);
                        //second block of labor output
                        k240LabourRecordObj.LabourOutputBlock[1] = ReadLabourCalculation(s240_00LineJustKeywordFound.Substring(54, 32), decimalPlacesInOutput);
                        //third block of labor output
                        k240LabourRecordObj.LabourOutputBlock[2] = ReadLabourCalculation(s240_00LineJustKeywordFound.Substring(86, 32), decimalPlacesInOutput);

                        k240LabourRecordObj.TotalLabourAmount = (Currency)ParseSignedNumber(s240_00LineJustKeywordFound.Substring(118, 10), decimalPlacesInOutput);
                        recordList.Add(k240LabourRecordObj);
                        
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

        //private calculation to find the labor output segments based on the Guide records with the disclosure of labor calculation
        private static LabourOutput ReadLabourCalculation(string subData, int currencyDecmialPlaces)
        {
            decimal rate = ParseSignedNumber(subData.Substring(0, 8), currencyDecmialPlaces);
            Double units = (double)ParseUnsignedNumber(subData.Substring(8, 8), 1);
            decimal hours = ParseSignedNumber(subData.Substring(16, 6), 0);
            Currency amount = (Currency)ParseSignedNumber(subData.Substring(22, 10), currencyDecmialPlaces);

            return new LabourOutput(rate, units, hours, amount);
        }

        /// <summary>
        /// Creates positive number from string
        /// </summary>
        /// <param name="number">String to convert</param>
        /// <param name="decimals">Decimal places that shall be included in converted number</param>
        /// <returns>Positive number from string</returns>
        internal static decimal ParseUnsignedNumber(string number, int decimals)
        {
            //checking if the number is empty
            if (String.IsNullOrEmpty(number.Trim()))
                return decimal.Zero;

            decimal result = Decimal.Parse(number);
            if (decimals > 0)
                result = result / (decimal)Math.Pow(10, decimals);
            return result;
        }
    }

    #region Internal class LabourOutput

    internal class LabourOutput
    {
        /// <summary>
        /// labor rate
        /// </summary>
        public Decimal LabourRate;

        /// <summary>
        /// Work Units
        /// </summary>
        public Double WorkUnits;

        /// <summary>
        /// Labor hours
        /// </summary>
        public Decimal Hours;

        /// <summary>
        /// labor amount
        /// </summary>
        public Currency Amount;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabourOutput"/> class
        /// </summary>        
        public LabourOutput(decimal labourRate, double workUnits, decimal hours, Currency amount)
        {
            LabourRate = labourRate;
            WorkUnits = workUnits;
            Hours = hours;
            Amount = amount;
        }
    }
    #endregion
}
