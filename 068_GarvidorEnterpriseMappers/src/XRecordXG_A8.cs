/*
 * Converts the XG/A8 fixed-width record to and from the mapper's vehicle, salvage and valuation
 * entities. The record carries gearbox and registration code, salvage agreement flags and amounts,
 * recovery and storage charges, and a specialist name. Load consumes the string field by field
 * into the private fields, and MapDoc moves values between those fields and the entities in the
 * direction given by mapper.IsReading. GetStringFromData writes the fields back at the widths in
 * LengthLookup. When writing without a salvage entity, salvage-dependent fields are skipped or
 * blanked. Errors are rethrown as XRecordMapperException with the caught exception as inner
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	class XRecordXG_A8 : XRecordBase
	{
		/// <summary>
		/// Widths of the 25 fields in record order, shared by writing and reading; they sum to 127
		/// characters. The three 6-wide entries at positions 15-17 hold the charge fields, which
		/// DDX_XXX_CHARGE fills with six digits, "NIL" or "TBA".
		/// </summary>
		static int[] LengthLookup = new int[] {  2,4,1,2,2,1,1,1,1,1,1,
												7,7,6,7,6,6,6,15,10,1,
												35,1,1,2 };

		#region Variables

		private XRecordString m_RecID = new XRecordString();
		private XRecordString m_Filler = new XRecordString();
		private XRecordString m_SubType = new XRecordString();
		private XRecordString m_UnusedYearOfReg = new XRecordString();
		private XRecordString m_UnusedRegLetter = new XRecordString();
		private XRecordString m_VehicleGearBox = new XRecordString();
		private XRecordBool m_AVCashInLieuFlag = new XRecordBool();
		private XRecordBool m_AVValueAgreedFlag = new XRecordBool();
		private XRecordBool m_AVOwnerRetainsSalvageFlag = new XRecordBool(); // external claim so also O/R SALVAGE
		private XRecordBool m_AVNetworkToSalvageAgent = new XRecordBool();
		private XRecordDouble m_AVCashInLieu = new XRecordDouble();
		private XRecordDouble m_AVValueAgreed = new XRecordDouble();
		private XRecordDate m_AVDateValueAgreed = new XRecordDate();
		private XRecordDouble m_AVOwnerRetainsSalvage = new XRecordDouble(); // external claim so also O/R SALVAGE
		private XRecordString m_AVRecoveryCharge = new XRecordString();
		private XRecordString m_AVDailyStorageCharge = new XRecordString();
		private XRecordString m_AVTotalStorageCharge = new XRecordString();
		private XRecordString m_AVSalvageReference = new XRecordString();
		private XRecordString m_UnusedFiller1 = new XRecordString();
		private XRecordInt m_AVValuationSelected = new XRecordInt();
		private XRecordString m_SpecialistName = new XRecordString();
		private XRecordString m_AVNewForOld = new XRecordString();
		private XRecordString m_AVBidsObtained = new XRecordString();
	
		/// <summary>
		/// Mapped from the vehicle's RegCode attribute and written as the last field of the record.
		/// </summary>
		private XRecordString m_RegLetter = new XRecordString();

		#endregion

		public XRecordXG_A8() : base()
		{

		}

		public override string GetStringFromData()
		{
			StringBuilder data = new StringBuilder();
			try
			{
				data.Append(base.AsString(m_RecID, LengthLookup[0]));	
				data.Append(base.AsString(m_Filler, LengthLookup[1]));	
				data.Append(base.AsString(m_VIN, LengthLookup[2]));	
				data.Append(base.AsString(m_SubType, LengthLookup[3]));	
				data.Append(base.AsString(m_UnusedYearOfReg, LengthLookup[4]));
				data.Append(base.AsString(m_UnusedRegLetter, LengthLookup[5]));
				data.Append(base.AsString(m_VehicleGearBox, LengthLookup[6]));
				// Flags are written as Y/N. The two agreement flags pass a space as the last
				// argument, and the two salvage flags pass 'N'.
				data.Append(base.BoolYNAsString(m_AVCashInLieuFlag, LengthLookup[7],' '));
				data.Append(base.BoolYNAsString( m_AVValueAgreedFlag, LengthLookup[8],' '));
				data.Append(base.BoolYNAsString( m_AVOwnerRetainsSalvageFlag, LengthLookup[9],'N'));
				data.Append(base.BoolYNAsString( m_AVNetworkToSalvageAgent, LengthLookup[10],'N'));
				// Salvage amounts use the ND variants, which GetFromString pairs with ReadDoubleND
				// given a 0 argument.
				data.Append(base.DoubleNDAsString(m_AVCashInLieu,LengthLookup[11],0,'0'));
				data.Append(base.DoubleNDAsString(m_AVValueAgreed,LengthLookup[12],0,'0'));
				data.Append(base.AsString( m_AVDateValueAgreed, LengthLookup[13])); 
				data.Append(base.DoubleNDAsString(m_AVOwnerRetainsSalvage,LengthLookup[14],0,'0'));

				data.Append(base.AsString(m_AVRecoveryCharge, LengthLookup[15]));
				data.Append(base.AsString(m_AVDailyStorageCharge, LengthLookup[16]));
				data.Append(base.AsString(m_AVTotalStorageCharge, LengthLookup[17]));
				data.Append(base.AsString(m_AVSalvageReference, LengthLookup[18]));
				data.Append(base.AsString(m_UnusedFiller1, LengthLookup[19]));
				data.Append(base.AsString(m_AVValuationSelected, LengthLookup[20],'0'));
				data.Append(base.AsString(m_SpecialistName, LengthLookup[21])); 
				data.Append(base.AsString(m_AVNewForOld, LengthLookup[22])); 
				data.Append(base.AsString(m_AVBidsObtained, LengthLookup[23])); 

				data.Append(base.AsString(m_RegLetter, LengthLookup[24]));
			}
			catch (Exception e)
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
			}
			return data.ToString();
		}

		public override void Load(string xRecDataString)
		{
			
			this.GetFromString(xRecDataString);
			
		}

		
		private void GetFromString(string data)
		{
			// Each Read call removes its width from the front of data, passed by ref, so these
			// statements must stay in the same order as GetStringFromData. The record id is read
			// outside the try, so a failure on it is not wrapped.
			m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);

			try
			{
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);	
				m_VIN = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_UnusedYearOfReg = XRecordString.ReadString(ref data, LengthLookup[4]);
				m_UnusedRegLetter = XRecordString.ReadString(ref data, LengthLookup[5]);
				m_VehicleGearBox = XRecordString.ReadString(ref data, LengthLookup[6]);
				m_AVCashInLieuFlag = XRecordBool.ReadBool(ref data, LengthLookup[7]);
				m_AVValueAgreedFlag = XRecordBool.ReadBool(ref data, LengthLookup[8]);
				m_AVOwnerRetainsSalvageFlag = XRecordBool.ReadBool(ref data, LengthLookup[9]);
				m_AVNetworkToSalvageAgent = XRecordBool.ReadBool(ref data, LengthLookup[10]);
				m_AVCashInLieu = XRecordDouble.ReadDoubleND(ref data, LengthLookup[11], (double)0 );
				m_AVValueAgreed = XRecordDouble.ReadDoubleND(ref data, LengthLookup[12], (double)0 );
				m_AVDateValueAgreed = XRecordDate.ReadDate(ref data, LengthLookup[13]);
				m_AVOwnerRetainsSalvage = XRecordDouble.ReadDoubleND(ref data, LengthLookup[14],(double)0 );
				m_AVRecoveryCharge = XRecordString.ReadString(ref data, LengthLookup[15]);
				m_AVDailyStorageCharge = XRecordString.ReadString(ref data, LengthLookup[16]);
				m_AVTotalStorageCharge = XRecordString.ReadString(ref data, LengthLookup[17]);
				m_AVSalvageReference = XRecordString.ReadString(ref data, LengthLookup[18]);
				m_UnusedFiller1 = XRecordString.ReadString(ref data, LengthLookup[19]);
				m_AVValuationSelected = XRecordInt.ReadInt(ref data, LengthLookup[20]);
				m_SpecialistName = XRecordString.ReadString(ref data, LengthLookup[21]);
				m_AVNewForOld = XRecordString.ReadString(ref data, LengthLookup[22]);
				m_AVBidsObtained = XRecordString.ReadString(ref data, LengthLookup[23]);
        m_RegLetter = XRecordString.ReadString(ref data, LengthLookup[24]);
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
				// Identifiers and unused fields are given fixed values; the gearbox is converted
				// through VehicleGearBoxEnum by DDX_Enum.
				DDX(m_RecID, "XG");
				DDX(m_Filler, "");
				DDX(m_VIN, "2");
				DDX(m_SubType, "A8");
				DDX(m_UnusedYearOfReg, "");
				DDX(m_UnusedRegLetter, "");
				DDX_Enum(mapper,m_VehicleGearBox, mapper.Vehicle.Attributes["GearBox"], typeof(VehicleGearBoxEnum));
				
				// When writing without a salvage entity, this block is skipped and these fields
				// keep whatever they already hold.
				if ((mapper.IsReading) || (mapper.Salvage != null))
				{

          DDX(m_AVCashInLieuFlag, mapper.Salvage.Attributes["CashInLieuFlag"], mapper.IsReading);
          DDX(m_AVValueAgreedFlag, mapper.Salvage.Attributes["ValueAgreedFlag"], mapper.IsReading);
          DDX(m_AVOwnerRetainsSalvageFlag, mapper.Salvage.Attributes["OwnerRetainsSalvageFlag"], mapper.IsReading);
          DDX(m_AVNetworkToSalvageAgent, mapper.Salvage.Attributes["NetworkToSalvageAgent"], mapper.IsReading);
          DDX(m_AVCashInLieu, mapper.Salvage.Attributes["CashInLieu"], mapper.IsReading);
          DDX(m_AVValueAgreed, mapper.Salvage.Attributes["ValueAgreed"], mapper.IsReading);
          DDX(m_AVDateValueAgreed, mapper.Salvage.Attributes["DateValueAgreed"], mapper.IsReading);
          DDX(m_AVOwnerRetainsSalvage, mapper.Salvage.Attributes["OwnerRetainsSalvage"], mapper.IsReading);

          DDX(m_AVSalvageReference, mapper.Salvage.Attributes["SalvageReference"], mapper.IsReading);
          DDX_Enum(mapper, m_AVNewForOld, mapper.Vehicle.Salvage.Attributes["NewForOld"], typeof(NewForOldEnum));
				  DDX_Enum(mapper, m_AVBidsObtained, mapper.Vehicle.Salvage.Attributes["BidsObtained"], typeof(BidsObtainedEnum));
					// The selected valuation uses the same guide helper as the Guide field of the
					// A7 record.
					DDX_ValuationGuide(mapper, m_AVValuationSelected, mapper.Salvage.Attributes["SelectedValuation"]);

				}
				// Charges are mapped outside the salvage check because DDX_XXX_CHARGE handles a
				// missing salvage entity itself when writing.
				DDX_XXX_CHARGE(mapper, m_AVRecoveryCharge, "RecoveryCharge", "RecoveryTBA");
				DDX_XXX_CHARGE(mapper, m_AVDailyStorageCharge, "DailyStorageCharge","DailyStorageTBA");
				DDX_XXX_CHARGE(mapper, m_AVTotalStorageCharge, "TotalStorageCharge", "TotalStorageTBA");
				
				DDX(m_UnusedFiller1,"");

				// this "band aid" is to handle the case where the Claim came from SURV (Garvidor Claims) and
				// did not have a 'Guide' or 'ValAudVersionId' -- but it did have 'XXX Valuation' and 
				// 'LCV' (info that could be needed downstream if they are doing an MM settlement)
				if ((!mapper.IsReading) && (mapper.Salvage != null))
				{
					// This runs after DDX_ValuationGuide above, so the 0 replaces whatever that
					// call put in the field.
					if (mapper.Salvage.Attributes["SelectedValuation"].Value == null)
					{
						m_AVValuationSelected.Value = 0;
					}
				}

				DDX_Specialist(mapper);

				DDX(m_RegLetter, mapper.Vehicle.Attributes["RegCode"],mapper.IsReading);
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_A8.cs", ex);
			}
			
		}

		/// <summary>
		/// Fills the specialist name from the valuation whose ValuationGuide is SPECIAL, if the
		/// list yields one; otherwise the field is set to an empty string. Any failure is rethrown
		/// with the current field in the message.
		/// </summary>
		private void DDX_Specialist(XRecordMapper mapper)
		{
			try
			{
				Valuation specialValuation = (Valuation)mapper.Valuation_List.FindEntity("ValuationGuide",ValuationGuideEnum.SPECIAL);
				
				if (specialValuation != null)
				{
					DDX(m_SpecialistName, specialValuation.Attributes["SpecialName"],mapper.IsReading);
				}
				else
				{
					DDX(m_SpecialistName, "");
				}
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Exception mapping Specialist: " + m_SpecialistName, ex);
			}
		}

		/// <summary>
		/// Maps one charge between its 6-character text field and two salvage attributes: an amount
		/// and a TBA flag. When reading, "NIL" clears both, and "TBA" clears the amount and sets
		/// the flag. Anything else is parsed as an integer amount with the flag false, and a blank
		/// field changes nothing. When writing, a Currency amount is truncated and zero-padded, so
		/// 123.99 becomes "000123". With no amount the field is "TBA" if the flag is true, else
		/// "NIL". With no salvage entity it is blanked.
		/// </summary>
		private void DDX_XXX_CHARGE(XRecordMapper mapper, XRecordString chargeField, string field, string fieldTBA )
		{
			try
			{
				if (mapper.IsReading)
				{
					if (!(chargeField.IsBlank))
					{
						if (chargeField.Value == "NIL")
						{
							mapper.Salvage.Attributes[field].Value = null;
							mapper.Salvage.Attributes[fieldTBA].Value = null;
						}
						else if (chargeField.Value == "TBA")
						{
							mapper.Salvage.Attributes[field].Value = null;
							mapper.Salvage.Attributes[fieldTBA].Value = true;
						}
						else 
						{
							mapper.Salvage.Attributes[field].Value = Convert.ToInt32(chargeField.Value);
							mapper.Salvage.Attributes[fieldTBA].Value = false;
						}
					} 
				}
				else
				{
					if (mapper.Salvage != null)
					{
						if (mapper.Salvage.Attributes[field].Value != null)
						{
							Int32 intValue = 0;
							// Any amount that is not Currency throws here, and the catch below
							// rewraps it with the field names.
							if (mapper.Salvage.Attributes[field].Value is Currency)
							{
								Currency valueCurrency = (Currency)mapper.Salvage.Attributes[field].Value;
								intValue =  Convert.ToInt32(decimal.Truncate(Convert.ToDecimal((double)valueCurrency)));	
								chargeField.Value = intValue.ToString("D6");
							}
							else
								throw new XRecordMapperException("Salvage field " + field + " is not currency type as expected");
							
						} 
						else
						{
							// A null TBA attribute counts as false, so the field becomes "NIL".
							if (mapper.Salvage.Attributes[fieldTBA].Value != null && (bool)mapper.Salvage.Attributes[fieldTBA].Value == true)
								DDX( chargeField,"TBA");
							else
								DDX( chargeField, "NIL");
						}
					}
					else
					{
						chargeField.Value = " ";
						chargeField.IsBlank = true;
					}
				}
			}
			catch (Exception ex)
			{
				// The message carries the field's current value and both attribute names to
				// identify which charge failed.
				throw new XRecordMapperException("Exception in DDX_XXX_Charge for field " + chargeField.Value + " " + field + " " + fieldTBA, ex);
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
