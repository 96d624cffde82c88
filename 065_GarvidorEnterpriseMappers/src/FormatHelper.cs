/*
 * Normalizes text taken from fixed-width record fields. The static constructor builds two parallel
 * arrays and reads a configuration switch once. FixEncoding then swaps each entry of the first
 * array for the entry at the same index in the second, but only while that switch is on. PadInt
 * zero-pads integers.
 */
using System;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class FormatHelper
    {
        static string[] OrignList;
        static string[] FixedList;

        private static bool Enable90MapperFixEncoding { get; set; }

        static FormatHelper()
        {
            OrignList = new string[] { "á", "à", "â", "ã", "ª", "ä", "å", "é", "è", "ê", "ë", "í", "ì", "î", "ï", "ó", "ò", "ô", "õ", "º", "ö", "ú", "ù", "û", "ü", "Á", "À", "Â", "Ã", "Ä", "É", "È", "Ê", "Ë", "Í", "Ì", "Î", "Ï", "Ó", "Ò", "Ô", "Õ", "Ö", "Ú", "Ù", "Û", "Ü", "ç", "Ç", "ñ", "Ñ", "-", "'", "´", "<", ">", ",", "“", "”", "«", "»", "„", "½", "¼", "?" };
            // Must stay index-aligned with OrignList and be at least as long, or FixEncoding pairs
            // the wrong entries or indexes past the end.
            FixedList = new String[] { "á", "à", "â", "ã", "a", "ã", "a", "é", "è", "ê", "ë", "í", "ì", "î", "ï", "ó", "ò", "ô", "õ", "o", "ö", "ú", "ù", "û", "ü", "Á", "À", "Â", "Ã", "A", "É", "È", "Ê", "Ë", "Í", "Ì", "Î", "Ï", "Ó", "Ò", "Ô", "Õ", "Ö", "Ú", "Ù", "Û", "Ü", "ç", "Ç", "ñ", "Ñ", "-", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " " };
            try
            {
                var isEnabled = false;
                ConfigManager.TryGet<Boolean>("Enable90MapperFixEncoding", out isEnabled);
                Enable90MapperFixEncoding = isEnabled;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        internal static string PadInt(int value, int width)
        {

            String text = value.ToString();
            // For example, PadInt(42, 5) gives "00042"; text already wider than width is returned
            // unchanged.
            return text.PadLeft(width, '0');
        }

        internal static string FixEncoding(string source)
        {
            if (Enable90MapperFixEncoding)
                for (int i = 0; i < OrignList.Length; i++)
                {
                    // Replacements run in array order, each on the previous result, so a later
                    // entry can match text produced by an earlier one.
                    source = source.Replace(OrignList[i], FixedList[i]);
                }

            return source;
        }
    }
}
