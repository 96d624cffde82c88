/*
 * Maps one fixed-width record of vehicle assessment and inspection flags between text and claim
 * data. Load cuts the text into fifteen fields in LengthLookup order, and GetStringFromData writes
 * them back in the same order and widths. MapDoc binds each field to a fixed value or to an
 * attribute of the mapper's claim, salvage or model, in the direction given by Mapper.IsReading.
 * The assessment type and vehicle type codes are combined into one model vehicle type on read and
 * split back out of it on write. Errors are rethrown as XRecordMapperException around the original
 * exception.
 */
using System;
using System.Text;
using Garvidor.Enterprise.Common.Mappers;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

using Garvidor.GalviDor.Mappers.Classes;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Summary description for XRecordXG_O1.
    /// </summary>
    internal class XRecordXG_O1 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();
        private XRecordString m_Filler = new XRecordString();
        private XRecordString m_SubType = new XRecordString();
        private XRecordInt m_VehicleAssessmentType = new XRecordInt();
        private XRecordInt m_VehicleType = new XRecordInt();
        private XRecordString m_UnusedFiller1 = new XRecordString();
        private XRecordBool m_InspectionSiteVehPresent = new XRecordBool();
        private XRecordBool m_AVMayMoveSalvage = new XRecordBool();
        private XRecordDate m_DateBookedInForRepair = new XRecordDate();
        private XRecordString m_UnusedFiller2 = new XRecordString();
        private XRecordString m_UnusedPhotosAvailable = new XRecordString();
        private XRecordBool m_InspectionRequest = new XRecordBool();
        private XRecordString m_UnusedFiller3 = new XRecordString();
        private XRecordString m_AVSalvageCategory = new XRecordString();

        /// <summary>
        /// Widths of the fifteen fields in read/write order, 92 characters in all. Changing an
        /// entry means changing the matching Read call in GetFromString and the matching Append in
        /// GetStringFromData.
        /// </summary>
        private int[] LengthLookup = { 2, 4, 1, 2, 1, 1, 36, 1, 1, 6, 20, 1, 1, 14, 1 };

		public XRecordXG_O1()
		{
		}

		/// <summary>
		/// Returns the field object itself, which DDX_VehicleAssessmentType_and_VehicleType reads
		/// and sets through Value. GetFromString replaces the field objects, so this returns
		/// whichever instance was last loaded.
		/// </summary>
		public XRecordInt VehicleAssessmentType
		{
			get
			{
				return m_VehicleAssessmentType;
			}
		}

		public XRecordInt VehicleType
		{
			get
			{
				return m_VehicleType;
			}
		}


        /// <summary>
        /// Only fills the fields; moving their values into the model happens in MapDoc.
        /// </summary>
        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        private void GetFromString(string XRecord)
        {
            string data = XRecord;
            try
            {
                // Each Read call consumes its width from the front of data, so this order must
                // match LengthLookup and GetStringFromData.
                this.m_RecID = XRecordString.ReadString(ref data, this.LengthLookup[0]);
                this.m_Filler = XRecordString.ReadString(ref data, this.LengthLookup[1]);
                this.m_RecPos = XRecordString.ReadString(ref data, this.LengthLookup[2]);
                this.m_SubType = XRecordString.ReadString(ref data, this.LengthLookup[3]);
                this.m_VehicleAssessmentType = XRecordInt.ReadInt(ref data, this.LengthLookup[4]);
                this.m_VehicleType = XRecordInt.ReadInt(ref data, this.LengthLookup[5]);
                this.m_UnusedFiller1 = XRecordString.ReadString(ref data, this.LengthLookup[6]);
                this.m_InspectionSiteVehPresent = XRecordBool.ReadBool(ref data, this.LengthLookup[7]);
                this.m_AVMayMoveSalvage = XRecordBool.ReadBool(ref data, this.LengthLookup[8]);
                this.m_DateBookedInForRepair = XRecordDate.ReadDate(ref data, this.LengthLookup[9]);
                this.m_UnusedFiller2 = XRecordString.ReadString(ref data, this.LengthLookup[10]);
                this.m_UnusedPhotosAvailable = XRecordString.ReadString(ref data, this.LengthLookup[11]);
                this.m_InspectionRequest = XRecordBool.ReadBool(ref data, this.LengthLookup[12]);
                this.m_UnusedFiller3 = XRecordString.ReadString(ref data, this.LengthLookup[13]);
                this.m_AVSalvageCategory = XRecordString.ReadString(ref data, this.LengthLookup[14]);

            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
            }
        }

		public override void MapDoc(XRecordMapper Mapper)
		{
			try
			{
				// Fixed header values and blank fillers are bound the same way in both directions.
				DDX(this.m_RecID, "XG");
				DDX(this.m_Filler, "");
				DDX(m_RecPos, "2");
				DDX(m_SubType, "O1");
				DDX(this.m_UnusedFiller1, "");
				// Attribute-bound fields pass Mapper.IsReading, so one call serves both reading
				// and writing.
				DDX(this.m_InspectionSiteVehPresent, Mapper.Claim.Attributes["InspectionSiteVehPresent"], Mapper.IsReading);

                // On write, the salvage fields are bound only when a salvage object exists. The
                // category is taken from Mapper.Vehicle.Salvage and converted through
                // SalvageCategoryEnum.
                if (Mapper.IsReading || Mapper.Salvage != null)
				{
					DDX(this.m_AVMayMoveSalvage, Mapper.Salvage.Attributes["MayMoveSalvage"], Mapper.IsReading);
                    DDX_Enum(Mapper, this.m_AVSalvageCategory, Mapper.Vehicle.Salvage.Attributes["SalvageCategory"], typeof(SalvageCategoryEnum));  
                }
				DDX(this.m_DateBookedInForRepair, Mapper.Claim.Attributes["DateBookedInForRepair"], Mapper.IsReading);
				DDX(this.m_UnusedFiller2, "");
				// The photos field is always bound to a constant rather than to a claim attribute.
				DDX(this.m_UnusedPhotosAvailable, "N");
				DDX(this.m_InspectionRequest, Mapper.Claim.Attributes["InspectionRequest"], Mapper.IsReading);
				DDX(this.m_UnusedFiller3, "");
				// Handles the two numeric codes together, because the model holds them as one
				// value.
				DDX_VehicleAssessmentType_and_VehicleType(Mapper);


			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_O1.cs", ex);
			}
		}

		public override string GetStringFromData()
		{
			StringBuilder xRecordXG_O1 = new StringBuilder();

			try
			{
                xRecordXG_O1.Append(this.AsString(this.m_RecID, LengthLookup[0]));
                xRecordXG_O1.Append(this.AsString(this.m_Filler, LengthLookup[1]));
                xRecordXG_O1.Append(this.AsString(this.m_RecPos, LengthLookup[2]));
                xRecordXG_O1.Append(this.AsString(this.m_SubType, LengthLookup[3]));
				// Numeric fields pass '0' as the fill character and booleans use the Yes/No style;
				// the other fields call AsString without a fill argument.
				xRecordXG_O1.Append(this.AsString(this.m_VehicleAssessmentType, LengthLookup[4], '0'));
				xRecordXG_O1.Append(this.AsString(this.m_VehicleType, LengthLookup[5], '0'));
                xRecordXG_O1.Append(this.AsString(this.m_UnusedFiller1, LengthLookup[6]));
                xRecordXG_O1.Append(this.AsString(this.m_InspectionSiteVehPresent, LengthLookup[7], BoolType.btYesNo));
                xRecordXG_O1.Append(this.AsString(this.m_AVMayMoveSalvage, LengthLookup[8], BoolType.btYesNo));
                xRecordXG_O1.Append(this.AsString(this.m_DateBookedInForRepair, LengthLookup[9]));
                xRecordXG_O1.Append(this.AsString(this.m_UnusedFiller2, LengthLookup[10]));
                xRecordXG_O1.Append(this.AsString(this.m_UnusedPhotosAvailable, LengthLookup[11]));
                xRecordXG_O1.Append(this.AsString(this.m_InspectionRequest, LengthLookup[12], BoolType.btYesNo));
                xRecordXG_O1.Append(this.AsString(this.m_UnusedFiller3, LengthLookup[13]));
                xRecordXG_O1.Append(this.AsString(this.m_AVSalvageCategory, LengthLookup[14]));
            }
			catch (Exception ex)
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
			}

			return xRecordXG_O1.ToString();
		}


		/// <summary>
		/// Translates between the record's pair of codes and the model's single VehicleTypeEnum.
		/// </summary>
		private void DDX_VehicleAssessmentType_and_VehicleType(XRecordMapper mapper)
		{
			if (mapper.IsReading)
			{
                // Stays VtError when the record's vehicle code is not one of the three handled,
                // whatever the assessment type.
                VehicleTypeEnum vehicleType = VehicleTypeEnum.VtError;

                // Only VahPreRepair gives the plain types. Any other assessment value, not just
                // VahPreRepairControlled, selects the Controlled variants; e.g. assessment
                // VahPreRepairControlled with vehicle VtEstate gives VtEstateControlled.
                if (VehicleAssessmentType.Value == (int)VatAssessmentTypeEnum.VahPreRepair)
                {
                    switch (VehicleType.Value)
                    {
                        case (int)VatVehicleTypeEnum.VtSaloon:
                            vehicleType = VehicleTypeEnum.VtSaloon;
                            break;

                        case (int)VatVehicleTypeEnum.VtEstate:
                            vehicleType = VehicleTypeEnum.VtEstate;
                            break;

                        case (int)VatVehicleTypeEnum.VtMPV:
                            vehicleType = VehicleTypeEnum.VtMPV;
                            break;
                    } 
                }
                else
                {
                    switch (VehicleType.Value)
                    {
                        case (int)VatVehicleTypeEnum.VtSaloon:
                            vehicleType = VehicleTypeEnum.VtSaloonControlled;
                            break;

                        case (int)VatVehicleTypeEnum.VtEstate:
                            vehicleType = VehicleTypeEnum.VtEstateControlled;
                            break;

                        case (int)VatVehicleTypeEnum.VtMPV:
                            vehicleType = VehicleTypeEnum.VtMPVControlled;
                            break;
                    }
                }

                mapper.Model.VehicleType = vehicleType;
            }
            else
			{


                // Reverse mapping: plain types set VahPreRepair and Controlled types set
                // VahPreRepairControlled, each with the matching vehicle code. A model type
                // outside these six leaves both fields unchanged.
                switch ((VehicleTypeEnum)mapper.Model.VehicleType)
                {
                    case VehicleTypeEnum.VtSaloon:
                        VehicleAssessmentType.Value = (int)VatAssessmentTypeEnum.VahPreRepair;
                        VehicleType.Value = (int)VatVehicleTypeEnum.VtSaloon;
                        break;

                    case VehicleTypeEnum.VtEstate:
                        VehicleAssessmentType.Value = (int)VatAssessmentTypeEnum.VahPreRepair;
                        VehicleType.Value = (int)VatVehicleTypeEnum.VtEstate;
                        break;

                    case VehicleTypeEnum.VtMPV:
                        VehicleAssessmentType.Value = (int)VatAssessmentTypeEnum.VahPreRepair;
                        VehicleType.Value = (int)VatVehicleTypeEnum.VtMPV;

                        break;

                    case VehicleTypeEnum.VtSaloonControlled:
                        VehicleAssessmentType.Value = (int)VatAssessmentTypeEnum.VahPreRepairControlled;
                        VehicleType.Value = (int)VatVehicleTypeEnum.VtSaloon;
                        break;

                    case VehicleTypeEnum.VtEstateControlled:
                        VehicleAssessmentType.Value = (int)VatAssessmentTypeEnum.VahPreRepairControlled;
                        VehicleType.Value = (int)VatVehicleTypeEnum.VtEstate;
                        break;

                    case VehicleTypeEnum.VtMPVControlled:
                        VehicleAssessmentType.Value = (int)VatAssessmentTypeEnum.VahPreRepairControlled;
                        VehicleType.Value = (int)VatVehicleTypeEnum.VtMPV;
                        break;
                }
			}
		}

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
