/*
 * Parses fixed-width Output90 text into parallel arrays of manufacturer part numbers, prices and,
 * depending on the overload, descriptions and guide numbers. It also scans the same text for 420
 * records to build lists of K420Record. Each part overload rewinds the stream, reads it whole, and
 * walks it in 128-character records. It keeps type "70" records whose guide is not "1000" and that
 * pass a mutation filter widened by UseInpart or by flags passed in by the caller. One overload
 * also drops parts listed by getK420SingleRecords. Prices and quantities are scaled by ReadPrice
 * and ParseSignedNumber using configured decimal counts.
 */
using System;
using System.Collections.Generic;

using Garvidor.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business.TTSEngine;
using Garvidor.Common.Configuration;
using System.IO;
using static Garvidor.Enterprise.Mappers.XRecordMapper;
using static Garvidor.Enterprise.Mappers.Output90Mapper;
using Garvidor.Enterprise.Mappers.TTSMappers;
using Garvidor.Persistence.XmlPersistence;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Holds the persistence, the part collection and the UseInpart flag shared by part lists,
    /// together with the Output90 parsers; being abstract, it is only used through subclasses.
    /// </summary>
    public abstract class AbstractPartList
    {
        /// <summary>
        /// Protected and not assigned anywhere in this class; GetParts throws while it is still
        /// null, so a derived type must fill it before parts are read.
        /// </summary>
        protected P8003Collection m_parts;

        /// <summary>
        /// Throws InvalidOperationException rather than returning null when no persistence was
        /// supplied, which is the case after the parameterless constructor.
        /// </summary>
        protected Garvidor.Common.BaseEntities.IPersistence PartPersistence
        {
            get
            {
                if (m_partPersistence != null) {
                    return m_partPersistence;
                }
                else {
                    throw new InvalidOperationException("No IPersistance set for Part List Lookup!");
                }
            }
        }

        protected AmountIndicatorCharMapper m_amountIndicatorCharMapper = new AmountIndicatorCharMapper();
        protected Garvidor.Common.BaseEntities.IPersistence m_partPersistence = null;
        /// <summary>
        /// Leaves m_partPersistence null, so any later read of PartPersistence throws.
        /// </summary>
        public AbstractPartList() {
            UseInpart = false;
        }



        /// <summary>
        /// Stores the persistence that PartPersistence hands out; a null argument behaves like the
        /// parameterless constructor.
        /// </summary>
        public AbstractPartList(Garvidor.Common.BaseEntities.IPersistence ps) {
            m_partPersistence = ps;
            UseInpart = false;
        }


        public P8003Collection GetParts() {
            if (m_parts == null) {
                throw new InvalidOperationException("You need to call Load before calling GetParts()!");
            }
            return m_parts;
        }

        /// <summary>
        /// When true, the Output90 parsers keep type 70 records even if their mutation column is
        /// set; both constructors start it false.
        /// </summary>
        public Boolean UseInpart {
            get;
            set;
        }

        /// <summary>
        /// Extracts manufacturer's part numbers from Output90 file. Additional logic is implemented for checking mutations and guide number
        /// </summary>
        /// <param name="output90Stream">Output90 file stream</param>
        /// <param name="partnumbers">Resulting array of manufacturer's part numbers</param>
        /// <param name="prices">Resulting array of manufacturer's part prices</param>
        protected void GetManufPartNumbersFromOutput90(Stream output90Stream, out string[] partnumbers, out double[] prices)
        {
            partnumbers = null;
            prices = null;
            AxTrace.TraceEnter();

            // Rewinds so the whole file is read even if the caller already consumed the stream;
            // the stream must therefore be seekable, and the reader is not disposed, which leaves
            // the caller's stream open.
            output90Stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(output90Stream);
            string outputFileString = sr.ReadToEnd();

            List<string> lstPartNumbers = new List<string>();
            List<double> lstPartPrices = new List<double>();

            int iOut90Length = outputFileString.Length;
            int i = 0;
            string partLine;
            string mutation = String.Empty;
            string guide = String.Empty;
            // Walks the text in fixed 128-character records; the text must consist of whole
            // records, because a short trailing record makes Substring throw
            // ArgumentOutOfRangeException.
            while (i < iOut90Length) {
                double partPrice;
                // The first two characters of each record give its type, and only "70" records
                // carry a part.
                string recordType = outputFileString.Substring(i, 2);

                // Type 70 layout read here: guide at 2–5, description at 6–25, part number at
                // 26–43, nine-digit price at 44–52 and mutation flag at 53.
                if (recordType == "70") {
                    guide = outputFileString.Substring(i + 2, 4);
                    partLine = outputFileString.Substring(i + 6, 20);
                    string partNumberFromOut90 = outputFileString.Substring(i + 26, 18);
                    partPrice = ReadPrice(outputFileString.Substring(i + 44, 9));
                    mutation = outputFileString.Substring(i + 53, 1).Trim();

                    // Records with guide "1000" are never returned by any overload.
                    if (!guide.Equals("1000")) {
                        // A blank mutation column admits the part; any non-blank character drops
                        // it unless UseInpart is true.
                        if (string.IsNullOrEmpty(mutation) || UseInpart) {
                            string manfPartNumWithoutBlank = string.Empty;
                            // A number with a leading blank keeps that blank and loses only
                            // trailing ones, so "  AB12   " becomes "  AB12"; otherwise both ends
                            // are trimmed.
                            if (partNumberFromOut90.StartsWith(" "))
                                manfPartNumWithoutBlank = partNumberFromOut90.TrimEnd();
                            else
                                manfPartNumWithoutBlank = partNumberFromOut90.Trim();
                            // The number and price lists grow together, so index n in both output
                            // arrays describes the same record.
                            lstPartNumbers.Add(manfPartNumWithoutBlank);
                            lstPartPrices.Add(partPrice);
                            AxTrace.Trace("Found part line [" + partLine + "] Part Number [" + partNumberFromOut90 + "] Part Price [" + partPrice.ToString() + "] Mutation [" + mutation + "]");
                        }
                    }
                }
                // Advances by one whole record regardless of its type, so non-70 records are
                // skipped without being read.
                i += 128;
            }

            AxTrace.TraceExit();
            // Arrays are built only after the whole text has been scanned; an empty stream yields
            // empty arrays, not null.
            partnumbers = lstPartNumbers.ToArray();
            prices = lstPartPrices.ToArray();
        }
        /// <summary>
        /// Same scan and filters as the two-array overload, adding the trimmed 20-character text at
        /// 6–25 as a third parallel array.
        /// </summary>
        protected void GetManufPartNumbersFromOutput90(Stream output90Stream, out string[] partnumbers, out double[] prices, out string[] descriptions) {
            AxTrace.TraceEnter();

            output90Stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(output90Stream);
            string outputFileString = sr.ReadToEnd();

            List<string> lstPartNumbers = new List<string>();
            List<double> lstPartPrices = new List<double>();
            List<string> lstPartDescriptions = new List<string>();

            int iOut90Length = outputFileString.Length;
            int i = 0;
            while (i < iOut90Length) {
                string recordType = outputFileString.Substring(i, 2);

                if (recordType == "70") {
                    string guide = outputFileString.Substring(i + 2, 4);
                    string partLine = outputFileString.Substring(i + 6, 20);
                    string partNumberFromOut90 = outputFileString.Substring(i + 26, 18);
                    double partPrice = ReadPrice(outputFileString.Substring(i + 44, 9));
                    string mutation = outputFileString.Substring(i + 53, 1).Trim();

                    if (!guide.Equals("1000")) {
                        if (string.IsNullOrEmpty(mutation) || UseInpart) {
                            string manfPartNumWithoutBlank = string.Empty;
                            if (partNumberFromOut90.StartsWith(" "))
                                manfPartNumWithoutBlank = partNumberFromOut90.TrimEnd();
                            else
                                manfPartNumWithoutBlank = partNumberFromOut90.Trim();
                            lstPartNumbers.Add(manfPartNumWithoutBlank);
                            lstPartPrices.Add(partPrice);
                            lstPartDescriptions.Add(partLine.Trim());
                            AxTrace.Trace("Found part line [" + partLine + "] Part Number [" + partNumberFromOut90 + "] Part Price [" + partPrice.ToString() + "] Mutation [" + mutation + "]");
                        }
                    }
                }
                i += 128;
            }

            AxTrace.TraceExit();
            partnumbers = lstPartNumbers.ToArray();
            prices = lstPartPrices.ToArray();
            descriptions = lstPartDescriptions.ToArray();
        }

        /// <summary>
        /// Same scan as the description overload, plus each record's guide as an int; which records
        /// are returned depends only on guide, mutation and UseInpart.
        /// </summary>
        protected void GetManufPartNumbersFromOutput90(Stream output90Stream, List<ValidPart> originalParts, out string[] partnumbers, out double[] prices, out string[] descriptions, out int[] guides)
        {
            AxTrace.TraceEnter();

            output90Stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(output90Stream);
            string outputFileString = sr.ReadToEnd();

            List<string> lstPartNumbers = new List<string>();
            List<double> lstPartPrices = new List<double>();
            List<string> lstPartDescriptions = new List<string>();
            List<int> lstPartGuides = new List<int>();

            int iOut90Length = outputFileString.Length;
            int i = 0;
            bool processParts = true;
            List<K420Record> k420SingleRecords = new List<K420Record>(0);
            k420SingleRecords = GetK420SingleRecords4Inpart(outputFileString);
            while (i < iOut90Length)
            {
                string recordType = outputFileString.Substring(i, 2);

                if (recordType == "70")
                {
                    string guide = outputFileString.Substring(i + 2, 4);
                    string partLine = outputFileString.Substring(i + 6, 20);
                    string partNumberFromOut90 = outputFileString.Substring(i + 26, 18);
                    double partPrice = ReadPrice(outputFileString.Substring(i + 44, 9));
                    string mutation = outputFileString.Substring(i + 53, 1).Trim();
                    
                    if (!guide.Equals("1000")) {
                        if (string.IsNullOrEmpty(mutation) || UseInpart) {
                            if (processParts) {
                                string manfPartNumWithoutBlank = string.Empty;
                                if (partNumberFromOut90.StartsWith(" "))
                                    manfPartNumWithoutBlank = partNumberFromOut90.TrimEnd();
                                else
                                    manfPartNumWithoutBlank = partNumberFromOut90.Trim();
                                lstPartNumbers.Add(manfPartNumWithoutBlank);
                                lstPartPrices.Add(partPrice);
                                lstPartDescriptions.Add(partLine.Trim());
                                // Convert.ToInt32 throws FormatException if the guide column is
                                // not numeric; a guide of "0042" becomes 42.
                                lstPartGuides.Add(Convert.ToInt32(guide.Trim()));
                                AxTrace.Trace("Found part line [" + partLine + "] Part Number [" + partNumberFromOut90 + "] Part Price [" + partPrice.ToString() + "] Mutation [" + mutation + "]");
                            }
                        }
                    }
                }
                i += 128;
                processParts = true;
            }

            AxTrace.TraceExit();
            partnumbers = lstPartNumbers.ToArray();
            prices = lstPartPrices.ToArray();
            descriptions = lstPartDescriptions.ToArray();
            guides = lstPartGuides.ToArray();
        }


        /// <summary>
        /// Like the first overload but returns guides instead of descriptions, and isDiscount
        /// admits parts whose mutation column is set even when UseInpart is false.
        /// </summary>
        protected void GetManufPartNumbersFromOutput901(Stream output90Stream, bool isDiscount, out string[] partnumbers, out double[] prices, out int[] guides)
        {
            partnumbers = null;
            prices = null;
            AxTrace.TraceEnter();

            output90Stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(output90Stream);
            string outputFileString = sr.ReadToEnd();

            List<string> lstPartNumbers = new List<string>();
            List<double> lstPartPrices = new List<double>();
            List<int> lstPartGuides = new List<int>();

            int iOut90Length = outputFileString.Length;
            int i = 0;
            string mutation = string.Empty;
            string guide = string.Empty;
            while (i < iOut90Length)
            {
                double partPrice;
                string recordType = outputFileString.Substring(i, 2);

                if (recordType == "70")
                {
                    guide = outputFileString.Substring(i + 2, 4);
                    string partLine = outputFileString.Substring(i + 6, 20);
                    string partNumberFromOut90 = outputFileString.Substring(i + 26, 18);
                    partPrice = ReadPrice(outputFileString.Substring(i + 44, 9));
                    mutation = outputFileString.Substring(i + 53, 1).Trim();

                    if (!guide.Equals("1000"))
                    {
                        // The non-short-circuit | gives the same result as || here, since every
                        // operand is a plain bool with no side effects.
                        if (((string.IsNullOrEmpty(mutation) || UseInpart) |isDiscount))
                        {
                            string manfPartNumWithoutBlank = string.Empty;
                            if (partNumberFromOut90.StartsWith(" "))
                                manfPartNumWithoutBlank = partNumberFromOut90.TrimEnd();                                
                            else
                                manfPartNumWithoutBlank = partNumberFromOut90.Trim();                                
                            lstPartNumbers.Add(manfPartNumWithoutBlank);
                            lstPartPrices.Add(partPrice);
                            lstPartGuides.Add(Convert.ToInt32(guide.Trim()));
                            AxTrace.Trace("Found part line [" + partLine + "] Part Number [" + partNumberFromOut90 + "] Part Price [" + partPrice.ToString() + "] Mutation [" + mutation + "]");
                        }
                    }
                }
                i += 128;
            }

            AxTrace.TraceExit();
            partnumbers = lstPartNumbers.ToArray();
            prices = lstPartPrices.ToArray();
            guides = lstPartGuides.ToArray();
        }

        /// <summary>
        /// Adds a package check: parts whose number appears in the 420 list from
        /// getK420SingleRecords are skipped, while isConversion, like isDiscount, admits a record
        /// whatever its mutation column holds.
        /// </summary>
        protected void GetManufPartNumbersFromOutput901(Stream output90Stream, bool isDiscount, List<ValidPart> originalParts, out string[] partnumbers, out double[] prices, bool isConversion, out int[] guides)
        {
            partnumbers = null;
            prices = null;
            AxTrace.TraceEnter();

            output90Stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(output90Stream);
            string outputFileString = sr.ReadToEnd();

            List<string> lstPartNumbers = new List<string>();
            List<double> lstPartPrices = new List<double>();
            List<int> lstPartGuides = new List<int>();

            int iOut90Length = outputFileString.Length;
            int i = 0;
            string mutation;
            string guide = string.Empty;
            string partNumber;
            double partPrice;
            bool processParts = true;

            List<K420Record> k420SingleRecords = new List<K420Record>(0);
            // Built once from the whole text before the record loop, so each part lookup is a list
            // search rather than a rescan of the file.
            k420SingleRecords = getK420SingleRecords(outputFileString);
            while (i < iOut90Length) {
                string recordType = outputFileString.Substring(i, 2);

                if (recordType == "70") {
                    guide = outputFileString.Substring(i + 2, 4);
                    string partLine = outputFileString.Substring(i + 6, 20);
                    partNumber = outputFileString.Substring(i + 26, 18);
                    partPrice = ReadPrice(outputFileString.Substring(i + 44, 9));
                    mutation = outputFileString.Substring(i + 53, 1).Trim();

                    if (!guide.Equals("1000")) {
                        
                        // With no packaged 420 records found, the package check skips nothing.
                        if (k420SingleRecords != null && k420SingleRecords.Count > 0) {
                            // Matches on the trimmed part number; the 420 numbers were trimmed
                            // when parsed, so padding does not prevent a match.
                            K420Record matchingRecord = k420SingleRecords.Find(item => item.r420PartNumber == partNumber.Trim());
                            if (matchingRecord != null) {
                                // getK420SingleRecords returns only records with a positive
                                // quantity, so any match found here excludes the part.
                                if (matchingRecord.r420NeededQuantity > (Currency)0 || matchingRecord.r420IsPartPackage) {
                                    processParts = false;
                                }
                            }
                        }
                        if (((string.IsNullOrEmpty(mutation) || UseInpart) | isDiscount | isConversion)) {
                            if (processParts) {
                                string manfPartNumWithoutBlank = string.Empty;
                                if (partNumber.StartsWith(" "))
                                    manfPartNumWithoutBlank = partNumber.TrimEnd();
                                else
                                    manfPartNumWithoutBlank = partNumber.Trim();
                                lstPartNumbers.Add(manfPartNumWithoutBlank);
                                lstPartPrices.Add(partPrice);
                                lstPartGuides.Add(Convert.ToInt32(guide.Trim()));
                                AxTrace.Trace("Found part line [" + partLine + "] Part Number [" + partNumber + "] Part Price [" + partPrice.ToString() + "] Mutation [" + mutation + "]");
                            }
                        }
                    }
                }
                i += 128;
                // Reset after every record so that a skip applies only to the record that matched.
                processParts = true;
            }

            AxTrace.TraceExit();
            partnumbers = lstPartNumbers.ToArray();
            prices = lstPartPrices.ToArray();
            guides = lstPartGuides.ToArray();
        }

        #region HELPERS
        /// <summary>
        /// Converts the nine-character price field by reading it as an integer and dividing by 10
        /// to the power of the configured decimals; for example "000012345" with 2 decimals gives
        /// 123.45.
        /// </summary>
        private double ReadPrice(string priceStr)
        {
            double ret = 0d;

            int numberOfAPLDecimals = 2;

            // The key NumberOfAPLPriceDecimalPlaces may override the default of 2; this is a
            // different key from the one the K420 parsers read.
            ConfigManager.TryGet("NumberOfAPLPriceDecimalPlaces", out numberOfAPLDecimals);
            // Shorter input yields 0; the callers in this class always pass exactly nine
            // characters.
            if (priceStr.Length >= 9)
            {
                // Convert.ToInt32 accepts only an integer with optional sign and surrounding
                // blanks, so a field holding a decimal point or letters throws FormatException.
                int price = Convert.ToInt32(priceStr.Substring(0, 9));
                double divider = Math.Pow(10, numberOfAPLDecimals);
                // Dividing an int by a double is done in floating point, so the fractional part is
                // kept.
                ret = price / divider;
            }

            return ret;
        }

        /// <summary>
        /// Scans the raw text for 420 records of type 1 with weighted flag 1 and returns only those
        /// with a positive needed quantity, each marked as a package.
        /// </summary>
        public List<K420Record> getK420SingleRecords(string output90String)
        {
            int numberOfAPLDecimals = 2;

            // Reads NumberOfPriceDecimalPlaces with 2 passed as the default; the result scales
            // both price and quantity.
            numberOfAPLDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", numberOfAPLDecimals);
            string recordCode = "000";
            string recordType = "0";
            string hasMutationFlag = string.Empty;
            string weightedFlag = "0";

            List<K420Record> packagedParts = new List<K420Record>(0);

            // Matches "K", four blanks, "201420", then lazily up to the next "0"; only the match
            // start is used, to cut a 128-character record from there.
            string regexp420Pattern = @"(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";

            string source = output90String;
            var matches420K420 = System.Text.RegularExpressions.Regex.Matches(source, regexp420Pattern);
            foreach (System.Text.RegularExpressions.Match match in matches420K420)
            {
                if (!string.IsNullOrEmpty(output90String))
                {
                    // A match that starts fewer than 128 characters from the end of the text makes
                    // Substring throw.
                    string line = output90String.Substring(match.Index, 128);
                    K420Record k420 = new K420Record();
                    k420.r420IsPartPackage = false;

                    // The pattern already fixes positions 8–10 as "420", so the recordCode test
                    // holds for every matched line; the record type at 15 and the weighted flag at
                    // 114 decide.
                    recordCode = line.Substring(8, 3).Trim();
                    recordType = line.Substring(15, 1).Trim();
                    hasMutationFlag = line.Substring(73, 1).Trim();
                    weightedFlag = line.Substring(114, 1).Trim();
                    if (recordCode.Equals("420") && recordType.Equals("1") && weightedFlag.Equals("1"))
                    {
                        // 420 layout used here: guide at 21–24, description at 25–44, part number
                        // at 45–62, signed price at 63–72, mutation flag at 73, weighted flag at
                        // 114 and signed quantity at 115–120.
                        k420.r420GuideNumber = line.Substring(21, 4).Trim();
                        k420.r420PartNumber = line.Substring(45, 18).Trim();
                        k420.r420Description = line.Substring(25, 20).Trim();
                        // Price and quantity end in a sign character and are scaled by
                        // ParseSignedNumber; for example "   12345 " with 2 decimals gives 123.45.
                        k420.r420PartPrice = (Currency)ParseSignedNumber(line.Substring(63, 10).TrimStart(), numberOfAPLDecimals);
                        k420.r420NeededQuantity = (Currency)ParseSignedNumber(line.Substring(115, 6).TrimStart(), numberOfAPLDecimals);
                        // Records with a zero or negative quantity are parsed but left out of the
                        // result.
                        if (k420.r420NeededQuantity > (Currency)0)
                        {
                            k420.r420IsPartPackage = true;
                            packagedParts.Add(k420);
                        }
                        // Set after the Add, yet the listed record still sees the value, because
                        // K420Record is a class and the list holds the same reference.
                        k420.r420HasMutFlag = hasMutationFlag.Equals("*") ? true : false;
                    }
                }
            }

            return packagedParts;
        }

        /// <summary>
        /// Like getK420SingleRecords, but it ignores the weighted and mutation flags and treats a
        /// type 1 record as a package when its character at 89 is "1", whatever its quantity.
        /// </summary>
        public List<K420Record> getK420SingleRecordsPackaged(string output90String)
        {
            int numberOfAPLDecimals = 2;

            numberOfAPLDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", numberOfAPLDecimals);
            string recordCode = "000";
            string recordType = "0";

            List<K420Record> packagedParts = new List<K420Record>(0);

            string regexp420Pattern = @"(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";

            string source = output90String;
            var matches420K420 = System.Text.RegularExpressions.Regex.Matches(source, regexp420Pattern);
            foreach (System.Text.RegularExpressions.Match match in matches420K420)
            {
                if (!string.IsNullOrEmpty(output90String))
                {
                    string line = output90String.Substring(match.Index, 128);
                    K420Record k420 = new K420Record();
                    k420.r420IsPartPackage = false;

                    recordCode = line.Substring(8, 3).Trim();
                    recordType = line.Substring(15, 1).Trim();
                    if (recordCode.Equals("420") && recordType.Equals("1"))
                    {
                        k420.r420GuideNumber = line.Substring(21, 4).Trim();
                        k420.r420PartNumber = line.Substring(45, 18).Trim();
                        k420.r420Description = line.Substring(25, 20).Trim();
                        k420.r420PartPrice = (Currency)ParseSignedNumber(line.Substring(63, 10).TrimStart(), numberOfAPLDecimals);
                        k420.r420NeededQuantity = (Currency)ParseSignedNumber(line.Substring(115, 6).TrimStart(), numberOfAPLDecimals);
                        if (line.Substring(89, 1).Trim().Equals("1"))
                        {
                            k420.r420IsPartPackage = true;
                            packagedParts.Add(k420);
                        }
                    }
                }
            }

            return packagedParts;
        }

        /// <summary>
        /// Combines both rules: a type 1 record counts as a package when its character at 89 is "1"
        /// or its quantity is positive.
        /// </summary>
        public List<K420Record> GetK420SingleRecords4Inpart(string output90String) {
            int numberOfAPLDecimals = 2;

            numberOfAPLDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", numberOfAPLDecimals);
            string recordCode = "000";
            string recordType = "0";

            List<K420Record> packagedParts = new List<K420Record>(0);

            string regexp420Pattern = @"(K)( )( )( )( )(2)(0)(1)(4)(2)(0).*?(0)";

            string source = output90String;
            var matches420K420 = System.Text.RegularExpressions.Regex.Matches(source, regexp420Pattern);
            foreach (System.Text.RegularExpressions.Match match in matches420K420) {
                if (!string.IsNullOrEmpty(output90String)) {
                    string line = output90String.Substring(match.Index, 128);
                    K420Record k420 = new K420Record();
                    k420.r420IsPartPackage = false;

                    recordCode = line.Substring(8, 3).Trim();
                    recordType = line.Substring(15, 1).Trim();
                    if (recordCode.Equals("420") && recordType.Equals("1")) {
                        k420.r420GuideNumber = line.Substring(21, 4).Trim();
                        k420.r420PartNumber = line.Substring(45, 18).Trim();
                        k420.r420Description = line.Substring(25, 20).Trim();
                        k420.r420PartPrice = (Currency)ParseSignedNumber(line.Substring(63, 10).TrimStart(), numberOfAPLDecimals);
                        k420.r420NeededQuantity = (Currency)ParseSignedNumber(line.Substring(115, 6).TrimStart(), numberOfAPLDecimals);
                        if (line.Substring(89, 1).Trim().Equals("1") || k420.r420NeededQuantity > (Currency)0){
                            k420.r420IsPartPackage = true;
                            packagedParts.Add(k420);
                        }
                    }
                }
            }

            return packagedParts;
        }


        /// <summary>
        /// Reads a number whose last character is its sign. The rest is parsed with decimal.Parse
        /// under the current culture, divided by 10 to the power of decimals, and negated if the
        /// sign is "-"; for example "0001234-" with 2 decimals gives -12.34.
        /// </summary>
        internal static decimal ParseSignedNumber(string number, int decimals)
        {
            // Blank or whitespace-only fields count as 0; a null argument throws on Trim.
            if (string.IsNullOrEmpty(number.Trim()))
                return 0;
            // A single non-blank character leaves an empty digit part, which decimal.Parse rejects
            // with FormatException.
            string mainNumber = number.Substring(0, number.Length - 1);
            string sign = number.Substring(number.Length - 1, 1);
            decimal amount = decimal.Parse(mainNumber);
            // Zero or negative decimals leave the parsed value unscaled.
            if (decimals > 0)
            {
                amount = amount / (decimal)Math.Pow(10, decimals);
            }
            // Any sign character other than "-", including a blank, means the value is positive.
            if (sign == "-")
                amount = amount * (-1);

            return amount;
        }
        #endregion HELPERS
    }

    /// <summary>
    /// Holds the fields of one 420 record as filled by the K420 helpers. The parsers set guide,
    /// part number, description, price, quantity and the package flag, and getK420SingleRecords
    /// also sets r420HasMutFlag.
    /// </summary>
    public class K420Record
    {
        public string r420GuideNumber;
        public string r420PartNumber;
        public string r420Description;
        public string r420Indicator;
        public Currency r420PartPrice;
        public Currency r420NeededQuantity;
        public bool r420IsPartPackage;
        public bool r420AlreadyUpdated;
        public bool r420RepMatch;
        public bool r420HasMutFlag;

        /// <summary>
        /// Sets three flags explicitly; bool fields already default to false, so r420IsPartPackage
        /// also starts false.
        /// </summary>
        public K420Record()
        {
            r420AlreadyUpdated = false;
            r420RepMatch = false;
            r420HasMutFlag = false;
        }
    }
    /// <summary>
    /// Plain holder whose constructor starts r310IdArt as a single blank, while the other string
    /// fields stay null.
    /// </summary>
    public class K310Record
    {
        public string r310MutationCode;
        public string r310GuideNumber;
        public string r310IdArt;
        public string r310StatusCode;

        public K310Record()
        {
            r310IdArt = " ";
        }

    }
}
