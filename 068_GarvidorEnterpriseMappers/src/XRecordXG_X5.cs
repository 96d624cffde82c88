/*
 * Maps an XG record of subtype X5 holding an address type and five telephone numbers. Load parses
 * ten fixed-width fields and GetStringFromData writes them in the same order. MapDoc pairs the
 * address type with the ContactType attribute of mapper.POC through DDX_Enum, and each number with
 * a ContactDetail attribute, in the direction set by mapper.IsReading.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Common.BaseContracts;


    class XRecordXG_X5 : XRecordBase
    {
        #region Attributes

        /// <summary>
        /// Widths: a 9-character header, 4 for the address type, then five 18-character numbers,
        /// 103 characters in total; shared by all instances.
        /// </summary>
        static int[] LengthLookup = new int[] { 2, 4, 1, 2, 4,
												18, 18, 18, 18, 18};

        private XRecordString m_RecID = new XRecordString(); //Attribute 1
        private XRecordString m_Filler = new XRecordString(); //Attribute 2
        /// <summary>
        /// Attribute 3 is the inherited m_Length, read and written third.
        /// </summary>
        private XRecordString m_SubType = new XRecordString(); //Attribute 4
        private XRecordString m_AddressType = new XRecordString(); //Attribute 5
        private XRecordString m_TelNumberOther = new XRecordString(); //Attribute 6
        private XRecordString m_TelNumberFax = new XRecordString(); //Attribute 7
        private XRecordString m_TelNumberBusiness = new XRecordString(); //Attribute 8
        private XRecordString m_TelNumberMobile = new XRecordString(); //Attribute 9
        private XRecordString m_TelNumberHome = new XRecordString(); //Attribute 10

        #endregion

        public XRecordXG_X5()
        { }

        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(AsString(m_RecID, LengthLookup[0]));
                sb.Append(AsString(m_Filler, LengthLookup[1]));
                sb.Append(AsString(m_Length, LengthLookup[2]));
                sb.Append(AsString(m_SubType, LengthLookup[3])); 
                sb.Append(AsString(m_AddressType, LengthLookup[4]));
                sb.Append(AsString(m_TelNumberOther, LengthLookup[5]));
                sb.Append(AsString(m_TelNumberFax, LengthLookup[6]));
                sb.Append(AsString(m_TelNumberBusiness, LengthLookup[7]));
                sb.Append(AsString(m_TelNumberMobile, LengthLookup[8]));
                sb.Append(AsString(m_TelNumberHome, LengthLookup[9]));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }

            return sb.ToString();
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        /// <summary>
        /// The read order must match GetStringFromData and the lookup indexes; reading two numbers
        /// in a different order would swap them between attributes.
        /// </summary>
        private void GetFromString(string data)
        {
            try
            {
                m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
                m_Length = XRecordString.ReadString(ref data, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
                m_AddressType = XRecordString.ReadString(ref data, LengthLookup[4]);
                m_TelNumberOther = XRecordString.ReadString(ref data, LengthLookup[5]);
                m_TelNumberFax = XRecordString.ReadString(ref data, LengthLookup[6]);
                m_TelNumberBusiness = XRecordString.ReadString(ref data, LengthLookup[7]);
                m_TelNumberMobile = XRecordString.ReadString(ref data, LengthLookup[8]);
                m_TelNumberHome = XRecordString.ReadString(ref data, LengthLookup[9]);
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
                // As in X4, the header is mapped before the blank check, and a blank address type
                // on read returns before the enum and phone mappings.
                DDX(m_RecID, "XG");
                DDX(m_Filler, "");
                DDX(m_Length, "2");
                DDX(this.m_SubType, "X5");

                //If the address type is empty and we are reading then do not create address line
                if (mapper.IsReading && m_AddressType.IsBlank == true)
                    return;

                // Unlike XRecordXG_X4, the address type is mapped in both directions through
                // DDX_Enum against ContactTypeEnum, not only on write through LookupMapWS.
                DDX_Enum(mapper, this.m_AddressType, mapper.POC.Attributes["ContactType"], typeof(ContactTypeEnum));
                // Each number maps to one ContactDetail attribute; their record order (Other, Fax,
                // Business, Mobile, Home) is fixed by the lookup.
                DDX(m_TelNumberOther, mapper.ContactDetail.Attributes["TelOther"], mapper.IsReading);
                DDX(m_TelNumberFax, mapper.ContactDetail.Attributes["TelFax"], mapper.IsReading);
                DDX(m_TelNumberBusiness, mapper.ContactDetail.Attributes["TelBusiness"], mapper.IsReading);
                DDX(m_TelNumberMobile, mapper.ContactDetail.Attributes["TelMobile"], mapper.IsReading);
                DDX(m_TelNumberHome, mapper.ContactDetail.Attributes["TelHome"], mapper.IsReading);
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_XG_X5.cs", ex);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
