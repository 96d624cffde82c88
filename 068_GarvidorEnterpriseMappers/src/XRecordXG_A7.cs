/*
 * Converts one fixed-width text record (record id XG, subtype A7) to and from the price and
 * adjustment attributes of the mapper's current valuation. Load slices an incoming string into
 * typed private fields in a fixed order. MapDoc then copies those fields into the valuation, or
 * fills them from it, depending on mapper.IsReading. GetStringFromData writes the fields back out
 * at the same widths. Because all three steps share the private fields, MapDoc must run after Load
 * when reading and before GetStringFromData when writing. Failures in each step are rethrown
 * wrapped in XRecordMapperException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	class XRecordXG_A7 : XRecordBase
	{
		/// <summary>
		/// Field widths in record order; entry i is the width of the i-th field both when writing
		/// and when reading, so an edit here changes both directions at once. The widths sum to 109
		/// characters: 21 for the header fields, 36 for the five prices and the selection, 45 for
		/// mileage and the eight adjustments, and 7 for the final valuation.
		/// </summary>
		static int[] LengthLookup = new int[]	{ 2,4,1,2,1,6,4,1,7,7,7,7,7,1,5,5,5,5,5,5,5,5,5,7};

		#region Variables

		private XRecordString m_RecID = new XRecordString();
		private XRecordString m_Filler = new XRecordString();
		private XRecordString m_SubType = new XRecordString();
		private XRecordInt m_Guide = new XRecordInt();
		private XRecordString m_EditionDate = new XRecordString();
		private XRecordInt m_PageNumber = new XRecordInt();
		private XRecordBool m_Telephone = new XRecordBool();

		private XRecordDouble m_TopPrice = new XRecordDouble();
		private XRecordDouble m_MidPrice = new XRecordDouble();
		private XRecordDouble m_LowPrice = new XRecordDouble();
		private XRecordDouble m_BottomPrice = new XRecordDouble();
		private XRecordDouble m_BasePrice = new XRecordDouble();
		private XRecordInt m_PriceSelected = new XRecordInt();

		private XRecordInt m_GuideMileage = new XRecordInt();
		/// <summary>
		/// Each adjustment is held as a Plus/Minus pair of unsigned amounts. For mileage, condition
		/// and plate, the valuation keeps one signed amount, which DDX_PriceAdjustment splits or
		/// recombines.
		/// </summary>
		private XRecordDouble m_MileageAdjustmentPlus = new XRecordDouble();
		private XRecordDouble m_MileageAdjustmentMinus = new XRecordDouble();
		private XRecordDouble m_ConditionAdjustmentPlus = new XRecordDouble();
		private XRecordDouble m_ConditionAdjustmentMinus= new XRecordDouble();
		private XRecordDouble m_OptionsAdjustmentPlus = new XRecordDouble();
		private XRecordDouble m_OptionsAdjustmentMinus = new XRecordDouble();
		private XRecordDouble m_PlateAdjustmentPlus = new XRecordDouble();
		private XRecordDouble m_PlateAdjustmentMinus= new XRecordDouble();
		private XRecordDouble m_FinalValuation = new XRecordDouble();

		#endregion

		public XRecordXG_A7() : base()
		{

		}

		public override string GetStringFromData()
		{
			// Fields are appended in the same order and with the same widths that GetFromString
			// consumes them, so the output can be passed back to Load.
			StringBuilder data = new StringBuilder();
			try 
			{
				data.Append(base.AsString(m_RecID, LengthLookup[0]));	
				data.Append(base.AsString(m_Filler, LengthLookup[1]));	
				data.Append(base.AsString(m_VIN, LengthLookup[2]));	
				data.Append(base.AsString(m_SubType, LengthLookup[3]));	
				// Numeric fields pass '0' as padding, while the text fields above pass no pad
				// character.
				data.Append(base.AsString(m_Guide, LengthLookup[4],'0'));
				data.Append(base.AsString(m_EditionDate, LengthLookup[5]));
				data.Append(base.AsString(m_PageNumber, LengthLookup[6],'0'));
				data.Append(base.BoolTFAsString(m_Telephone, LengthLookup[7],'F'));

				data.Append(base.AsString(m_TopPrice, LengthLookup[8],0,'0'));	
				data.Append(base.AsString(m_MidPrice, LengthLookup[9],0,'0'));	
				data.Append(base.AsString(m_LowPrice, LengthLookup[10],0,'0'));	
				data.Append(base.AsString(m_BottomPrice, LengthLookup[11],0,'0'));	
				data.Append(base.AsString(m_BasePrice, LengthLookup[12],0,'0'));	
				data.Append(base.AsString(m_PriceSelected, LengthLookup[13],'0'));

				data.Append(base.AsString(m_GuideMileage, LengthLookup[14],'0'));
				data.Append(base.AsString(m_MileageAdjustmentPlus, LengthLookup[15],0,'0'));
				data.Append(base.AsString(m_MileageAdjustmentMinus, LengthLookup[16],0,'0'));
				data.Append(base.AsString(m_ConditionAdjustmentPlus, LengthLookup[17],0,'0'));
				data.Append(base.AsString(m_ConditionAdjustmentMinus, LengthLookup[18],0,'0'));
				data.Append(base.AsString(m_OptionsAdjustmentPlus, LengthLookup[19],0,'0'));
				data.Append(base.AsString(m_OptionsAdjustmentMinus, LengthLookup[20],0,'0'));
				data.Append(base.AsString(m_PlateAdjustmentPlus, LengthLookup[21],0,'0'));
				data.Append(base.AsString(m_PlateAdjustmentMinus, LengthLookup[22],0,'0'));
				data.Append(base.AsString(m_FinalValuation, LengthLookup[23],0,'0'));

			}
			catch (Exception ex)
			{
				// The caught exception is kept as the inner exception so the failing field's error
				// is not lost.
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name,ex );
			}
			return data.ToString();
		}

		public override void Load(string xRecDataString)
		{
			// Load only delegates; the string is consumed piece by piece in GetFromString.
			this.GetFromString(xRecDataString);
		}
		
		private void GetFromString(string data)
		{
			// Each Read call takes its width from the front of data, passed by ref, and leaves the
			// rest for the next call, so the order of these statements defines the record layout.
			// The record id is read before the try block, so a failure on it is not wrapped in
			// XRecordMapperException.
			m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);

			try
			{
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);	
				m_VIN = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_Guide = XRecordInt.ReadInt(ref data, LengthLookup[4]);
				m_EditionDate = XRecordString.ReadString(ref data, LengthLookup[5]);
				m_PageNumber = XRecordInt.ReadInt(ref data, LengthLookup[6]);
				m_Telephone = XRecordBool.ReadBool(ref data, LengthLookup[7]);

				m_TopPrice = XRecordDouble.ReadDouble(ref data, LengthLookup[8]);	
				m_MidPrice = XRecordDouble.ReadDouble(ref data, LengthLookup[9]);	
				m_LowPrice = XRecordDouble.ReadDouble(ref data, LengthLookup[10]);	
				m_BottomPrice = XRecordDouble.ReadDouble(ref data, LengthLookup[11]);	
				m_BasePrice = XRecordDouble.ReadDouble(ref data, LengthLookup[12]);	
				m_PriceSelected = XRecordInt.ReadInt(ref data, LengthLookup[13]);
				m_GuideMileage = XRecordInt.ReadInt(ref data, LengthLookup[14]);
				m_MileageAdjustmentPlus = XRecordDouble.ReadDouble(ref data, LengthLookup[15]);
				m_MileageAdjustmentMinus = XRecordDouble.ReadDouble(ref data, LengthLookup[16]);
				m_ConditionAdjustmentPlus = XRecordDouble.ReadDouble(ref data, LengthLookup[18]); 
				m_ConditionAdjustmentMinus = XRecordDouble.ReadDouble(ref data, LengthLookup[17]);
				m_OptionsAdjustmentPlus = XRecordDouble.ReadDouble(ref data, LengthLookup[20]);
				m_OptionsAdjustmentMinus = XRecordDouble.ReadDouble(ref data, LengthLookup[19]);
				m_PlateAdjustmentPlus = XRecordDouble.ReadDouble(ref data, LengthLookup[22]);
				m_PlateAdjustmentMinus = XRecordDouble.ReadDouble(ref data, LengthLookup[21]);
				m_FinalValuation = XRecordDouble.ReadDouble(ref data, LengthLookup[23]);
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}
		}
			
		public override void MapDoc(XRecordMapper mapper)
		{
			try
			{
				// All attributes below come from this valuation; if it is null, the first
				// attribute access throws and the catch rethrows it wrapped.
				Valuation valuation = mapper.CurrentValuation;

				// The record identifiers and filler are given as fixed values rather than mapped
				// from attributes.
				DDX(m_RecID, "XG");
				DDX(m_Filler, "");
				DDX(m_VIN, "2");
				DDX(m_SubType, "A7");
				// Guide and edition date go through helpers because their record form differs from
				// the attribute form.
				DDX_ValuationGuide(mapper, m_Guide, valuation.Attributes["ValuationGuide"]);
				DDX_EditionDate(mapper, valuation);
				// Here the record value is copied into the attribute when reading, and the
				// attribute fills the field when writing.
				DDX(m_PageNumber, valuation.Attributes["PageNumber"], mapper.IsReading);
				DDX(m_Telephone, valuation.Attributes["SpecialTelephone"], mapper.IsReading);

				DDX(m_TopPrice, valuation.Attributes["TopPrice"], mapper.IsReading);
				DDX(m_MidPrice, valuation.Attributes["MidPrice"], mapper.IsReading);
				DDX(m_LowPrice, valuation.Attributes["LowPrice"], mapper.IsReading);
				DDX(m_BottomPrice, valuation.Attributes["BottomPrice"], mapper.IsReading);
				DDX(m_BasePrice, valuation.Attributes["BasePrice"], mapper.IsReading);
				DDX(m_PriceSelected, valuation.Attributes["PriceSelected"], mapper.IsReading);

				DDX(m_GuideMileage, valuation.Attributes["GuideMileage"], mapper.IsReading);
				// Options adjustments map each half to its own attribute, whereas mileage,
				// condition and plate adjustments below are combined into one signed attribute.
				DDX(m_OptionsAdjustmentPlus, valuation.Attributes["OptionsAdjustment"], mapper.IsReading);
				DDX(m_OptionsAdjustmentMinus, valuation.Attributes["MinusOptionsAdjustment"], mapper.IsReading);
				DDX_PriceAdjustment(m_MileageAdjustmentPlus, m_MileageAdjustmentMinus, mapper ,valuation, "MileageAdjustment");
				DDX_PriceAdjustment(m_ConditionAdjustmentPlus, m_ConditionAdjustmentMinus, mapper ,valuation, "ConditionAdjustment");
				DDX_PriceAdjustment(m_PlateAdjustmentPlus, m_PlateAdjustmentMinus, mapper ,valuation, "PlateAdjustment");
				DDX(m_FinalValuation, valuation.Attributes["FinalValuation"], mapper.IsReading);
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_A7.cs",ex);
			}
		}

		/// <summary>
		/// Maps one Plus/Minus pair to the single signed attribute named by field. When reading,
		/// the attribute gets Plus minus Minus; for example, Plus 0 and Minus 250 give -250. When
		/// writing, a positive amount goes to Plus and Minus is blanked. Any other amount goes to
		/// Minus as its absolute value and Plus is blanked, so 0 is written as a Minus of 0. A null
		/// attribute leaves both fields untouched when writing.
		/// </summary>
		private void DDX_PriceAdjustment(XRecordDouble adjustmentPlus, XRecordDouble adjustmentMinus, XRecordMapper mapper, Valuation valuation, string field)
		{
			if (mapper.IsReading)
			{
				double size = adjustmentPlus.Value -  adjustmentMinus.Value;
				this.DDX(ref size, valuation.Attributes[field], mapper.IsReading);
			}
			else
			{
				if (valuation.Attributes[field].Value != null)
				{
					Currency size = (valuation.Attributes[field].Value as Currency);
					double dblValue = (double)size;

					if (dblValue > 0)
					{
						this.DDX(adjustmentPlus, dblValue);
						adjustmentMinus.IsBlank = true;
					}
					else
					{
						if (dblValue < 0)
							dblValue = dblValue * -1;
				
						this.DDX(adjustmentMinus, dblValue);
						adjustmentPlus.IsBlank = true;
					}
				}
			}
		}

		/// <summary>
		/// Converts between the 6-character edition date field and the valuation, with the form
		/// chosen by guide. For the SPECIAL guide the field is a ddMMyy date mapped to
		/// SpecialEditionDate. For any other guide only month and year are used, mapped to
		/// EditionMonth and EditionYear. A blank field is skipped when reading.
		/// </summary>
		private void DDX_EditionDate(XRecordMapper mapper, Valuation valuation)
		{
			if (mapper.IsReading)
			{
				if (valuation.ValuationGuide == ValuationGuideEnum.SPECIAL)
				{
					if (!m_EditionDate.IsBlank)
					{
						string timeData = m_EditionDate.Value;
						XRecordDate time = XRecordDate.ReadDate(ref timeData, 6);
						DDX(time, valuation.Attributes["SpecialEditionDate"],mapper.IsReading);
					}

				}
				else
				{
					if (!m_EditionDate.IsBlank)
					{
						// Characters 0-1 are ignored. For example, "010399" gives month 3 and year
						// 99, which the window below turns into 1999, and "010724" gives month 7
						// and year 2024.
						int month = Convert.ToInt32(m_EditionDate.Value.Substring(2, 2));
						int year = Convert.ToInt32(m_EditionDate.Value.Substring(4,2));
						// Two-digit years 00-49 map to 2000-2049, and 50-99 map to 1950-1999.
						if (year < 50)
							year = year + 2000;
						else
							year = year + 1900;

						this.DDX(ref month, valuation.Attributes["EditionMonth"],mapper.IsReading);
						this.DDX(ref year, valuation.Attributes["EditionYear"],mapper.IsReading);
					}
				}
			}
			else
			{
				// When writing, the edition date is left unset unless the guide attribute has a
				// value.
				if (valuation.Attributes["ValuationGuide"].Value != null)
				{
					if (valuation.ValuationGuide == ValuationGuideEnum.SPECIAL)
					{
						if (valuation.Attributes["SpecialEditionDate"].Value != null)
						{	
							XRecordDate time = new XRecordDate();
							// With IsReading false, this fills time from the attribute, and the
							// result is then formatted as ddMMyy into the record field.
							DDX(time, valuation.Attributes["SpecialEditionDate"],mapper.IsReading);
							string result = time.Value.ToString("ddMMyy");
							DDX(m_EditionDate, result);
						}
					}
					else
					{
						if (valuation.Attributes["EditionYear"].Value != null &&
							valuation.Attributes["EditionMonth"].Value != null)
						{
							int month = valuation.EditionMonth;
							int year = valuation.EditionYear;

							
							// Reduces the year to two digits, so 1999 gives 99 and 2024 gives 24.
							// The day is always written as 01, so March 1999 becomes "010399".
							// Years 1950-2049 read back to the same value.
							if (year < 2000)
								year = year - 1900;
							else
								year = year - 2000;

							string result = String.Format("01{0:D2}{1:D2}", month, year);
							DDX(m_EditionDate, result);
						}
					}
				}
			}
		}

		#region XRecordBase Members


		public override List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
