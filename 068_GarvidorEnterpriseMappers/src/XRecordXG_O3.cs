/*
 * Maps one fixed-width record of "not known" flags, repairer approval type and damage severity
 * between text and claim, vehicle and repairer data. Load splits the text into twenty-two fields
 * by LengthLookup, and GetStringFromData joins them in the same order. MapDoc binds most fields to
 * constants or attributes directly. Two helpers handle the fields that need a repairer contact or
 * a vehicle check lookup fetched through the mapper. Failures are rethrown as
 * XRecordMapperException.
 */
using System;
using System.Text;
using Garvidor.Enterprise.Common.Mappers;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecordXG_O3.
	/// </summary>
	internal class XRecordXG_O3 : XRecordBase
	{
        private XRecordString			m_RecID					= new XRecordString();
        private XRecordString			m_Filler				= new XRecordString();
        private XRecordString			m_SubType				= new XRecordString();
        private XRecordBool				m_NotesPresentFlag		= new XRecordBool();	
        private XRecordBool				m_RepairerNotKnown		= new XRecordBool();	
        private XRecordBool				m_RepairEstCostNotKnown	= new XRecordBool();	
        private XRecordBool				m_DateOfAccidentNotKnown = new XRecordBool();	
        private XRecordBool				m_MileageNotKnown		= new XRecordBool();	
        private XRecordString			m_RepairerApprovalType	= new XRecordString();	
        private XRecordInt				m_DamageSeverity		= new XRecordInt();	
        private XRecordString			m_UnusedZendarexFileDominantType = new XRecordString();
        private XRecordString			m_UnusedZendarexFileInsurerCode  = new XRecordString();
        private XRecordString			m_UnusedZendarexFileInsured_Code = new XRecordString();
        private XRecordString			m_UnusedZendarexFileRepairerCode = new XRecordString();
        private XRecordString			m_UnusedZendarexFileEngineerCode = new XRecordString();
        private XRecordString			m_UnusedNegotiatedFlag		 = new XRecordString();
        private XRecordString			m_UnusedNegotiatedLabour	 = new XRecordString();
        private XRecordString			m_UnusedNegotiatedPaint		 = new XRecordString();
        private XRecordString			m_UnusedNegotiatedTotal		 = new XRecordString();
        private XRecordBool				m_VehicleVinNotKnown	= new XRecordBool();	
        private XRecordString			m_UnusedTTSFlag = new XRecordString();	


        /// <summary>
        /// Widths of the twenty-two fields in read/write order, 76 characters in all. Because the
        /// array is static, every instance shares it.
        /// </summary>
        private static int[] LengthLookup = {2, 4, 1, 2, 1, 1, 1, 1, 1, 1, 1, 1, 8, 8, 8, 8, 1, 8, 8, 8, 1, 1};


		public XRecordXG_O3()
		{
		}


		public override string GetStringFromData()
		{
			StringBuilder xRecordXG_O3 = new StringBuilder();

			try
			{
				xRecordXG_O3.Append(this.AsString(this.m_RecID, LengthLookup[0]));
				xRecordXG_O3.Append(this.AsString(this.m_Filler, LengthLookup[1]));
                xRecordXG_O3.Append(this.AsString(this.m_RecPos, LengthLookup[2]));
				xRecordXG_O3.Append(this.AsString(this.m_SubType, LengthLookup[3]));

				// The third argument differs: the notes, repairer and repair-cost flags pass a
				// space, while the date, mileage and VIN flags pass 'F'.
				xRecordXG_O3.Append(this.BoolTFAsString(this.m_NotesPresentFlag,	LengthLookup[4],	' '));
				xRecordXG_O3.Append(this.BoolTFAsString(this.m_RepairerNotKnown,	LengthLookup[5],	' '));
				xRecordXG_O3.Append(this.BoolTFAsString(this.m_RepairEstCostNotKnown,LengthLookup[6],	' '));
				xRecordXG_O3.Append(this.BoolTFAsString(this.m_DateOfAccidentNotKnown, LengthLookup[7], 'F'));
				xRecordXG_O3.Append(this.BoolTFAsString(this.m_MileageNotKnown,		LengthLookup[8], 'F'));
				xRecordXG_O3.Append(this.AsString(this.m_RepairerApprovalType,		LengthLookup[9]));
				// Damage severity is a one-character integer field with '0' as fill; the four
				// 8-character fields after the dominant-type field are strings.
				xRecordXG_O3.Append(this.AsString(this.m_DamageSeverity,			LengthLookup[10], '0'));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedZendarexFileDominantType,LengthLookup[11]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedZendarexFileInsurerCode,	LengthLookup[12]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedZendarexFileInsured_Code,LengthLookup[13]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedZendarexFileRepairerCode,LengthLookup[14]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedZendarexFileEngineerCode,LengthLookup[15]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedNegotiatedFlag,		LengthLookup[16]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedNegotiatedLabour,	LengthLookup[17]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedNegotiatedPaint,		LengthLookup[18]));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedNegotiatedTotal,		LengthLookup[19]));
				xRecordXG_O3.Append(this.BoolTFAsString(this.m_VehicleVinNotKnown,	LengthLookup[20], 'F'));
				xRecordXG_O3.Append(this.AsString(this.m_UnusedTTSFlag,	LengthLookup[21]));
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
			}

			return xRecordXG_O3.ToString();
		}

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

		private void GetFromString(string data)
		{
			try
			{
				// Each Read call consumes its width from the front of data, so this order must
				// match LengthLookup and GetStringFromData.
				m_RecID						= XRecordString.ReadString(ref data, LengthLookup[0]);
				m_Filler					= XRecordString.ReadString(ref data, LengthLookup[1]);
                m_RecPos							= XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType					= XRecordString.ReadString(ref data, LengthLookup[3]);
                m_NotesPresentFlag			= XRecordBool.ReadBool(ref data, LengthLookup[4]);
                m_RepairerNotKnown			= XRecordBool.ReadBool(ref data, LengthLookup[5]);
                m_RepairEstCostNotKnown		= XRecordBool.ReadBool(ref data, LengthLookup[6]);
                m_DateOfAccidentNotKnown	= XRecordBool.ReadBool(ref data, LengthLookup[7]);
				m_MileageNotKnown			= XRecordBool.ReadBool(ref data, LengthLookup[8]);
				m_RepairerApprovalType		= XRecordString.ReadString(ref data, LengthLookup[9]);
				m_DamageSeverity			= XRecordInt.ReadInt(ref data, LengthLookup[10]);
				m_UnusedZendarexFileDominantType = XRecordString.ReadString(ref data, LengthLookup[11]);
				m_UnusedZendarexFileInsurerCode	= XRecordString.ReadString(ref data, LengthLookup[12]);
				m_UnusedZendarexFileInsured_Code= XRecordString.ReadString(ref data, LengthLookup[13]);
				m_UnusedZendarexFileRepairerCode= XRecordString.ReadString(ref data, LengthLookup[14]);
				m_UnusedZendarexFileEngineerCode= XRecordString.ReadString(ref data, LengthLookup[15]);
				m_UnusedNegotiatedFlag		= XRecordString.ReadString(ref data, LengthLookup[16]);
				m_UnusedNegotiatedLabour	= XRecordString.ReadString(ref data, LengthLookup[17]);
				m_UnusedNegotiatedPaint		= XRecordString.ReadString(ref data, LengthLookup[18]);
				m_UnusedNegotiatedTotal		= XRecordString.ReadString(ref data, LengthLookup[19]);
				m_VehicleVinNotKnown		= XRecordBool.ReadBool(ref data, LengthLookup[20]);
				m_UnusedTTSFlag				= XRecordString.ReadString(ref data, LengthLookup[21]);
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
                DDX(this.m_RecID, "XG");
                DDX(this.m_Filler, "");
                DDX(this.m_RecPos, "2");
                DDX(this.m_SubType, "O3");

                // The notes flag is bound to a constant, not to claim data.
                DDX(this.m_NotesPresentFlag, "Y");
                // The "not known" flags map to the TBA attributes on the claim and the vehicle, in
                // the direction set by mapper.IsReading.
                DDX(this.m_RepairEstCostNotKnown, mapper.Claim.Attributes["RepairEstCostTBA"], mapper.IsReading);
                DDX(this.m_DateOfAccidentNotKnown, mapper.Claim.Attributes["DateOfIncidentTBA"], mapper.IsReading);
                DDX(this.m_MileageNotKnown, mapper.Vehicle.Attributes["OdometerTBA"], mapper.IsReading);

                // These fields need a looked-up object, so the helpers fetch it and bind through
                // an enum.
                DDX_RepairerApprovalType(mapper);
                DDX_DamageSeverity(mapper);
                // The fields that follow are constants, apart from the VIN flag.
                DDX(this.m_UnusedZendarexFileDominantType, "U");
                DDX(this.m_UnusedZendarexFileInsurerCode, "");
                DDX(this.m_UnusedZendarexFileInsured_Code, "");
                DDX(this.m_UnusedZendarexFileRepairerCode, "");
                DDX(this.m_UnusedZendarexFileEngineerCode, "");
                DDX(this.m_UnusedNegotiatedFlag, "");
                DDX(this.m_UnusedNegotiatedLabour, "");
                DDX(this.m_UnusedNegotiatedPaint, "");
                DDX(this.m_UnusedNegotiatedTotal, "");
                DDX(this.m_VehicleVinNotKnown, mapper.Vehicle.Attributes["VINTBA"], mapper.IsReading);
                DDX(this.m_UnusedTTSFlag, "F");


            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_XG_O3.cs", ex);
            }
        }

		/// <summary>
		/// Binds the approval type through the repairer contact's ApprovalType attribute and
		/// RepairerApprovalTypeEnum.
		/// </summary>
		private void DDX_RepairerApprovalType(XRecordMapper mapper)
		{
			// On write it always runs; on read it runs only when the field has a value, so a blank
			// field never calls GetOrCreatePOCType.
			if (!mapper.IsReading || !m_RepairerApprovalType.IsBlank)
			{
                RepairerContact repairer = (RepairerContact)mapper.GetOrCreatePOCType(ContactTypeEnum.Repairer, mapper.IsReading);
                // A null contact skips the binding and leaves the field as it is.
                if (repairer != null)
                    DDX_Enum(mapper, m_RepairerApprovalType, repairer.Attributes["ApprovalType"], typeof(RepairerApprovalTypeEnum));

            }
		}

		/// <summary>
		/// Binds damage severity through the VehicleTypeCategory lookup's Value attribute and
		/// DamageSeverityEnum.
		/// </summary>
		private void DDX_DamageSeverity(XRecordMapper mapper)
		{
			if (mapper.IsReading)
			{
				// On read, a blank or zero severity is skipped and no lookup is fetched; e.g. 0
				// leaves the model untouched, while a value of 3 is bound.
				if (!m_DamageSeverity.IsBlank && m_DamageSeverity.Value != 0)
				{
                    VC_Lookup vehicleType = (VC_Lookup)mapper.GetOrCreateVehicleType(VehicleCheckEnum.VehicleTypeCategory, mapper.IsReading);

                    DDX_Enum(mapper, m_DamageSeverity, vehicleType.Attributes["Value"], typeof(DamageSeverityEnum));
				}
			}
			else
			{
                // On write, the lookup is always fetched, and a null result leaves the field
                // unbound.
                VC_Lookup vehicleType = (VC_Lookup)mapper.GetOrCreateVehicleType(VehicleCheckEnum.VehicleTypeCategory, mapper.IsReading);
                if (vehicleType != null)
                    DDX_Enum(mapper, m_DamageSeverity, vehicleType.Attributes["Value"], typeof(DamageSeverityEnum));
            }
		}

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
