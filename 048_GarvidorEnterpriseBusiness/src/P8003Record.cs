/*
 * Builds one fixed-width text line of a parts price extract from a part's manufacturer code,
 * supplier, part numbers, prices and guide number. Setting ManufDatCode converts the incoming code
 * through a static alpha-to-code table, falling back to the zero-padded raw code. The string
 * properties pad or scale each value to its column width, and ToString joins those columns with
 * the current date in a fixed order.
 */
using System;
using System.Text;

namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// Detail record for a Pxx03 extract
	/// </summary>
	public class P8003Record
    {
        #region Fields
        /// <summary>
        /// Holds the already converted code; it is set only through the ManufDatCode setter.
        /// </summary>
        private string m_ManufCode;
		private int m_SupplierCode;
		private string m_OEMPartNumber;
		private string m_PartNumber;
		private double m_PartPrice;
        private double m_OEMPartPrice;
		private int m_GuideNumber;

        #endregion

        #region Construction
        public P8003Record()
		{
		}

        #endregion

        #region Properties
        public string ManufDatCode
        {
            set
            {
                // Conversion happens on assignment, so the stored value is the internal code and
                // not the raw input.
                m_ManufCode = ConvertManufDatCodeToInternal(value);
            }
        }

        public string ManufCodeString
        {
            // m_ManufCode is a string, so the numeric format does not pad it. The width comes from
            // ConvertManufDatCodeToInternal, and an unset code yields an empty column.
            get { return (string.Format("{0:00}", m_ManufCode)); }
        }

		public string OEMPartNumber
		{
			// Right-aligned in 18 characters; longer values are kept whole.
			get { return (string.Format("{0,18}", m_OEMPartNumber)); }
			set { m_OEMPartNumber = value; }
		}

		public int SupplierCode
		{
			get { return m_SupplierCode; }
			set { m_SupplierCode = value; }
		}

		protected string SupplierCodeString
		{
			// Three digits with leading zeros, so 7 becomes "007".
			get { return m_SupplierCode.ToString("000"); }
		}

		public string PartNumber
		{
			get { return string.Format("{0,18}", m_PartNumber); }
			set { m_PartNumber = value; }
		}

		public double PartPrice
		{
			get { return m_PartPrice; }
			set { m_PartPrice = value; }
		}

		public string PartPriceString
		{
			// Prices are written in hundredths as nine digits, so 12.5 becomes 1250, written
			// "000001250".
			get { return (m_PartPrice * 100).ToString("000000000"); }
		}

		public double OEMPartPrice
		{
			get { return m_OEMPartPrice; }
			set { m_OEMPartPrice = value; }
		}

		public int GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		public string OEMPartPriceString
		{
			get { return (m_OEMPartPrice * 100).ToString("000000000"); }
		}

		#endregion

		public override string ToString()
		{

            // Dates are written as DDMMYYYY.
            System.DateTime now = System.DateTime.Now;
            // The current date fills both date columns, so the same record gives different lines
            // on different days.
            string repairDate = now.ToString("ddMMyyyy");
            // Guide numbers of up to three characters are zero-padded to four, so 42 becomes
            // "0042". The result is then left-aligned in 18 characters.
            string smGuideNumber = (Convert.ToString(GuideNumber).Length <= 3) ? Convert.ToString(GuideNumber).PadLeft(4, '0') : Convert.ToString(GuideNumber);
            smGuideNumber = Convert.ToString(smGuideNumber).Trim().PadRight(18, ' ');

            StringBuilder output = new StringBuilder();
            // Column order: code, guide number, a literal "0", supplier, part number, date, price,
            // "0" and ten spaces, then the same date, price and filler pattern for the OEM part.
            output.Append(ManufCodeString);
			output.Append(smGuideNumber);
			output.Append("0");
			output.Append(SupplierCodeString);
			output.Append(PartNumber);
			output.Append(repairDate);
			output.Append(PartPriceString);
			output.Append("0");
			output.Append("          "); // 10 spaces
			output.Append(OEMPartNumber);
			output.Append(repairDate);
			output.Append(OEMPartPriceString);
			output.Append("0");
			output.Append("          "); // 10 spaces
			
			return output.ToString();
		}

        /// <summary>
        /// This method maps external systems namespace to the standard Jalrozo Vista DataExtract namespace
        /// </summary>
        /// <param name="ManufDatCode"></param>
        public static string ConvertManufDatCodeToInternal(string ManufDatCode)
        {
            // "0" marks not found; a match sets the two-character code from the table.
            string Code="0";
            // Simple mapping against the static alpha to code table
            foreach (ModelMapEntry entry in ModelMap)
            {
                // Matching is exact and case-sensitive, so the table's leading space must be
                // present: " A" maps, while "A" falls through.
                if (entry.Alpha.Equals(ManufDatCode))
                {
                    Code = entry.Code;
                    break;
                }
            }

            if (Code == "0")
            {                
                // Not found in Alpha to Code mapping. Assume we can use the raw ManufDatCode
                try
                {
                    // Unmapped codes are trimmed and zero-padded to two characters, so "A" becomes
                    // "0A" and "7" becomes "07". A null code throws on Trim, and that exception is
                    // wrapped in a CalculationException.
                    Code = ManufDatCode.Trim().PadLeft(2, '0');
                }
                catch (Exception ex)
                {
                    throw new CalculationException("Invalid ManufDatCode specified in ConvertManufDatCodeToInternal", ex);
                }
            }

             return Code;
        }

        #region Private Classes

        // Mapping of alpha character ManufDatCode to Jalrozo proprietary codes
        private class ModelMapEntry
        {
            private string m_Alpha = "";
            private string m_Code = "";

            public ModelMapEntry(string Alpha, string Code)
            {
                this.Alpha = Alpha;
                this.Code = Code;
            }


            public string Alpha
            {
                get { return m_Alpha; }
                set { m_Alpha = value; }
            }


            public string Code
            {
                get { return m_Code; }
                set { m_Code = value; }
            }
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// The table is searched in order and the first exact match wins; the "*" key has no
        /// leading space.
        /// </summary>
        static private ModelMapEntry[] ModelMap =
            {
                   new ModelMapEntry(" A", "10"), 
                   new ModelMapEntry(" B", "11"),
                   new ModelMapEntry(" C", "12"),
                   new ModelMapEntry(" D", "13"),
                   new ModelMapEntry(" E", "25"),
                   new ModelMapEntry(" F", "29"),
                   new ModelMapEntry(" G", "32"),
                   new ModelMapEntry(" H", "35"),
                   new ModelMapEntry(" I", "36"),
                   new ModelMapEntry(" J", "40"),
                   new ModelMapEntry(" K", "41"),
                   new ModelMapEntry(" L", "42"),
                   new ModelMapEntry(" M", "45"),
                   new ModelMapEntry(" N", "46"),
                   new ModelMapEntry(" P", "48"),
                   new ModelMapEntry(" Q", "49"),
                   new ModelMapEntry(" Z", "71"),
                   new ModelMapEntry(" R", "50"),
                   new ModelMapEntry(" S", "55"),
                   new ModelMapEntry(" T", "56"),
                   new ModelMapEntry(" U", "57"),
                   new ModelMapEntry(" V", "58"),
                   new ModelMapEntry(" W", "59"),
                   new ModelMapEntry(" X", "62"),
                   new ModelMapEntry(" Y", "70"),
                   new ModelMapEntry("*", "90")
            };

        #endregion


    }
    
}
