/*
 * Validates 17-character vehicle identification numbers and decodes their parts through one static
 * class. Each public method takes the raw string and runs its own null and length checks. IsValid
 * and GetCheckSumValue first use a regex to reject disallowed characters, then compute a weighted
 * mod-11 check digit through CharValue, CalculateSum and CheckSumValue. Region and CountryOfOrigin
 * branch on the first character, and CountryOfOrigin passes an uppercased copy to a per-region
 * helper that also reads the second character. Manufacturer asks ManufacturerDecode first, then a
 * prefix dictionary built once on first use and shared by every later call. Year1 and Year2 map
 * the tenth character to an early-cycle year or to the year thirty later, and most unrecognised
 * input yields an empty string, a space or zero.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CommonTools
{
    /// <summary>
    /// Validates and decodes Vehicle Identification Numbers (VIN).
    /// Valid characters are any letters and numbers except for I, O, and Q.
    /// </summary>
    public static class VINCheck
    {
        #region Used Fields

        /// <summary>
        /// Zero-based index of the ninth character, where the check digit sits. _WEIGHTS holds a 0
        /// at this same index, so the stored digit never feeds into its own sum.
        /// </summary>
        private const int _CHECKDIGIT = 8;
        /// <summary>
        /// Every public method rejects strings of any other length before indexing. This keeps
        /// Substring(9, 1) and the 17-entry _WEIGHTS lookups in range.
        /// </summary>
        internal const int _REQUIRED_LENGTH = 17;

        #endregion

        #region Match pattern for valid VIN characters

        /// <summary>
        /// Regex pattern matches invalid VIN characters
        /// </summary>
        /// <remarks>Any characters and numbers except for I, O, and Q are valid</remarks>
        private static readonly Regex _validCharacters = new Regex("[^a-hj-npr-zA-HJ-NPR-Z0-9]");

        #endregion

        #region Multipliers used to calculate the check sum value

        /// <summary>
        /// Multiplier values by position used to calculate the check sum value
        /// </summary>
        /// <remarks>In the VIN, position 9 is the check sum value</remarks>
        private static readonly int[] _WEIGHTS = new int[] { 8, 7, 6, 5, 4, 3, 2, 10, 0, 9, 8, 7, 6, 5, 4, 3, 2 };

        #endregion

        #region Manufacturer Data

        /// <summary>
        /// A list of manufacturer short codes
        /// </summary>
        private static Dictionary<string, string> _manufacturerList;

        /// <summary>
        /// Guards the one-time build of the manufacturer list
        /// </summary>
        private static readonly object _manufacturerListLock = new object();

        #endregion


        #region Validation

        /// <summary>
        /// Test that a VIN is valid by comparing the entered check sum value to a calculated one.
        /// </summary>
        /// <param name="vin">The VIN to check</param>
        /// <returns>Whether or not the VIN is valid</returns>
        public static bool IsValid(string vin)
        {
            // Null and empty input fail here before any indexing, so the regex call below never
            // receives null.
            if (string.IsNullOrEmpty(vin)) return false;

            // The length test must come before the checksum, because CalculateSum indexes _WEIGHTS
            // by character position and would run past the array for a longer string.
            if (vin.Length != _REQUIRED_LENGTH) return false;

            //Test for expected characters
            if (_validCharacters.IsMatch(vin)) return false;

            // Reached only with exactly 17 allowed characters of either case. The character screen
            // matters because CharValue falls back to int.Parse, which throws for a letter such as
            // I, O or Q that has no case in its switch.
            char checkSum = CheckSumValue(vin);

            // Both sides are uppercase: CheckSumValue returns a digit or 'X', and the stored ninth
            // character is uppercased here, so a lowercase 'x' still matches. Example:
            // "11111111111111111" gives each weight times 1, summing to 89; 89 % 11 is 1, the
            // ninth character is '1', so it is valid.
            return checkSum == vin.ToUpper()[_CHECKDIGIT];
        }

        /// <summary>
        /// Calculate the check sum value
        /// </summary>
        /// <param name="vin">The VIN to check</param>
        /// <returns>The calculated check sum value</returns>
        public static char GetCheckSumValue(string vin)
        {
            // A space is the sentinel for input that cannot be checked, since a computed result is
            // always a digit or 'X'.
            if (string.IsNullOrEmpty(vin)) return ' ';

            if (vin.Length != _REQUIRED_LENGTH) return ' ';

            //Test for expected characters
            if (_validCharacters.IsMatch(vin)) return ' ';

            // Unlike IsValid, this ignores what is stored in the ninth position. It returns the
            // digit the string should carry there, whether or not that position currently matches.
            return CheckSumValue(vin);
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Get the numeric value for a character
        /// </summary>
        /// <param name="vChar">The character to verify</param>
        /// <returns>The numeric value</returns>
        private static int CharValue(char vChar)
        {
            // Letters map to 1 through 9 in three runs: A to H, J to R and S to Z. S starts at 2,
            // so S through Z give 2 through 9. Digits keep their own numeric value.
            int result = 0;

            // Only uppercase letters have cases. CheckSumValue uppercases the whole string before
            // CalculateSum calls this, so lowercase letters arrive already converted.
            switch (vChar)
            {
                //These cases all return a value of one
                case 'A':
                case 'J': result = 1; break;

                //These cases all return a value of two
                case 'B':
                case 'K':
                case 'S': result = 2; break;

                //These cases all return a value of three
                case 'C':
                case 'L':
                case 'T': result = 3; break;

                //These cases all return a value of four
                case 'D':
                case 'M':
                case 'U': result = 4; break;

                //These cases all return a value of five
                case 'E':
                case 'N':
                case 'V': result = 5; break;

                //These cases all return a value of six
                case 'F':
                case 'W': result = 6; break;

                //These cases all return a value of seven
                case 'G':
                // The second run has no cases for O or Q, so P takes 7 and R takes 9, and 6 and 8
                // come only from F/W and H/Y.
                case 'P':
                case 'X': result = 7; break;

                //These cases all return a value of eight
                case 'H':
                case 'Y': result = 8; break;

                //These cases all return a value of nine
                case 'R':
                case 'Z': result = 9; break;

                // Only digits should reach this branch: int.Parse turns '0' to '9' into 0 to 9,
                // and any other character would throw a FormatException. That is why every caller
                // screens the string with _validCharacters first.
                default: result = int.Parse(vChar.ToString()); break;
            }

            // For every character that gets this far the value lies between 0 and 9.
            return result;
        }

        /// <summary>
        /// Calculate the cumlative sum value by multiplying the
        /// character values against their weights and adding the values together
        /// </summary>
        /// <param name="vin">The VIN to use during calculation</param>
        /// <returns>The sumation value</returns>
        private static int CalculateSum(string vin)
        {
            // The total stays small: the weights add up to 89, so even nine in every weighted
            // position gives at most 801.
            int sum = 0;

            // The loop bound comes from the string, not the array, so staying inside _WEIGHTS
            // depends on callers having enforced exactly 17 characters.
            for (int i = 0; i <= (vin.Length - 1); i++)
            {
                // Position 8 is multiplied by weight 0, so the check-digit slot drops out. The
                // same sum results whether that slot holds the right digit, a wrong one, or 'X'.
                sum += CharValue(vin[i]) * _WEIGHTS[i];
            }

            // CheckSumValue reduces this total modulo 11 to get the check character.
            return sum;
        }

        /// <summary>
        /// Calculate the check sum value
        /// </summary>
        /// <param name="vin">The VIN to use during calculation</param>
        /// <returns>The check sum value</returns>
        private static char CheckSumValue(string vin)
        {
            // Uppercasing here is what lets lowercase input be summed, since CharValue only has
            // cases for uppercase letters. The remainder is always between 0 and 10.
            int rem = CalculateSum(vin.ToUpper()) % 11;
            // A remainder of 10 cannot be one digit, so it becomes 'X'; otherwise the first
            // character of the remainder's text is the digit itself. Example: a sum of 89 gives 1
            // and returns '1', while a sum of 98 gives 10 and returns 'X'.
            return rem == 10 ? 'X' : rem.ToString()[0];
        }

        #endregion

        #region Region of the World

        /// <summary>
        /// What portion of the world built this car?
        /// </summary>
        /// <param name="vin">The VIN to check</param>
        /// <returns>The Region</returns>
        public static string Region(string vin)
        {
            //Some basic error checking
            if (string.IsNullOrEmpty(vin)) return string.Empty;

            // Only null, empty and length are checked. Characters are not screened and the check
            // digit is not verified, so a string that fails IsValid can still get a region.
            if (vin.Length != _REQUIRED_LENGTH) return string.Empty;

            //Made all VIN's uppercase to make comparison easier
            string vUpper = vin.ToUpper();

            string result = string.Empty;
            // Only the first character is used. The ranges are tested as string comparisons: "1"
            // to "5" pass the North America test, and "J" to "R", which includes O and Q, pass the
            // Asia test.
            string wmi = vUpper.Substring(0, 1).ToUpper();

            //North America
            if (wmi.CompareTo("0") > 0 && wmi.CompareTo("6") < 0)
                result = "North America";
            else if (wmi == "6" || wmi == "7")
                result = "Oceanic";
            else if (wmi == "0" || wmi == "8" || wmi == "9")
                result = "South America";
            else if (wmi.CompareTo("A") >= 0 && wmi.CompareTo("H") <= 0)
                result = "Africa";
            else if (wmi.CompareTo("J") >= 0 && wmi.CompareTo("R") <= 0)
                result = "Asia";
            else if (wmi.CompareTo("S") >= 0 && wmi.CompareTo("Z") <= 0)
                result = "Europe";

            return result;
        }

        #endregion


        #region Manufacturer

        /// <summary>
        /// Determines the Make of the car or truck based on the 
        /// first three digits of the VIN (also known as the WMI)
        /// </summary>
        /// <param name="vin">The VIN to check</param>
        /// <returns>The Car Make</returns>
        public static string Manufacturer(string vin)
        {
            //Some basic error checking
            if (string.IsNullOrEmpty(vin)) return string.Empty;

            // As in Region, only length is enforced here; characters and the check digit are not
            // examined before the lookups.
            if (vin.Length != _REQUIRED_LENGTH) return string.Empty;

            // The dictionary is built on the first call and kept in the static field, so every
            // later call reuses the same instance.
            lock (_manufacturerListLock)
            {
                if (_manufacturerList == null) GenerateManufacturerList();
            }

            // Starts empty, so a VIN matched by none of the three lookups returns an empty string.
            string result = string.Empty;

            //Take the first three digits (the WMI) and compare it to the manufacturer list.
            string wmi = vin.Substring(0, 2).ToUpper();
            // wmi holds the first two characters and wmi2 the first three. The dictionary keys are
            // uppercase and compared case-sensitively, so both prefixes are uppercased first.
            string wmi2 = vin.Substring(0, 3).ToUpper();

            //Check old manufacturer codes/decode method
            string oldManufacturer = ManufacturerDecode.ManufacturerName(vin.ToUpper());
            
            // ManufacturerDecode's answer wins whenever it is non-null and non-empty; the
            // dictionary is consulted only otherwise.
            if (!string.IsNullOrEmpty(oldManufacturer))
            {
                result = oldManufacturer;
            }
            else if (_manufacturerList.ContainsKey(wmi2))
            {
                // The three-character key is tried before the two-character one, so the more
                // specific entry wins. Example: a VIN starting "1G1" returns "Chevrolet USA",
                // while "1GX" has no three-character key and falls back to "General Motors USA"
                // from "1G".
                result = _manufacturerList[wmi2];
            }
            else if (_manufacturerList.ContainsKey(wmi))
            {
                // Two-character keys act as catch-all prefixes for a maker whose three-character
                // codes are not all listed.
                result = _manufacturerList[wmi];
            }

            // result is never null here: it starts empty and is replaced only by a non-empty
            // string or a dictionary value, and every value added is a literal.
            return result.Trim();
        }

        #region Manufacturer List

        /// <summary>
        /// Generate the internal manufacturer list.
        /// </summary>
        private static void GenerateManufacturerList()
        {
            //Add all manufacturers that are currently in the databank          
            _manufacturerList = new Dictionary<string, string>();

            //Key example

            _manufacturerList.Add("WMI", "Manufacturer");

            //South Africa
            _manufacturerList.Add("AFA", "Ford South Africa");
            // Keys must be unique. Dictionary.Add throws an ArgumentException on a repeated key,
            // and that exception would escape from Manufacturer on its first call.
            _manufacturerList.Add("AAV", "Volkswagen South Africa");

            //Asia
            _manufacturerList.Add("JA3", "Mitsubishi");
            // "JA" and "JA3" coexist. Manufacturer tries three characters first, so "JA3" prefixes
            // resolve to Mitsubishi and every other "JA" prefix to Isuzu.
            _manufacturerList.Add("JA", "Isuzu");
            _manufacturerList.Add("JF", "Fuji Heavy Industries (Subaru)");
            _manufacturerList.Add("JH", "Honda");
            _manufacturerList.Add("JK", "Kawasaki (motorcycles)");
            _manufacturerList.Add("JM", "Mazda");
            _manufacturerList.Add("JN", "Nissan");
            _manufacturerList.Add("JS", "Suzuki");
            _manufacturerList.Add("JT", "Toyota");

            // No three-character key begins with "KL", so this two-character entry answers for
            // every VIN starting with those letters.
            _manufacturerList.Add("KL", "Daewoo General Motors South Korea");
            _manufacturerList.Add("KM8", "Hyundai");
            _manufacturerList.Add("KMH", "Hyundai");
            _manufacturerList.Add("KNA", "Kia");
            _manufacturerList.Add("KNB", "Kia");
            _manufacturerList.Add("KNC", "Kia");
            _manufacturerList.Add("KNM", "Renault Samsung");
            _manufacturerList.Add("L56", "Renault Samsung");
            _manufacturerList.Add("L5Y", "Merato Motorcycle Taizhou Zhongneng");
            _manufacturerList.Add("LDY", "Zhongtong Coach, China");
            _manufacturerList.Add("LKL", "Suzhou King Long, China");
            _manufacturerList.Add("LSY", "Brilliance Zhonghua");
            _manufacturerList.Add("LTV", "Toyota Tian Jin");
            _manufacturerList.Add("LVS", "Ford Chang An");
            _manufacturerList.Add("LVV", "Chery, China");
            _manufacturerList.Add("LZM", "MAN China");
            _manufacturerList.Add("LZE", "Isuzu Guangzhou, China");
            _manufacturerList.Add("LZG", "Shaanxi Automobile Group, China");
            _manufacturerList.Add("LZY", "Yutong Zhengzhou, China");

            _manufacturerList.Add("MA3", "Suzuki India");
            _manufacturerList.Add("MNB", "Ford Thailand");
            _manufacturerList.Add("MNT", "Nissan Thailand");
            _manufacturerList.Add("MMT", "Mitsubishi Thailand");
            _manufacturerList.Add("MM8", "Mazda Thailand");
            _manufacturerList.Add("MPA", "Isuzu Thailand");
            _manufacturerList.Add("MP1", "Isuzu Thailand");
            _manufacturerList.Add("MRH", "Honda Thailand");
            _manufacturerList.Add("MR0", "Toyota Thailand");

            _manufacturerList.Add("NLE", "Mercedes-Benz Turk Truck");
            _manufacturerList.Add("NM0", "Ford Turkey");
            _manufacturerList.Add("NM4", "Tofas Turk");
            _manufacturerList.Add("NMT", "Toyota Turkiye");

            _manufacturerList.Add("PE3", "Mazda Phillipines");

            //Europe
            _manufacturerList.Add("SAL", "Land Rover");
            _manufacturerList.Add("SAJ", "Jaguar");
            _manufacturerList.Add("SCC", "Lotus Cars");
            _manufacturerList.Add("SCE", "DeLorean Motor Cars N. Ireland (UK)");
            _manufacturerList.Add("SDB", "Peugeot UK");
            _manufacturerList.Add("SFD", "Alexander Dennis UK");
            _manufacturerList.Add("SHS", "Honda UK");
            _manufacturerList.Add("SJN", "Nissan UK");

            _manufacturerList.Add("TMB", "Škoda");
            _manufacturerList.Add("TMT", "Tatra");
            _manufacturerList.Add("TRA", "Ikarus Bus");
            _manufacturerList.Add("TRU", "Audi Hungary");
            _manufacturerList.Add("TSM", "Suzuki, (Hungary)");

            _manufacturerList.Add("UU1", "Renault Dacia, (Romania)");

            _manufacturerList.Add("VF1", "Renault");
            _manufacturerList.Add("VF3", "Peugeot");
            _manufacturerList.Add("VF6", "Renault (Trucks)");
            _manufacturerList.Add("VF7", "Citroën");
            _manufacturerList.Add("VF8", "Matra");

            _manufacturerList.Add("VSS", "SEAT");
            _manufacturerList.Add("VSX", "Opel Spain");
            _manufacturerList.Add("VS6", "Ford Spain");
            _manufacturerList.Add("VSK", "Nissan Spain");
            _manufacturerList.Add("VSE", "Suzuki Spain (Santana Motors)");
            _manufacturerList.Add("VWV", "Volkswagen Spain");

            _manufacturerList.Add("VX1", "Zastava / Yugo Serbia");

            _manufacturerList.Add("WAG", "Neoplan");
            _manufacturerList.Add("WAU", "Audi");
            _manufacturerList.Add("WBA", "BMW");
            _manufacturerList.Add("WBS", "BMW M");
            _manufacturerList.Add("WDB", "Mercedes-Benz");
            _manufacturerList.Add("WDC", "DaimlerChrysler");
            _manufacturerList.Add("WDD", "McLaren");
            _manufacturerList.Add("WF0", "Ford Germany");
            _manufacturerList.Add("WMA", "MAN Germany");
            _manufacturerList.Add("WMW", "MINI");
            _manufacturerList.Add("WP0", "Porsche");
            _manufacturerList.Add("W0L", "Opel");
            _manufacturerList.Add("WVW", "Volkswagen");
            _manufacturerList.Add("WV1", "Volkswagen Commercial Vehicles");
            _manufacturerList.Add("WV2", "Volkswagen Bus/Van");

            _manufacturerList.Add("XL9", "Spyker");
            _manufacturerList.Add("XTA", "Lada/AutoVaz (Russia)");

            _manufacturerList.Add("YK1", "Saab");
            _manufacturerList.Add("YS2", "Scania AB");
            _manufacturerList.Add("YS3", "Saab");
            _manufacturerList.Add("YS4", "Scania Bus");
            _manufacturerList.Add("YV1", "Volvo Cars");
            _manufacturerList.Add("YV4", "Volvo Cars");
            _manufacturerList.Add("YV2", "Volvo Trucks");
            _manufacturerList.Add("YV3", "Volvo Buses");

            _manufacturerList.Add("ZAM", "Maserati Biturbo");
            _manufacturerList.Add("ZAP", "Piaggio/Vespa/Gilera");
            _manufacturerList.Add("ZAR", "Alfa Romeo");
            _manufacturerList.Add("ZCG", "Cagiva SpA");
            _manufacturerList.Add("ZDM", "Ducati Motor Holdings SpA");
            _manufacturerList.Add("ZDF", "Ferrari Dino");
            _manufacturerList.Add("ZD4", "Aprilia");
            _manufacturerList.Add("ZFA", "Fiat");
            _manufacturerList.Add("ZFC", "Fiat V.I.");
            _manufacturerList.Add("ZFF", "Ferrari");
            _manufacturerList.Add("ZHW", "Lamborghini");
            _manufacturerList.Add("ZLA", "Lancia");
            _manufacturerList.Add("ZOM", "OM");

            //North America
            _manufacturerList.Add("1C3", "Chrysler");
            _manufacturerList.Add("1D3", "Dodge");
            _manufacturerList.Add("1FA", "Ford Motor Company");
            _manufacturerList.Add("1FB", "Ford Motor Company");
            _manufacturerList.Add("1FC", "Ford Motor Company");
            _manufacturerList.Add("1FD", "Ford Motor Company");
            _manufacturerList.Add("1FM", "Ford Motor Company");
            _manufacturerList.Add("1FT", "Ford Motor Company");
            _manufacturerList.Add("1FU", "Freightliner");
            _manufacturerList.Add("1FV", "Freightliner");
            _manufacturerList.Add("1F9", "FWD Corp.");
            // "1G" is the fallback for General Motors prefixes without a specific entry. The
            // three-character keys that follow, such as "1G1" or "1GC", take precedence for their
            // own prefixes.
            _manufacturerList.Add("1G", "General Motors USA");
            _manufacturerList.Add("1GC", "Chevrolet Truck USA");
            _manufacturerList.Add("1GT", "GMC Truck USA");
            _manufacturerList.Add("1G1", "Chevrolet USA");
            _manufacturerList.Add("1G2", "Pontiac USA");
            _manufacturerList.Add("1G3", "Oldsmobile USA");
            _manufacturerList.Add("1G4", "Buick USA");
            _manufacturerList.Add("1G6", "Cadillac USA");
            _manufacturerList.Add("1GM", "Pontiac USA");
            _manufacturerList.Add("1G8", "Saturn USA");
            // "1HD" is matched first for Harley-Davidson, and any other prefix starting "1H" falls
            // back to Honda USA.
            _manufacturerList.Add("1H", "Honda USA");
            _manufacturerList.Add("1HD", "Harley-Davidson");
            _manufacturerList.Add("1J4", "Jeep");
            _manufacturerList.Add("1L", "Lincoln USA");
            _manufacturerList.Add("1ME", "Mercury USA");
            _manufacturerList.Add("1M1", "Mack Truck USA");
            _manufacturerList.Add("1M2", "Mack Truck USA");
            _manufacturerList.Add("1M3", "Mack Truck USA");
            _manufacturerList.Add("1M4", "Mack Truck USA");
            _manufacturerList.Add("1N", "Nissan USA");
            _manufacturerList.Add("1NX", "NUMMI USA");
            _manufacturerList.Add("1P3", "Plymouth USA");
            _manufacturerList.Add("1R9", "Roadrunner Hay Squeeze USA");
            _manufacturerList.Add("1VW", "Volkswagen USA");
            _manufacturerList.Add("1XK", "Kenworth USA");
            _manufacturerList.Add("1XP", "Peterbilt USA");
            _manufacturerList.Add("1YV", "Mazda USA (AutoAlliance International)");
            _manufacturerList.Add("2C3", "Chrysler Canada");
            _manufacturerList.Add("2CN", "CAMI");
            _manufacturerList.Add("2D3", "Dodge Canada");
            _manufacturerList.Add("2FA", "Ford Motor Company Canada");
            _manufacturerList.Add("2FB", "Ford Motor Company Canada");
            _manufacturerList.Add("2FC", "Ford Motor Company Canada");
            _manufacturerList.Add("2FM", "Ford Motor Company Canada");
            _manufacturerList.Add("2FT", "Ford Motor Company Canada");
            _manufacturerList.Add("2FU", "Freightliner");
            _manufacturerList.Add("2FV", "Freightliner");
            _manufacturerList.Add("2FZ", "Sterling");
            // Same pattern as "1G": "2G1" to "2G4" win for their prefixes, and other "2G" prefixes
            // fall back to General Motors Canada.
            _manufacturerList.Add("2G", "General Motors Canada");
            _manufacturerList.Add("2G1", "Chevrolet Canada");
            _manufacturerList.Add("2G2", "Pontiac Canada");
            _manufacturerList.Add("2G3", "Oldsmobile Canada");
            _manufacturerList.Add("2G4", "Buick Canada");
            _manufacturerList.Add("2HG", "Honda Canada");
            _manufacturerList.Add("2HK", "Honda Canada");
            _manufacturerList.Add("2HM", "Hyundai Canada");
            _manufacturerList.Add("2M", "Mercury");
            _manufacturerList.Add("2P3", "Plymouth Canada");
            _manufacturerList.Add("2T", "Toyota Canada");
            _manufacturerList.Add("2WK", "Western Star");
            _manufacturerList.Add("2WL", "Western Star");
            _manufacturerList.Add("2WM", "Western Star");

            _manufacturerList.Add("3D3", "Dodge Mexico");
            _manufacturerList.Add("3FE", "Ford Motor Company Mexico");
            _manufacturerList.Add("3G", "General Motors Mexico");
            _manufacturerList.Add("3H", "Honda Mexico");
            _manufacturerList.Add("3N", "Nissan Mexico");
            _manufacturerList.Add("3P3", "Plymouth Mexico");
            _manufacturerList.Add("3VW", "Volkswagen Mexico");

            // Two-character keys like this one answer for every third character, because no
            // three-character key in the list begins with "4F".
            _manufacturerList.Add("4F", "Mazda USA");
            _manufacturerList.Add("4M", "Mercury");
            _manufacturerList.Add("4S", "Subaru-Isuzu Automotive");
            _manufacturerList.Add("4T", "Toyota");
            _manufacturerList.Add("4US", "BMW USA");
            _manufacturerList.Add("4UZ", "Frt-Thomas Bus");
            _manufacturerList.Add("4V1", "Volvo");
            _manufacturerList.Add("4V2", "Volvo");
            _manufacturerList.Add("4V3", "Volvo");
            _manufacturerList.Add("4V4", "Volvo");
            _manufacturerList.Add("4V5", "Volvo");
            _manufacturerList.Add("4V6", "Volvo");
            _manufacturerList.Add("4VL", "Volvo");
            _manufacturerList.Add("4VM", "Volvo");
            _manufacturerList.Add("4VZ", "Volvo");

            // "5F" and "5L" are two-character catch-alls, while "5N1" and "5NP" only match those
            // exact three characters.
            _manufacturerList.Add("5F", "Honda USA-Alabama");
            _manufacturerList.Add("5L", "Lincoln");
            _manufacturerList.Add("5N1", "Nissan USA");
            _manufacturerList.Add("5NP", "Hyundai USA");
            _manufacturerList.Add("5T", "Toyota USA - trucks");

            //Oceanic
            _manufacturerList.Add("6AB", "MAN Australia");
            // Any "6F" VIN resolves here, but "6G2" and "6MM" need their exact three characters.
            _manufacturerList.Add("6F", "Ford Motor Company Australia");
            _manufacturerList.Add("6G2", "Pontiac Australia (GTO & G8)");
            _manufacturerList.Add("6H", "General Motors-Holden");
            _manufacturerList.Add("6MM", "Mitsubishi Motors Australia");
            _manufacturerList.Add("6T1", "Toyota Motor Corporation Australia");

            //South America
            _manufacturerList.Add("8AG", "Chevrolet Argentina");
            _manufacturerList.Add("8GG", "Chevrolet Chile");
            _manufacturerList.Add("8AP", "Fiat Argentina");
            _manufacturerList.Add("8AF", "Ford Motor Company Argentina");
            _manufacturerList.Add("8AD", "Peugeot Argentina");
            _manufacturerList.Add("8GD", "Peugeot Chile");
            _manufacturerList.Add("8A1", "Renault Argentina");
            _manufacturerList.Add("8AK", "Suzuki Argentina");
            _manufacturerList.Add("8AJ", "Toyota Argentina");
            _manufacturerList.Add("8AW", "Volkswagen Argentina");
            _manufacturerList.Add("93U", "Audi Brazil");
            _manufacturerList.Add("9BG", "Chevrolet Brazil");
            _manufacturerList.Add("935", "Citroën Brazil");
            _manufacturerList.Add("9BD", "Fiat Brazil");
            _manufacturerList.Add("9BF", "Ford Motor Company Brazil");
            _manufacturerList.Add("93H", "Honda Brazil");
            _manufacturerList.Add("9BM", "Mercedes-Benz Brazil");
            _manufacturerList.Add("936", "Peugeot Brazil");
            _manufacturerList.Add("93Y", "Renault Brazil");
            _manufacturerList.Add("9BS", "Scania Brazil");
            _manufacturerList.Add("93R", "Toyota Brazil");
            _manufacturerList.Add("9BW", "Volkswagen Brazil");
            _manufacturerList.Add("9FB", "Renault Colombia");

            //Marques
            _manufacturerList.Add("5YJ", "Tesla Motors");
            _manufacturerList.Add("SFZ", "Tesla Motors");
            _manufacturerList.Add("5J1", "Big Dog Motorcycles");
            // "JNK" takes precedence over the two-character "JN" entry for VINs starting with
            // those three letters.
            _manufacturerList.Add("JNK", "Infininti");
            _manufacturerList.Add("19U", "Honda of America (Acura)");
            // "JH4" likewise overrides the "JH" entry, so only other "JH" prefixes fall back to
            // Honda.
            _manufacturerList.Add("JH4", "Honda Motor Co. Passenger Vehicle");
            _manufacturerList.Add("2HN", "Honda of Canada (Acura)");
            _manufacturerList.Add("SCF", "Aston Martin");
        }

        #endregion

        #endregion

        #region Year 1

        /// <summary>
        /// What year was this vehicle built (10th digit of the string)
        /// </summary>
        /// <param name="vin">The VIN to check</param>
        /// <returns>The year that this vehicle was built</returns>
        public static int Year1(string vin)
        {
            // Zero is returned for null input, for a wrong length, or for a tenth character that
            // GetYear does not map.
            int result = 0;

            if (!string.IsNullOrEmpty(vin) && vin.Length == _REQUIRED_LENGTH)
            {
                // false selects the first-cycle year, 1980 to 2009. Example: 'A' in the tenth
                // position gives 1980.
                result = GetYear(vin, false);
            }

            return result;
        }

        #endregion

        #region Year 2

        /// <summary>
        /// What other years could this vehicle be if built outside the USA
        /// </summary>
        /// <param name="vin">The VIN to check</param>
        /// <returns>The second year this vehcile could have been built</returns>
        public static int Year2(string vin)
        {
            // Zero here also means no later year applies, including when that year would still be
            // in the future.
            int result = 0;

            if (!string.IsNullOrEmpty(vin) && vin.Length == _REQUIRED_LENGTH)
            {
                // true asks GetYear for the year thirty later, which is returned only if it does
                // not exceed the cap GetYear computes.
                result = GetYear(vin, true);
            }

            return result;
        }

        /// <summary>
        /// Decodes the model year of the vehicle.
        /// </summary>
        /// <param name="vin"></param>
        /// <param name="secondYear"></param>
        /// <returns></returns>
        private static int GetYear(string vin, bool secondYear)
        {
            int result = 0;

            // The tenth character (index 9) is in range because callers guarantee 17 characters.
            // It is uppercased first, so a lowercase letter maps like its uppercase form.
            string modelYear = vin.Substring(9, 1).ToUpper();
            // currentYear is the latest second year that may be returned: the next calendar year
            // after the clock's.
            int currentYear = DateTime.Today.Year + 1;
            // Floored at 2011, so that if the clock reads 2009 or earlier the codes A (2010) and B
            // (2011) still produce their second year.
            currentYear = (currentYear > 2010) ? currentYear : 2011;
            // Both stay 0 for any character without a case below, such as I, O, Q, U or Z.
            int yearFirst = 0;
            int yearSecond = 0;

            // Letters A to Y, skipping I, O, Q, U and Z, cover 1980 to 2000, and digits 1 to 9
            // cover 2001 to 2009. Each second year is the first plus 30.
            switch (modelYear)
            {
                // "0" shares 1980 with "A" but sets no second year, so Year2 always returns 0 for
                // it.
                case "0":
                    yearFirst = 1980;
                    break;
                case "A":
                    yearFirst = 1980;
                    yearSecond = 2010;
                    break;
                case "B":
                    yearFirst = 1981;
                    yearSecond = 2011;
                    break;
                case "C":
                    yearFirst = 1982;
                    yearSecond = 2012;
                    break;
                case "D":
                    yearFirst = 1983;
                    yearSecond = 2013;
                    break;
                case "E":
                    yearFirst = 1984;
                    yearSecond = 2014;
                    break;
                case "F":
                    yearFirst = 1985;
                    yearSecond = 2015;
                    break;
                case "G":
                    yearFirst = 1986;
                    yearSecond = 2016;
                    break;
                case "H":
                    yearFirst = 1987;
                    yearSecond = 2017;
                    break;
                case "J":
                    yearFirst = 1988;
                    yearSecond = 2018;
                    break;
                case "K":
                    yearFirst = 1989;
                    yearSecond = 2019;
                    break;
                case "L":
                    yearFirst = 1990;
                    yearSecond = 2020;
                    break;
                case "M":
                    yearFirst = 1991;
                    yearSecond = 2021;
                    break;
                case "N":
                    yearFirst = 1992;
                    yearSecond = 2022;
                    break;
                case "P":
                    yearFirst = 1993;
                    yearSecond = 2023;
                    break;
                case "R":
                    yearFirst = 1994;
                    yearSecond = 2024;
                    break;
                case "S":
                    yearFirst = 1995;
                    yearSecond = 2025;
                    break;
                case "T":
                    yearFirst = 1996;
                    yearSecond = 2026;
                    break;
                case "V":
                    yearFirst = 1997;
                    yearSecond = 2027;
                    break;
                case "W":
                    yearFirst = 1998;
                    yearSecond = 2028;
                    break;
                case "X":
                    yearFirst = 1999;
                    yearSecond = 2029;
                    break;
                case "Y":
                    yearFirst = 2000;
                    yearSecond = 2030;
                    break;
                case "1":
                    yearFirst = 2001;
                    yearSecond = 2031;
                    break;
                case "2":
                    yearFirst = 2002;
                    yearSecond = 2032;
                    break;
                case "3":
                    yearFirst = 2003;
                    yearSecond = 2033;
                    break;
                case "4":
                    yearFirst = 2004;
                    yearSecond = 2034;
                    break;
                case "5":
                    yearFirst = 2005;
                    yearSecond = 2035;
                    break;
                case "6":
                    yearFirst = 2006;
                    yearSecond = 2036;
                    break;
                case "7":
                    yearFirst = 2007;
                    yearSecond = 2037;
                    break;
                case "8":
                    yearFirst = 2008;
                    yearSecond = 2038;
                    break;
                case "9":
                    yearFirst = 2009;
                    yearSecond = 2039;
                    break;
            }

            // A second year is only accepted if it does not pass currentYear. Example: with
            // currentYear at 2026, "T" returns 2026 but "V" (2027) returns 0.
            if (secondYear)
            {
                if (yearSecond <= currentYear)
                {
                    result = yearSecond;
                }
            }
            else
            {
                // The first year is returned unconditionally, even for codes whose second year has
                // already passed.
                result = yearFirst;
            }

            return result;
        }

        #endregion

        #region Country of Origin

        /// <summary>
        /// Gets the country of origin for this VIN.
        /// </summary>
        /// <param name="vin">The VIN to check.</param>
        /// <returns>The country where the VIN was built.</returns>
        public static string CountryOfOrigin(string vin)
        {
            //Some basic error checking
            if (string.IsNullOrEmpty(vin)) return string.Empty;

            // Like Region, only length is enforced; disallowed characters are not rejected before
            // the helpers read the first two positions.
            if (vin.Length != _REQUIRED_LENGTH) return string.Empty;

            //Made all VIN's uppercase to make comparison easier
            string vUpper = vin.ToUpper();

            // Stays empty when the first character is in no range, for example I.
            string result = string.Empty;
            // The tests below repeat Region's ranges in the same order, so the helper chosen here
            // always belongs to the region Region reports. Each helper receives the uppercased
            // copy and compares against uppercase literals only.
            string wmi = vUpper.Substring(0, 1).ToUpper();

            //North America
            if (wmi.CompareTo("0") > 0 && wmi.CompareTo("6") < 0)
                result = GetNorthAmericanCountry(vUpper);

            //Oceanic
            else if (wmi == "6" || wmi == "7")
                result = GetOceanicCountry(vUpper);

            //South America
            else if (wmi == "0" || wmi == "8" || wmi == "9")
                result = GetSouthAmericanCountry(vUpper);

            //Africa
            else if ((wmi.CompareTo("A") >= 0 && wmi.CompareTo("H") <= 0))
                result = GetAfricanCountry(vUpper);

            //Asia
            else if (wmi.CompareTo("J") >= 0 && wmi.CompareTo("R") <= 0)
                result = GetAsianCountry(vUpper);

            //Europe
            else if ((wmi.CompareTo("S") >= 0 && wmi.CompareTo("Z") <= 0))
                result = GetEuropeanCountry(vUpper);

            // A region can match while its helper still returns empty. For example, O lies in the
            // J to R range, but GetAsianCountry has no branch for it.
            return result;
        }

        #region Country helpers

        /// <summary>
        /// Gets a european country flag based on the WMI.
        /// </summary>
        /// <param name="vin"></param>
        /// <returns></returns>
        private static string GetEuropeanCountry(string vin)
        {
            // The caller guarantees an uppercase string of 17 characters, so both single-character
            // substrings are in range.
            string part1 = vin.Substring(0, 1);
            string part2 = vin.Substring(1, 1);

            // Every branch below assigns result, which is why it needs no initial value.
            string result;

            // Within each first character, the ranges for the second are tested in order and the
            // first match wins. A second character outside all of them, such as "S5", gives an
            // empty string.
            if (part1 == "S")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("M") <= 0)
                    result = "United Kingdom";

                else if (part2.CompareTo("N") >= 0 && part2.CompareTo("T") <= 0)
                    result = "Germany";

                else if (part2.CompareTo("U") >= 0 && part2.CompareTo("Z") <= 0)
                    result = "Poland";

                else if (part2.CompareTo("1") >= 0 && part2.CompareTo("4") <= 0)
                    result = "Latvia";

                else
                    result = string.Empty;
            }
            else if (part1 == "T")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("H") <= 0)
                    result = "Switzerland";

                else if (part2.CompareTo("J") >= 0 && part2.CompareTo("P") <= 0)
                    result = "Czech Republic";

                else if (part2.CompareTo("R") >= 0 && part2.CompareTo("V") <= 0)
                    result = "Hungary";

                else if (part2 == "1" || (part2.CompareTo("W") >= 0 && part2.CompareTo("Z") <= 0))
                    result = "Portugal";

                else
                    result = string.Empty;
            }
            else if (part1 == "U")
            {
                // U with a second character from A to G, or with a digit other than 5 to 7,
                // matches nothing and returns empty.
                if (part2.CompareTo("H") >= 0 && part2.CompareTo("M") <= 0)
                    result = "Denmark";

                else if (part2.CompareTo("N") >= 0 && part2.CompareTo("T") <= 0)
                    result = "Ireland";

                else if (part2.CompareTo("U") >= 0 && part2.CompareTo("Z") <= 0)
                    result = "Romania";

                else if (part2.CompareTo("5") >= 0 && part2.CompareTo("7") <= 0)
                    result = "Slovakia";

                else
                    result = string.Empty;
            }
            else if (part1 == "V")
            {
                // "VF" to "VR" give France; among digits, 1 and 2 give Yugoslavia, 3 to 5 Croatia,
                // and 0 and 6 to 9 Estonia.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Austria";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("R") <= 0)
                    result = "France";

                else if (part2.CompareTo("S") >= 0 && part2.CompareTo("W") <= 0)
                    result = "Spain";

                else if (part2 == "X" || part2 == "Y" || part2 == "Z" || part2 == "1" || part2 == "2")
                    result = "Yugoslavia";

                else if (part2.CompareTo("3") >= 0 && part2.CompareTo("5") <= 0)
                    result = "Croatia";

                else if (part2 == "0" || (part2.CompareTo("6") >= 0 && part2.CompareTo("9") <= 0))
                    result = "Estonia";

                else
                    result = string.Empty;
            }
            else if (part1 == "W")
            {
                // The second character is not consulted, so every prefix starting with W is
                // Germany.
                result = "Germany";
            }
            else if (part1 == "X")
            {
                // Two separate branches below both give "USSR": S to W, and 1, 2 or X to Z. The
                // remaining digits 0 and 3 to 9 give Russia.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Bulgaria";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Greece";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Netherlands";

                else if (part2.CompareTo("S") >= 0 && part2.CompareTo("W") <= 0)
                    result = "USSR";

                else if (part2 == "1" || part2 == "2" || (part2.CompareTo("X") >= 0 && part2.CompareTo("Z") <= 0))
                    result = "USSR";

                else if (part2 == "0" || (part2.CompareTo("3") >= 0 && part2.CompareTo("9") <= 0))
                    result = "Russia";

                else
                    result = string.Empty;
            }
            else if (part1 == "Y")
            {
                // As with X, two branches both give "Sweden"; the digits 3 to 5 give Belarus and 0
                // and 6 to 9 give Ukraine.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Belgium";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Finland";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Malta";

                else if (part2.CompareTo("S") >= 0 && part2.CompareTo("W") <= 0)
                    result = "Sweden";

                else if (part2 == "1" || part2 == "2" || (part2.CompareTo("X") >= 0 && part2.CompareTo("Z") <= 0))
                    result = "Sweden";

                else if (part2.CompareTo("3") >= 0 && part2.CompareTo("5") <= 0)
                    result = "Belarus";

                else if (part2 == "0" || (part2.CompareTo("6") >= 0 && part2.CompareTo("9") <= 0))
                    result = "Ukraine";

                else
                    result = string.Empty;
            }
            else if (part1 == "Z")
            {
                // A to R give Italy, but S to W have no branch, so a prefix such as "ZS" returns
                // empty.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Italy";

                else if (part2 == "1" || part2 == "2" || (part2.CompareTo("X") >= 0 && part2.CompareTo("Z") <= 0))
                    result = "Slovenia";

                else if (part2.CompareTo("3") >= 0 && part2.CompareTo("5") <= 0)
                    result = "Lithuania";

                else
                    result = string.Empty;
            }
            else
            {
                // Only reached for a first character outside S to Z, which CountryOfOrigin never
                // passes here.
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Gets an asian country flag based on the WMI.
        /// </summary>
        /// <param name="vin"></param>
        /// <returns></returns>
        private static string GetAsianCountry(string vin)
        {
            // Both positions exist because the caller checked the length, and both are already
            // uppercase.
            string part1 = vin.Substring(0, 1);
            string part2 = vin.Substring(1, 1);

            // Starts empty because first characters O and Q reach this helper through the J to R
            // region test but have no branch.
            string result = string.Empty;

            // Japan and China are decided by the first character alone; the second is ignored for
            // J and L.
            if (part1 == "J")
                result = "Japan";
            else if (part1 == "L")
                result = "China";
            else if (part1 == "K")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Sri Lanka";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Israel";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "South Korea";

                else
                    result = string.Empty;
            }
            else if (part1 == "M")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "India";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Indonesia";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Thailand";

                else
                    result = string.Empty;
            }
            else if (part1 == "N")
            {
                // N with a second character from A to E, or any digit, matches neither range and
                // returns empty.
                if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Pakistan";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Turkey";

                else
                    result = string.Empty;
            }
            else if (part1 == "P")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Philippines";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Singapore";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Malaysia";

                else
                    result = string.Empty;
            }
            else if (part1 == "R")
            {
                // Only letters are covered for R; a digit in the second position returns empty.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "United Arab Emirates";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Taiwan";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Vietnam";

                else
                    result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Gets a south american country flag based on the WMI.
        /// </summary>
        /// <param name="vin"></param>
        /// <returns></returns>
        private static string GetSouthAmericanCountry(string vin)
        {
            // Called only for a first character of 0, 8 or 9, with the string already uppercased
            // and 17 characters long.
            string part1 = vin.Substring(0, 1);
            string part2 = vin.Substring(1, 1);

            // A leading "0" is routed here by CountryOfOrigin but has no branch, so it always
            // returns empty.
            string result = string.Empty;

            if (part1 == "8")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Argentina";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Chile";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Ecuador";

                else if (part2.CompareTo("S") >= 0 && part2.CompareTo("W") <= 0)
                    result = "Peru";

                else if (part2 == "X" || part2 == "Y" || part2 == "Z" || part2 == "1" || part2 == "2")
                    result = "Venezuela";

                else
                    result = string.Empty;
            }
            else if (part1 == "9")
            {
                // For 9, both the A to E letters and the digits 3 to 9 give Brazil; "90" matches
                // nothing and returns empty.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Brazil";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Columbia";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Paraguay";

                else if (part2.CompareTo("S") >= 0 && part2.CompareTo("W") <= 0)
                    result = "Uruguay";

                else if (part2 == "X" || part2 == "Y" || part2 == "Z" || part2 == "1" || part2 == "2")
                    result = "Trinidad and Tobago";

                else if (part2.CompareTo("3") >= 0 && part2.CompareTo("9") <= 0)
                    result = "Brazil";

                else
                    result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Gets an oceanic country flag based on the WMI.
        /// </summary>
        /// <param name="vin"></param>
        /// <returns></returns>
        private static string GetOceanicCountry(string vin)
        {
            string part1 = vin.Substring(0, 1);
            string part2 = vin.Substring(1, 1);

            string result = string.Empty;

            if (part1 == "6")
            {
                // The upper bound is strict, so "6X" to "6Z" and any digit in the second position
                // return empty, while "6A" gives Australia.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("X") < 0)
                    result = "Australia";
            }
            else if (part1 == "7")
            {
                // Only A to E are covered for 7; every other second character returns empty.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "New Zealand";
            }

            return result;
        }

        /// <summary>
        /// Gets a north american country flag based on the WMI.
        /// </summary>
        /// <param name="vin"></param>
        /// <returns></returns>
        private static string GetNorthAmericanCountry(string vin)
        {
            string part1 = vin.Substring(0, 1);
            string part2 = vin.Substring(1, 1);

            string result = string.Empty;

            // 1, 4 and 5 give the United States regardless of the second character.
            if ((part1 == "1" || part1 == "4") || part1 == "5")
                result = "United States";

            else if (part1 == "2")
                result = "Canada";

            else if (part1 == "3")
            {
                // For 3, A to W give Mexico, 8, 9 and 0 give the Cayman Islands, and everything
                // else, including X to Z and 1 to 7, falls to Costa Rica. So a leading 3 never
                // returns empty here.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("W") <= 0)
                    result = "Mexico";

                else if (part2 == "8" || part2 == "9" || part2 == "0")
                    result = "Cayman Islands";

                else
                    result = "Costa Rica";
            }

            // Empty is returned only when the first character is not 1 to 5, which CountryOfOrigin
            // does not pass.
            return result;
        }

        /// <summary>
        /// Gets an african country flag based on the WMI.
        /// </summary>
        /// <param name="vin"></param>
        /// <returns></returns>
        private static string GetAfricanCountry(string vin)
        {
            // Called for first characters A to H, already uppercased, with both positions in
            // range.
            string part1 = vin.Substring(0, 1);
            string part2 = vin.Substring(1, 1);

            string result = string.Empty;

            if (part1 == "A")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("H") <= 0)
                    result = "South Africa";

                else if (part2.CompareTo("J") >= 0 && part2.CompareTo("N") <= 0)
                    result = "Ivory Coast";

                else
                    result = string.Empty;
            }
            else if (part1 == "B")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Angola";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Kenya";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Tanzania";

                else
                    result = string.Empty;
            }
            else if (part1 == "C")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Benin";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Madagascar";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Tunisia";

                else
                    result = string.Empty;
            }
            else if (part1 == "D")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Egypt";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Morocco";

                else if (part2.CompareTo("L") >= 0 && part2.CompareTo("R") <= 0)
                    result = "Zambia";

                else
                    result = string.Empty;
            }
            else if (part1 == "E")
            {
                // E and F cover only the A to K second characters; L onward returns empty.
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Ethiopia";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Mozambique";

                else
                    result = string.Empty;
            }
            else if (part1 == "F")
            {
                if (part2.CompareTo("A") >= 0 && part2.CompareTo("E") <= 0)
                    result = "Ghana";

                else if (part2.CompareTo("F") >= 0 && part2.CompareTo("K") <= 0)
                    result = "Nigeria";

                else
                    result = string.Empty;
            }
            else
            {
                // G and H pass the A to H region test in CountryOfOrigin but have no branch, so
                // they land here and return empty.
                result = string.Empty;
            }

            return result;
        }

        #endregion

        #endregion
    }
}
