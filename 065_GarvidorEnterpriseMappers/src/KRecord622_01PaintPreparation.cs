/*
 * Finds each fixed-width line in a text dump that starts with the marker matched below, and
 * returns one object per line whose character at offset 15 is "1". Each object holds the 40
 * characters from offset 25, after an encoding pass.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    public class KRecord622_01PaintPreparation
    {
        public string descriptionText;

        public KRecord622_01PaintPreparation()
        {

        }

        public List<KRecord622_01PaintPreparation> getK622_01Records(String output90String)
        {
            int NumberOfPriceDecimalPlaces = 2;
            string recordNo = string.Empty;
            string paintAddComment = string.Empty;
            List<KRecord622_01PaintPreparation> recordLst = new List<KRecord622_01PaintPreparation>(0);
            string regexStr = "(K)( )( )( )( )(2)(0)(1)(6)(2)(2).*?(0)";//for recordno 622 , commentno 1 starting from position 9 to 17
            string inputStr = output90String;
            ConfigManager.TryGet("NumberOfPriceDecimalPlaces", out NumberOfPriceDecimalPlaces);

            MatchCollection matchCollection = Regex.Matches(inputStr, regexStr);

            foreach (Match match in matchCollection)
            {
                if (!string.IsNullOrEmpty(output90String))
                {
                    // The line is the 128 characters from the match start, padded with spaces near
                    // the end. For example, a match at 1000 in a 1050-character input gives 50
                    // characters plus 78 spaces, so the fixed offsets below never run past the
                    // end.
                    String textLine = output90String.Substring(match.Index, Math.Min(128, output90String.Length - match.Index)).PadRight(128);
                    KRecord622_01PaintPreparation kRecord622_01Obj = new KRecord622_01PaintPreparation();

                    // Offsets 8 to 10 lie inside the matched prefix, so this reads "622" on every
                    // match; offset 15 is what selects the record.
                    recordNo = textLine.Substring(8, 3).Trim();
                    paintAddComment = textLine.Substring(15, 1).Trim();
                    if (recordNo.Equals("622") && paintAddComment.Equals("1"))
                    {
                        // The 40 characters keep any trailing padding, as no trim is applied.
                        string desc = textLine.Substring(25, 40);
                        kRecord622_01Obj.descriptionText = (!string.IsNullOrEmpty(desc)) ? desc : "";
                        kRecord622_01Obj.descriptionText = FormatHelper.FixEncoding(kRecord622_01Obj.descriptionText);
                        recordLst.Add(kRecord622_01Obj);
                    }
                }
            }
            return recordLst;
        }
    }
}
