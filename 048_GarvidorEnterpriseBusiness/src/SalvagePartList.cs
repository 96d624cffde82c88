/*
 * Builds P8003 part records for the salvage parts on an assessment's repairs. Each part is priced
 * with the PC markup and paired with a manufacturer part number and price read from the output90
 * stream. Load resets the collection and reads the output90 part lines. It then takes the markup
 * from the assessment and maps each eligible salvage part. The P8003Collection property can be
 * used only after Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Utils;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
	public class SalvagePartList : AbstractPartList, IPartList
	{
		/// <summary>
		/// Null until Load runs; the P8003Collection property relies on that to detect a missing
		/// Load.
		/// </summary>
		private P8003Collection m_records;
		private AmountIndicatorCharMapper m_charMapper = new AmountIndicatorCharMapper();
        /// <summary>
        /// Zero until Load replaces it from the assessment, before any part is priced.
        /// </summary>
        private Currency m_markUp = new Currency(0.0);
                
		public SalvagePartList()
		{
		}

		#region IPartList Members
		public int Load(AssessmentDocument assessmentDoc, Stream output90)
		{
			AxTrace.TraceEnter();

			m_records = new P8003Collection();
			// The code is left-padded to four characters and its first two are kept, e.g. "0123"
			// gives "01".
			string manufDatCode = (assessmentDoc.Root as Assessment).DamageEstimate.Model.ManufDatCode.PadLeft(4, ' ');
			string shortDatCode = manufDatCode.Substring(0, 2);

			// loading OEM parts from output90 file
			try
			{
				// Must precede mapping, since MapP8003 looks up each part's OEM number and price
				// in these arrays.
				GetManufPartNumbersFromOutput90(output90, out string[] partnumbers, out double[] prices);

				// Set the PC markup - we want to check to see if we are using it
				SetPCMarkUpFromAssessment(assessmentDoc.Root as Assessment);

				// The markup is already set at this point, which ApplyMarkUpToSalvageParts needs
				// because it passes m_markUp as the fallback.
				foreach (Repair repair in (assessmentDoc.Root as Assessment).DamageEstimate.Repair)
				{
					if (repair.SalvagePart != null)
					{
						foreach (SalvagePart salvagePart in repair.SalvagePart)
						{
							bool addToPartList = false;

							// A part is mapped when its replacement type is neither Inserted nor
							// Uninitialised, or otherwise when its ConfirmationStatus is zero or
							// more.
							if (salvagePart.ReplacementType != PartTypeEnum.Inserted && salvagePart.ReplacementType != PartTypeEnum.Uninitialised)
							{
								addToPartList = true;
							}
							else if (salvagePart.ConfirmationStatus >= 0)
							{
								addToPartList = true;
							}
							if (addToPartList)
								MapP8003(salvagePart, shortDatCode, partnumbers, prices);
						}
					}
				}
			}
			catch (Exception ex)
			{
				AxTrace.TraceException("Loading SalvagePartList: " + ex.ToString());
				// Errors are traced and rethrown with their stack intact.
				throw;
			}
			

			AxTrace.TraceExit(m_records.Count.ToString());
			// The count equals the number of salvage parts mapped.
			return m_records.Count;
		}

        /// <summary>
        /// Retrieves and sets the PCMarkup from an assessment
        /// </summary>
        /// <param name="assessment">The assessment holding the PC markup.</param>
        public void SetPCMarkUpFromAssessment( Assessment assessment)
        {
            // Invoke the Mase method to return the PCMarkup
            m_markUp = AssessmentHelperCommon.GetPCMarkUpFromAssessment( assessment );
        }

        /// <summary>
        /// Returns the net salvage amount plus markup. With AddMarkUPAsAPercentOfOEM the markup is
        /// a percent of the discounted OEM amount: net 80, OEM 200, discount 10 and markup 5 give
        /// 80 + 180/100*5 = 89. Otherwise the markup is a percent of Amount, e.g. net 80, Amount
        /// 100 and markup 5 give 85.
        /// </summary>
        private double ApplyMarkUpToSalvageParts(SalvagePart salvagePart)
        {
            double retVal = 0.0;

            // Mase method to get the PC Markup
            Currency markUp = AssessmentHelperCommon.GetPCMarkUpForSalvagePart(salvagePart, m_markUp);
            Currency amt = AssessmentHelperCommon.GetNetSalvagePartAmount(salvagePart);

            // Markups that round to 0.00 at two decimals count as none and leave the net amount.
            if( markUp.ToString("f2") != "0.00")
            {
                if (ConfigManager.GetBoolean("AddMarkUPAsAPercentOfOEM", false))
                {
                    Currency oemAmt = new Currency(0);

                    if (!salvagePart.IsNull.DiscountPC)
                    {
                        oemAmt = salvagePart.OEMAmount - ((salvagePart.OEMAmount / 100) * salvagePart.DiscountPC);
                    }
                    else
                    {
                        oemAmt = salvagePart.OEMAmount;
                    }
                    
                    // We want to access this config setting- allows us to calculate a markup as a % of the OEM price
                    retVal = amt + ((oemAmt / 100) * markUp);
                  
                }
                else
                {
                    retVal = amt + ((salvagePart.Amount / 100) * markUp);
                }
            }
            else
            {
                retVal = amt;
            }

            return retVal;
        }

		private void MapP8003(SalvagePart salvagePart, string shortDatCode, string[] partNumbers, double[] partPrices)
		{
			P8003Record record = new P8003Record();

			record.ManufDatCode = shortDatCode;
			record.SupplierCode = m_charMapper.GetSupplierCodeForRepair(salvagePart);

			// Part numbers are right-padded to 18 characters; a null part number leaves the field
			// unset.
			if (!salvagePart.IsNull.PartNumber)
				record.PartNumber = salvagePart.PartNumber.PadRight(18, ' ');
                        
            // This returns the net salvage part amount with the PC markup applied
            record.PartPrice = ApplyMarkUpToSalvageParts(salvagePart);

			// mapping OEM value Part Number
			// we just check here to see which part number is OEM and which is Alternate
			for (int i = 0; i < partNumbers.Length; ++i)
			{
				string pNum;

				// The OEM part number is matched if present, otherwise the part's own number; the
				// first equal entry supplies OEM number and price, and with no match both fields
				// stay unset.
				if (salvagePart.IsNull.OEMPartNumber)
				{
					pNum = salvagePart.PartNumber;
				}
				else
				{
					pNum = salvagePart.OEMPartNumber;
				}

				if (partNumbers[i] == pNum)
				{
					record.OEMPartNumber = partNumbers[i].PadRight(18, ' ');
					record.OEMPartPrice = partPrices[i];
					break;
				}
			}

			m_records.Add(record);
		}

		/// <summary>
		/// Throws InvalidOperationException until Load has run.
		/// </summary>
		public P8003Collection P8003Collection 
		{ 
			get
			{
				if (m_records == null)
				{
					throw new InvalidOperationException("You need to call Load before accessing the P8003Collection property.");
				}

				return m_records; 
			}
		}
		#endregion

		/// <summary>
		/// Reads the whole stream from the start as one string and steps through it in
		/// 128-character slots. A slot starting with "70" yields a trimmed 18-character part number
		/// at offset 26 and a price from the 9 characters at offset 44.
		/// </summary>
		private void GetManufPartNumbersFromOutput90(Stream output90Stream, out string[] partnumbers, out double[] prices)
		{
			partnumbers = null;
			prices = null;

			AxTrace.TraceEnter();

			output90Stream.Seek(0, SeekOrigin.Begin);
			StreamReader reader = new StreamReader(output90Stream);
			string line = reader.ReadToEnd();

			List<string> partNumberList = new List<string>();
			List<double> priceList = new List<double>();

			int lineNumber = 0;
			int totalLength = line.Length;			
			
			// loop reading lines
			while (lineNumber < totalLength)
			{
				string xline = line.Substring(lineNumber, 2);
				if (xline == "70")
				{
					// The description is used only in the trace message.
					string description = line.Substring(lineNumber + 6, 20);
					string pricePartNumber = line.Substring(lineNumber + 26, 18);
					double partPrice = this.ReadPrice(line.Substring(lineNumber + 44,9));
				
					partNumberList.Add(pricePartNumber.Trim());
					priceList.Add(partPrice);

					AxTrace.Trace("Found part line [" + description + "] Part Number [" + pricePartNumber + "] Part Price [" + partPrice.ToString() + "]");
				}
				lineNumber += 128; //we go to the next line
			}

			AxTrace.TraceExit();

			partnumbers = partNumberList.ToArray();
			prices = priceList.ToArray();
		}

		/// <summary>
		/// Treats the first nine characters as an integer with two implied decimals, so "000012345"
		/// gives 123.45; a string shorter than nine characters gives 0.
		/// </summary>
		private double ReadPrice(string priceStr)
		{
			double retVal = 0;

			if (priceStr.Length >= 9)
			{
				int price = Convert.ToInt32(priceStr.Substring(0, 9));
                double divider = Math.Pow(10, 2);
				retVal = price / divider;
			}

			return retVal;
		}
	}
}
