using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Class to represent error data in subordinated segment 99
    /// </summary>
    public class KRecord100_99ErrorRecord
    {
        /// <summary>
        /// data element from terminal name of 90
        /// </summary>
        public String terminalName;

        /// <summary>
        /// data element from calculation number
        /// </summary>
        public String calculationNumber;

        /// <summary>
        /// data element from system date
        /// </summary>
        public String systemDate;

        /// <summary>
        /// data element from manufacturer code
        /// </summary>
        public String manufacturerCode;

        /// <summary>
        /// data element from model code
        /// </summary>
        public String modelCode;

        /// <summary>
        /// data element from error code
        /// </summary>
        public String errorCode;

        /// <summary>
        /// data element from error text
        /// </summary>
        public String errorText;

        /// <summary>
        /// data element from product master version
        /// </summary>
        public String prodMasterVersion;

        /// <summary>
        /// data element from release Id
        /// </summary>
        public String releaseId;

        /// <summary>
        /// gets all the the error records from K100_99 block
        /// </summary>
        /// <param name="output90String"> 90 string to get the error records from </param>
        /// <returns></returns>
        public List<KRecord100_99ErrorRecord> getK100_99Records(string output90String)
        {
            String kBlockType = String.Empty;
            String record100VersionNumber = String.Empty;
            List<KRecord100_99ErrorRecord> recordList = new List<KRecord100_99ErrorRecord>(0);

            string keyWord = "(K)( )( )( )( )(2)(0)(1)(1)(0)(0).*?(9)";
            String dataString = output90String;
            foreach (Match match in Regex.Matches(dataString, keyWord))
            {

                if (!String.IsNullOrEmpty(output90String))
                {
                    String s100_99LineJustKeywordFound = output90String.Substring(match.Index, 128); ;
                    KRecord100_99ErrorRecord k100Record99ErrorRecordObj = new KRecord100_99ErrorRecord();

                    kBlockType = s100_99LineJustKeywordFound.Substring(8, 3).Trim();
                    record100VersionNumber = s100_99LineJustKeywordFound.Substring(15, 1).Trim();

                    //checking that the block is infact K100_99
                    if (kBlockType.Equals("100") && record100VersionNumber.Equals("9"))
                    {
                        k100Record99ErrorRecordObj.terminalName = s100_99LineJustKeywordFound.Substring(18, 8).Trim();
                        k100Record99ErrorRecordObj.calculationNumber = s100_99LineJustKeywordFound.Substring(26, 10).Trim();
                        k100Record99ErrorRecordObj.systemDate = s100_99LineJustKeywordFound.Substring(36, 8).Trim();
                        k100Record99ErrorRecordObj.manufacturerCode = s100_99LineJustKeywordFound.Substring(44, 2).Trim();
                        k100Record99ErrorRecordObj.modelCode = s100_99LineJustKeywordFound.Substring(46, 2).Trim();
                        k100Record99ErrorRecordObj.errorCode = s100_99LineJustKeywordFound.Substring(50, 4).Trim();
                        k100Record99ErrorRecordObj.errorText = s100_99LineJustKeywordFound.Substring(54, 70);
                        k100Record99ErrorRecordObj.prodMasterVersion = s100_99LineJustKeywordFound.Substring(124, 1);
                        k100Record99ErrorRecordObj.releaseId = s100_99LineJustKeywordFound.Substring(125, 3);

                        recordList.Add(k100Record99ErrorRecordObj);

                    }//end of if

                }//end of if
            }

            //returning list
            return recordList;
        }

    }
}
