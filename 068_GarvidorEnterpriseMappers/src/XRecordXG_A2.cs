/*
 * Converts one fixed-width "XG" record of subtype "A2" (tyre depths, condition remarks and VAT
 * portion) between a text line and the assessment model. Load parses the line into the field
 * objects, MapDoc copies those fields to or from mapper entities depending on mapper.IsReading,
 * and GetStringFromData writes the fields back out as text. The parse and write steps visit the
 * fields in the same order and use the same LengthLookup index for each field. m_RecCode is used
 * here but declared in XRecordBase.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecordXG_A2 : XRecordBase
	{
		// Record Layout

		//From            To
		//Col   Col Length   Description
		//--------------------------------------------------
		//       1-2    2    Record ID, always "XG"
		//       3-6    4    Blanks
		//         7    1    Always "2"
		//      8-9    2    Always "A2"
		//     10-12    3    Tyre Depth LHF (10.3)
		//     13-15    3    Tyre Depth RHF (10.3)
		//     16-18    3    TyreDepth LHR (10.3)
		//     19-21    3    Tyre Depth RHR (10.3)
		//     22-24    3    Tyre Depth Spare (10.3)
		//     25-44   20    Condition of Tyres Remarks
		//     45-64   20    Pre-Accident Condition Remarks
		//     65-84   20    Condition Remarks
		//     85-104  20    Condition Remarks
		//     105-124 20    Condition Remarks
		//     125-128  4    VAT Portion (10.2, zero filled)

		XRecordString m_RecID = new XRecordString();
		XRecordString m_Filler = new XRecordString();
		XRecordString m_SubType = new XRecordString();
		XRecordDouble m_TyreDepthLHF = new XRecordDouble();
		XRecordDouble m_TyreDepthRHF = new XRecordDouble();
		XRecordDouble m_TyreDepthLHR = new XRecordDouble();
		XRecordDouble m_TyreDepthRHR = new XRecordDouble();
		XRecordDouble m_TyreDepthSpare = new XRecordDouble();
		XRecordString m_TyreCondition = new XRecordString();
		XRecordString m_Pre_Accident_Condition_1 = new XRecordString();
		XRecordString m_Pre_Accident_Condition_2 = new XRecordString();
		XRecordString m_ConditionRemarks1 = new XRecordString();
		XRecordString m_ConditionRemarks2 = new XRecordString();
		XRecordDouble m_VATPortion = new XRecordDouble();

		/// <summary>
		/// Field widths in layout order, shared by reading and writing; they sum to 128, the last
		/// column in the layout table.
		/// </summary>
		private static int[] LengthLookup = { 2,4,1,2,3,3,3,3,3,20,20,20,20,20,4 };

		public XRecordXG_A2() 
		{
		
		}

		#region Public
		public override string GetStringFromData()
		{
			StringBuilder sbData = new StringBuilder();

			try 
			{
				sbData.Append(AsString(m_RecID,LengthLookup[0]));
				sbData.Append(AsString(m_Filler,LengthLookup[1]));
				sbData.Append(AsString(m_RecCode,LengthLookup[2]));
				sbData.Append(AsString(m_SubType,LengthLookup[3]));
				// The 1 passed here must match the decimals argument given to ReadDoubleND on the
				// matching parse step, so a value written out and read back keeps its scale.
				sbData.Append(DoubleNDAsString(m_TyreDepthLHF,LengthLookup[4],1,'0'));
				sbData.Append(DoubleNDAsString(m_TyreDepthRHF,LengthLookup[5],1,'0'));
				sbData.Append(DoubleNDAsString(m_TyreDepthLHR,LengthLookup[6],1,'0'));
				sbData.Append(DoubleNDAsString(m_TyreDepthRHR,LengthLookup[7],1,'0'));
				sbData.Append(DoubleNDAsString(m_TyreDepthSpare,LengthLookup[8],1,'0'));
				sbData.Append(AsString(m_TyreCondition,LengthLookup[9]));
				sbData.Append(AsString(m_Pre_Accident_Condition_1,LengthLookup[10]));
				sbData.Append(AsString(m_Pre_Accident_Condition_2,LengthLookup[11]));
				sbData.Append(AsString(m_ConditionRemarks1,LengthLookup[12]));
				sbData.Append(AsString(m_ConditionRemarks2,LengthLookup[13]));
				// The VAT portion uses 2 decimals, matching its parse step, unlike the 1 used for
				// the tyre depths.
				sbData.Append(DoubleNDAsString(m_VATPortion,LengthLookup[14],2,'0'));
			} 
			catch (Exception exc) 
			{
				// Any formatting failure is rethrown with the concrete class name, and the
				// original exception is kept as the inner exception.
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exc);
			}

			return sbData.ToString();
		}

		public override void Load(string xRecDataString)
		{
			// Load only fills the record fields; MapDoc must run afterwards for the values to
			// reach the mapper's entities.
			GetFromString(xRecDataString);
		}
		#endregion

		#region Private
		private void GetFromString(string data)
		{
			// The record ID is read outside the try block, so only failures after it are wrapped
			// in XRecordMapperException.
			m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
			try
			{
				// Each Read call consumes its width from the front of data through the ref
				// parameter, so reordering these lines shifts every later field.
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				m_RecCode = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_TyreDepthLHF = XRecordDouble.ReadDoubleND(ref data, LengthLookup[4],1);
				m_TyreDepthRHF = XRecordDouble.ReadDoubleND(ref data, LengthLookup[5],1);
				m_TyreDepthLHR = XRecordDouble.ReadDoubleND(ref data, LengthLookup[6],1);
				m_TyreDepthRHR = XRecordDouble.ReadDoubleND(ref data, LengthLookup[7],1);
				m_TyreDepthSpare = XRecordDouble.ReadDoubleND(ref data, LengthLookup[8],1);
				m_TyreCondition = XRecordString.ReadString(ref data, LengthLookup[9]);
				m_Pre_Accident_Condition_1 = XRecordString.ReadString(ref data, LengthLookup[10]);
				m_Pre_Accident_Condition_2 = XRecordString.ReadString(ref data, LengthLookup[11]);
				// The two condition-remark fields are read without trimming, while the other text
				// fields use ReadString.
				m_ConditionRemarks1 = XRecordString.ReadStringNoTrim(ref data, LengthLookup[12]);
				m_ConditionRemarks2 = XRecordString.ReadStringNoTrim(ref data, LengthLookup[13]);
				m_VATPortion = XRecordDouble.ReadDoubleND(ref data, LengthLookup[14],2);
			}
			catch (Exception exc)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, exc);
			}
		}
		
		public override void MapDoc(XRecordMapper mapper)
		{
			try 
			{
				// The constant identifying fields are set to fixed literals, whatever the mapping
				// direction.
				DDX(m_RecID,"XG");
				DDX(m_Filler,"");
				DDX(m_RecCode,"2");
				DDX(m_SubType,"A2");

				// When CVTyres is set, the depths are not mapped at all; on write each depth is
				// forced to 99.9, and on read the parsed values are left unused.
				if(!mapper.CVTyres)
				{
					// The second argument is 1 for the ...F fields, 2 for the ...R fields and 0
					// for the spare.
					DDX_Tyre(TyrePositionEnum.LeftHandOuter,1,m_TyreDepthLHF,mapper);
					DDX_Tyre(TyrePositionEnum.RightHandOuter,1,m_TyreDepthRHF,mapper);
					DDX_Tyre(TyrePositionEnum.LeftHandOuter,2,m_TyreDepthLHR,mapper);
					DDX_Tyre(TyrePositionEnum.RightHandOuter,2,m_TyreDepthRHR,mapper);
					DDX_Tyre(TyrePositionEnum.Spare01,0,m_TyreDepthSpare,mapper);
				}
				else
				{
					if(!mapper.IsReading)
					{
						m_TyreDepthLHF.Value = 99.9;
						m_TyreDepthRHF.Value = 99.9;
						m_TyreDepthLHR.Value = 99.9;
						m_TyreDepthRHR.Value = 99.9;
						m_TyreDepthSpare.Value = 99.9;
					}
				}

				DDX_TyreCondition(mapper);
				DDX_PreAccidentCondition(mapper);
				// The number tells the inherited DDX_ConditionRemarks which remark line to map; A3
				// continues the numbering with 3 to 6.
				DDX_ConditionRemarks(mapper,m_ConditionRemarks1,1);
				DDX_ConditionRemarks(mapper,m_ConditionRemarks2,2);

				// On read, the VAT portion fills the policy attribute "VATPortionPayablePcnt"; on
				// write, it is taken from that attribute.
				DDX(m_VATPortion,mapper.Policy.Attributes["VATPortionPayablePcnt"],mapper.IsReading);
			}
			catch (Exception exc)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_A2.cs",exc);
			}
		}

		//DDX_TyreCondition
		private void DDX_TyreCondition(XRecordMapper mapper)
		{
			// On read, a blank field is skipped, so no vehicle check is created for it; on write
			// the mapping always runs.
			if(!mapper.IsReading || !m_TyreCondition.IsBlank)
			{
				VC_StringDesc vehicleCheckStringDesc = (VC_StringDesc)mapper.GetOrCreateVehicleType(VehicleCheckEnum.StdOverallTyreCondition,mapper.IsReading);

				// GetOrCreateVehicleType may return null, in which case the field is left
				// unmapped.
				if((VC_StringDesc)vehicleCheckStringDesc != null)
					DDX(m_TyreCondition,vehicleCheckStringDesc.Attributes["Description"],mapper.IsReading);
			}
		}

		//DDX_PreAccidentCondition
		private void DDX_PreAccidentCondition(XRecordMapper mapper)
		{
			// Only the first pre-accident field takes part in this mapping, and its blankness
			// alone decides whether a read creates the vehicle check.
			if(!mapper.IsReading || !m_Pre_Accident_Condition_1.IsBlank)
			{
				VC_StringDesc vehicleCheckStringDesc = (VC_StringDesc)mapper.GetOrCreateVehicleType(VehicleCheckEnum.StdConditionPreAccident,mapper.IsReading);

				if((VC_StringDesc)vehicleCheckStringDesc != null)
					DDX(m_Pre_Accident_Condition_1,vehicleCheckStringDesc.Attributes["Description"],mapper.IsReading);
			}
		}


		public override List<string> GetListStringFromData()
		{
			// Every call throws.
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
		#endregion
