/*
 * Builds a list of EstimorphPart objects from the component's XML output and turns the selected
 * alternatives into P8003 records. Set ManufDatCode and call LoadFromXML first. It parses the XML,
 * puts back the leading zeros of part numbers using the fixed-width 90 input, and validates each
 * part against the database. GetMutation and GetAsP8003Collection then pair manufacturer parts
 * with selected supplier parts that share a guide number.
 */
using System;
using System.Collections;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;

namespace Garvidor.Enterprise.Business
{
	public class EstimorphPartsList
	{
		private ArrayList m_Parts;
		public string ManufDatCode;

		public EstimorphPartsList()
		{
			m_Parts = new ArrayList();
		}

		public int GetMutation(int guideNumber)
		{
			int retval = 0;
			foreach (EstimorphPart ep in m_Parts)
			{
				// A selected alternative is a non-manufacturer part with a non-empty selection
				// indicator. The first one with a matching guide number wins, and 0 means none
				// matched.
				if (! ep.IsManufPart && ep.SelectionIndicator != "" && ep.SelectionIndicator != null && ep.GuideNumber == guideNumber)
				{
					retval = ep.MutationCode;
					break;
				}
			}
			return retval;
		}

		public int LoadFromXML(string estimorphOutput, string output90)
		{
			AxTrace.TraceEnter();

			//populate part list
			m_Parts = new ArrayList();

			// Get manuf part numbers (because ESTIMORPH.DLL strips leading zeros!)
			string[] manufPartNumbers = ExtractManufPartNumbersFromInput90(output90);

			bool isEstimorphOutputCorrect = true;
			// ManufDatCode must be non-null. "123" becomes " 123", so the manufacturer code given
			// to every part is " 1".
			string mdc = ManufDatCode.PadLeft(4,' ');
			string mf = mdc.Substring(0,2);

			using (AEPersistence persist = new AEPersistence())
			{
				XMLDXFile file = new XMLDXFile();
				try
				{
					file.OpenXMLString(estimorphOutput);
				}
				catch (Exception ex)
				{
					// A parse failure is only traced, so the method returns 0 parts rather than
					// throwing.
					isEstimorphOutputCorrect = false;
					AxTrace.TraceException("LoadFromXML - parsing XML : " + ex.ToString());
				}
				if (isEstimorphOutputCorrect)
				{
					if (file.BeginNode("/AssessmentInfo/PartList",false,true))
					{
						if (file.BeginNode("/AssessmentInfo/PartList/Part",true))
						{
							while (file.BeginNode("Part",false))
							{
								// An error in one Part node, including a validation failure, is
								// traced and that node is skipped, so the remaining parts still
								// load.
								try
								{
									EstimorphPart part = new EstimorphPart();
									part.ManufCode = mf;
									part.GuideNumber = file.ReadIntValue("GuideNb");
									part.Description = file.ReadValue("Description");
									part.PartNumber = file.ReadValue("PartNb"); 

									string sc = file.ReadValue("SupplierCode");
									if (sc != null)
										part.SupplierCode = sc.Trim();
									part.SupplierName = file.ReadValue("SupplierName");    
									part.SelectionIndicator = file.ReadValue("SelectionIndicator");
									part.Price = file.ReadFloatValue("Price");

									if (part.PartNumber != null)
									{
										// update the part number in the part, with value from the input 90
										for (int i = 0; i < manufPartNumbers.Length; i++)
										{
											// Spaces and leading zeros are dropped on both sides,
											// so "00123" from the input 90 matches "123" from the
											// XML, and the zero-padded form replaces it.
											if (manufPartNumbers[i].Trim().TrimStart('0') == part.PartNumber.Trim().TrimStart('0'))
											{
												AxTrace.Trace("Replacing part number [" + part.PartNumber + "] with [" + manufPartNumbers[i] + "]");
												part.PartNumber = manufPartNumbers[i];
												break;
											}
										}
										part.Validate(persist);
										m_Parts.Add(part);
									}
									else
									{
										AxTrace.TraceException("Null estimorph part number found. Estimorph output:\n " + estimorphOutput + "\n Output90:\n" + output90 + "\n----------------------------------------------------------------------");
									}
								}
								catch(Exception ex)
								{
									AxTrace.TraceException("Loading EstimorphPartsList from XML: " + ex.ToString());
								}
							}
						}
					}
				}
				file.Close(); 
			}
			AxTrace.TraceExit(m_Parts.Count.ToString());
			return m_Parts.Count;
		}

		public P8003Collection GetAsP8003Collection()
		{
			AxTrace.TraceEnter();
			P8003Collection retval = new P8003Collection();
			foreach (EstimorphPart ep in m_Parts)
			{
				//initialise oe part/price
				ArrayList tmp = new ArrayList();

				// Each selected alternative that shares this manufacturer part's guide number gets
				// the OEM part number and price. The manufacturer part is then flagged
				// HasMutations, and Find keeps each alternative record from being added twice.
				if (ep.IsManufPart && ep.PartNumber.Trim() != "")
				{
					foreach (EstimorphPart ep2 in m_Parts)
					{
						if (! ep2.IsManufPart && ep2.SelectionIndicator != "" && ep2.SelectionIndicator != null && ep2.GuideNumber == ep.GuideNumber)
						{
							ep2.P8003Record.OEMPartNumber = ep.PartNumber;
							ep2.P8003Record.OEMPartPrice = ep.Price;
							tmp.Add(ep2);
						}
					}
				}

				foreach (EstimorphPart ep3 in tmp)
				{
					ep.HasMutations = true;

					if (retval.Find(ep3.P8003Record) == null)
						retval.Add(ep3.P8003Record);
				}
			}
			AxTrace.TraceExit();
			return retval;
		}

		private string[] ExtractManufPartNumbersFromInput90(string output90)
		{
			AxTrace.TraceEnter();

			ArrayList manufPartNumbers = new ArrayList();

			int length = output90.Length;
			int i=0;
			while (i < length)
			{
				// Records are fixed 128-character lines. A "70" record holds a 20-character part
				// type at offset 6 and an 18-character part number at offset 26. Substring throws
				// if the last record is shorter than the fields read.
				string sect_id = output90.Substring(i,2);  // Get 2 byte ID from the input record

				// Extract manuf part number from input text

				if (sect_id == "70")
				{
					string partType  = output90.Substring(i+6,20);  // Get the part type from the input text

					string manufPartNumber  = output90.Substring(i+26,18);  // Get the manuf part number from the input text

					manufPartNumbers.Add(manufPartNumber);
					AxTrace.Trace("Found part line [" + partType + "] Part Number [" + manufPartNumber + "]");
				}

				i = i + 128; // Reached next line for output 90 0-127
			}
			AxTrace.TraceExit();
			return (string[]) manufPartNumbers.ToArray(typeof(string));
		}
	}
}
