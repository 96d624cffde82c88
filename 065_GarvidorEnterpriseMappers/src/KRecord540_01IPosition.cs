using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class to represent Initial Positions in segment 540
    /// </summary>
    public class KRecord540_01IPosition
    {
        /// <summary>
        /// repair method of the positions
        /// </summary>
        public String repairMethod;

        /// <summary>
        /// Guide number of the positions
        /// </summary>
        public String guideNumber;

        /// <summary>
        /// parts description of the positions
        /// </summary>
        public String partsDescription;

        /// <summary>
        /// repair text of the positions
        /// </summary>
        public String repairText;

        /// <summary>
        /// labor price
        /// </summary>
        public Currency labourPrice;

        /// <summary>
        /// fixed labor flag of the positions
        /// </summary>
        public String fixedLabourFlag;

        /// <summary>
        /// labor classification code
        /// </summary>
        public Int32 labourClassification;

        /// <summary>
        /// labor flat rate work unit
        /// </summary>
        public decimal wuNet;

        /// <summary>
        /// work unit flag
        /// </summary>
        public String wuFlag;

        /// <summary>
        /// repair method internal flag
        /// </summary>
        public String repairMethodInternal;

        /// <summary>
        /// NSP identification
        /// </summary>
        public String identificationNSP;

        /// <summary>
        /// labor classification flag
        /// </summary>
        public String labourClassificationFlag;

        /// <summary>
        /// gets all the initial position records in segment 540_01
        /// </summary>
        /// <param name="output90String">90 string to get the records from</param>
        /// <returns></returns>
        public List<KRecord540_01IPosition> getK540_01Records(string output90String)
        {
            Int32 decimalPlacesInOutput = 2; //calculation results should return a number having this amount of decimal places unless its over ridden
            String kBlockType = String.Empty;
            String recordTypeVersion = String.Empty;
            List<KRecord540_01IPosition> recordList = new List<KRecord540_01IPosition>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(5)(4)(0).*?(0)";
            String dataString = output90String;

            // to get the number of decimal places that calculation results should return
            ConfigManager.TryGet<Int32>("NumberOfPriceDecimalPlaces", out decimalPlacesInOutput);

            foreach (Match match in Regex.Matches(dataString, keyWord))
            {
                if (!String.IsNullOrEmpty(output90String))
                {
                    String s540_00LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord540_01IPosition k540IPositionObj = new KRecord540_01IPosition();

                    kBlockType = s540_00LineJustKeywordFound.Substring(8, 3).Trim();
                    recordTypeVersion = s540_00LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K540
                    if (kBlockType.Equals("540") && recordTypeVersion.Equals("1"))
                    {
                        k540IPositionObj.guideNumber = s540_00LineJustKeywordFound.Substring(21, 4);
                        k540IPositionObj.repairMethod = s540_00LineJustKeywordFound.Substring(18, 3);
                        k540IPositionObj.partsDescription = FormatHelper.FixEncoding(s540_00LineJustKeywordFound.Substring(25, 20));
                        k540IPositionObj.repairText = s540_00LineJustKeywordFound.Substring(45, 18);


                        recordList.Add(k540IPositionObj);

                    }//end of if

                }//end of if
            }//end of foreach

            //returning list
            return recordList;
        }
    }
}
