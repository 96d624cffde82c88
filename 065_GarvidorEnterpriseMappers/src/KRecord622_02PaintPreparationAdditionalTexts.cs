/*
 * Finds fixed-width lines in a text dump by the marker matched below. For each line whose
 * character at offset 15 is "2", it returns an object that joins the line's two 40-character text
 * fields. Lines are cut from the match start and padded to 128 characters, so every read stays in
 * range.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    public class KRecord622_02PaintPreparationAdditionalTexts
    {
        public string additionalText;

        public KRecord622_02PaintPreparationAdditionalTexts()
        {
        }

        public List<KRecord622_02PaintPreparationAdditionalTexts> getK622_02Records(String output90String)
        {
            int NumberOfPriceDecimalPlaces = 2;
            string recordNo = string.Empty;
            string paintAddComment = string.Empty;
            List<KRecord622_02PaintPreparationAdditionalTexts> recordLst = new List<KRecord622_02PaintPreparationAdditionalTexts>(0);
            // A match begins with "K", four spaces, then the digits shown. The lazy tail ends at
            // the first "0", though only the match start is used.
            string regexStr = "(K)( )( )( )( )(3)(0)(1)(6)(2)(2).*?(0)";//for recordno 622 , commentno 2 starting from position 9 to 17
            string inputStr = output90String;
            ConfigManager.TryGet("NumberOfPriceDecimalPlaces", out NumberOfPriceDecimalPlaces);

            MatchCollection matchCollection = Regex.Matches(inputStr, regexStr);

            foreach (Match match in matchCollection)
            {
                if (!string.IsNullOrEmpty(output90String))
                {
                    String textLine = output90String.Substring(match.Index, Math.Min(128, output90String.Length - match.Index)).PadRight(128);
                    KRecord622_02PaintPreparationAdditionalTexts kRecord622_02Obj = new KRecord622_02PaintPreparationAdditionalTexts();

                    recordNo = textLine.Substring(8, 3).Trim();
                    paintAddComment = textLine.Substring(15, 1).Trim();
                    if (recordNo.Equals("622") && paintAddComment.Equals("2"))
                    {
                        string desc1 = textLine.Substring(25, 40);
                        string desc2 = textLine.Substring(65, 40);
                        // Both fields are kept untrimmed and joined by one space, so the result is
                        // always 40 + 1 + 40 = 81 characters. For example, "A" padded to 40
                        // characters, then a space, then 40 spaces.
                        kRecord622_02Obj.additionalText = ((!string.IsNullOrEmpty(desc1)) ? desc1 : "") + " " + ((!string.IsNullOrEmpty(desc2)) ? desc2 : "");
                        recordLst.Add(kRecord622_02Obj);
                    }
                }
            }
            return recordLst;
        }
    }
}
