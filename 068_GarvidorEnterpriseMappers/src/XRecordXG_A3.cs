using System;
using System.Text;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecordXG_A3 : XRecordBase
	{
		// Record Layout
		//Description

		//From            To               
		//Col   Col Length   Description
		//--------------------------------------------------
		//       1-2    2    Record ID, always "XG"
		//       3-6    4    Blanks
		//         7    1    Always "2"
		//      8-9    2    Always "A3"
		//     10-29   20   Condition Remarks
		//     30-49   20   Condition Remarks
		//     50-69   20   Condition Remarks (inctl Steering & Brakes)
		//     70-89   20   Condition Remarks
		//    90-101   12   Vehicle Body Colour
		//   102-113   12   Steering Condition description
		//   114-125   12   Brake Condition description
		//   126-128   3    "T" Means E/C Has been Updated and assessor should check
		//                  that this item is now NIL,
		//                  or
		//                  "NIL" Means the E/C has been Updated to NIL and its
		//                  now time for the assessor to check the rest of the
		//                  claim form for any other excesses that are applicable.

		XRecordString m_RecID = new XRecordString();
		XRecordString m_Filler = new XRecordString();
		XRecordString m_SubType = new XRecordString();
		XRecordString m_ConditionRemarks3 = new XRecordString();
		XRecordString m_ConditionRemarks4 = new XRecordString();
		XRecordString m_ConditionRemarks5 = new XRecordString();
		XRecordString m_ConditionRemarks6 = new XRecordString();
		XRecordString m_VehicleBodyColour = new XRecordString();
		XRecordString m_ConditionSteering = new XRecordString();
		XRecordString m_ConditionBrakes = new XRecordString();
		XRecordString m_ExcessStatus = new XRecordString();

		private static int[] LengthLookup = { 2,4,1,2,20,20,20,20,12,12,12,3 };

		public XRecordXG_A3() 
		{
		
		}

		#region Private
		//DDX_SteeringCondition
		private void DDX_SteeringCondition(XRecordMapper mapper)
		{
			if(!mapper.IsReading || !m_ConditionSteering.IsBlank)
			{
				VC_StringDesc vehicleCheckStringDesc = (VC_StringDesc)mapper.GetOrCreateVehicleType(VehicleCheckEnum.PowerSteering,mapper.IsReading);

				if((VC_StringDesc)vehicleCheckStringDesc != null)
					DDX(m_ConditionSteering,vehicleCheckStringDesc.Attributes["Description"],mapper.IsReading);
			}
		}

		//DDX_BrakeCondition
		private void DDX_BrakeCondition(XRecordMapper mapper)
		{
			if(!mapper.IsReading || !m_ConditionBrakes.IsBlank)
			{
				VC_StringDesc vehicleCheckStringDesc = (VC_StringDesc)mapper.GetOrCreateVehicleType(VehicleCheckEnum.BrakingSystem,mapper.IsReading);

				if((VC_StringDesc)vehicleCheckStringDesc != null)
					DDX(m_ConditionBrakes,vehicleCheckStringDesc.Attributes["Description"],mapper.IsReading);
			}
		}

		//DDX_ExcessStatus
		private void DDX_ExcessStatus(XRecordMapper mapper)
		{
			bool attTemp = true;
			int  attTemp2 = 0;

			if (mapper.IsReading)
			{
				// Since "NIL" (no excess) can be specified on any or none of the Assessment forms it is
				// necessary to check if an excess has been specified on any of the forms, in which case
				// we do NOT reset the excess values as they may have been overridden by a later form
				// version since we are not sure which form is the latest (highest) version in the
				// transmission.
				if (mapper.Policy.Attributes["Excess"].Value == null)
				{
					if (!m_ExcessStatus.IsBlank)
					{
						if (m_ExcessStatus.Value == "NIL")
						{
							attTemp = false;
							attTemp2 = 0;
							DDX(ref attTemp,mapper.Policy.Attributes["ExcessTBA"],mapper.IsReading);
							DDX(ref attTemp2,mapper.Policy.Attributes["Excess"],mapper.IsReading );
						}
						else if (m_ExcessStatus.Value == "T")
						{
							attTemp = true;
							attTemp2 = 0;
							DDX(ref attTemp,mapper.Policy.Attributes["ExcessTBA"],mapper.IsReading);
							mapper.Policy.Attributes["Excess"].Value = null;
						}
					}
				}
			}
			else
			{
				if (mapper.Policy.Attributes["ExcessTBA"].Value == null || mapper.Policy.ExcessTBA)
					DDX(m_ExcessStatus,"T");
				else
					DDX(m_ExcessStatus,"F");
			}

		}
		
		#endregion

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
				sbData.Append(AsString(m_ConditionRemarks3,LengthLookup[4]));
				sbData.Append(AsString(m_ConditionRemarks4,LengthLookup[5]));
				sbData.Append(AsString(m_ConditionRemarks5,LengthLookup[6]));
				sbData.Append(AsString(m_ConditionRemarks6,LengthLookup[7]));
				sbData.Append(AsString(m_VehicleBodyColour,LengthLookup[8]));
				sbData.Append(AsString(m_ConditionSteering,LengthLookup[9]));
				sbData.Append(AsString(m_ConditionBrakes,LengthLookup[10]));
				sbData.Append(AsString(m_ExcessStatus,LengthLookup[11]));

			} 
			catch (Exception exc) 
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exc);
			}

			return sbData.ToString();
		}

		public override void Load(string xRecDataString)
		{
			GetFromString(xRecDataString);
		}
		#endregion

		#region Private
		private void GetFromString(string data)
		{
			m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
			try
			{
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				m_RecCode = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_ConditionRemarks3 = XRecordString.ReadStringNoTrim(ref data, LengthLookup[4]);
				m_ConditionRemarks4 = XRecordString.ReadStringNoTrim(ref data, LengthLookup[5]);
				m_ConditionRemarks5 = XRecordString.ReadStringNoTrim(ref data, LengthLookup[6]);
				m_ConditionRemarks6 = XRecordString.ReadStringNoTrim(ref data, LengthLookup[7]);
				m_VehicleBodyColour = XRecordString.ReadString(ref data, LengthLookup[8]);
				m_ConditionSteering = XRecordString.ReadString(ref data, LengthLookup[9]);
				m_ConditionBrakes = XRecordString.ReadString(ref data, LengthLookup[10]);
				m_ExcessStatus = XRecordString.ReadString(ref data, LengthLookup[11]);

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
				DDX(m_RecID,"XG");
				DDX(m_Filler,"");
				DDX(m_RecCode,"2");
				DDX(m_SubType,"A3");

				DDX_ConditionRemarks(mapper,m_ConditionRemarks3,3);
				DDX_ConditionRemarks(mapper,m_ConditionRemarks4,4);
				DDX_ConditionRemarks(mapper,m_ConditionRemarks5,5);
				DDX_ConditionRemarks(mapper,m_ConditionRemarks6,6);
				DDX(m_VehicleBodyColour,mapper.Vehicle.Attributes["BodyColour"],mapper.IsReading);
				DDX_SteeringCondition(mapper);
				DDX_BrakeCondition(mapper);
				DDX_ExcessStatus(mapper);
			}
			catch (Exception exc)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_A3.cs",exc);
			}
		}
		
		public override List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
		#endregion
