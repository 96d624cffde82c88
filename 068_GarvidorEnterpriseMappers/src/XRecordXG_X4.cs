/*
 * Maps an XG record of subtype X4 carrying an address type, two address lines and an email
 * address. Load reads eight fixed-width fields from text and GetStringFromData writes them back in
 * the same order. MapDoc links the three text fields to the mapper's ContactDetail attributes in
 * either direction, and when writing derives the address type from the contact type of mapper.POC.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Common.BaseContracts;

    class XRecordXG_X4 : XRecordBase
    {
        #region Attributes

        /// <summary>
        /// Widths in field order: a 9-character header, 4 for the address type, then 35, 35 and 45,
        /// for 128 characters in all; static, so every instance shares it.
        /// </summary>
        static int[] LengthLookup = new int[] { 2, 4, 1, 2, 4,
												35, 35, 45 };  

        private XRecordString m_RecID = new XRecordString(); //Attribute 1
        private XRecordString m_Filler = new XRecordString(); //Attribute 2
        /// <summary>
        /// The attribute numbering skips 3 because the inherited m_Length fills the third position.
        /// </summary>
        private XRecordString m_SubType = new XRecordString(); //Attribute 4
        private XRecordString m_AddressType = new XRecordString(); //Attribute 5 
        private XRecordString m_AddressLine03 = new XRecordString(); //Attribute 6 
        private XRecordString m_AddressLine04 = new XRecordString(); //Attribute 7
        private XRecordString m_EmailAddress = new XRecordString(); //Attribute 8

        #endregion

        public XRecordXG_X4()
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
                sb.Append(AsString(m_AddressLine03, LengthLookup[5]));
                sb.Append(AsString(m_AddressLine04, LengthLookup[6]));
                sb.Append(AsString(m_EmailAddress, LengthLookup[7]));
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
        /// Reads the fields in lookup order; any exception is rethrown as XRecordMapperException
        /// with the class name.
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
                m_AddressLine03 = XRecordString.ReadString(ref data, LengthLookup[5]);
                m_AddressLine04 = XRecordString.ReadString(ref data, LengthLookup[6]);
                m_EmailAddress = XRecordString.ReadString(ref data, LengthLookup[7]);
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
                // The header DDX calls run in both directions and before the blank-type check, so
                // they happen even for a record whose address type is blank.
                DDX(m_RecID, "XG");
                DDX(m_Filler, "");
                DDX(m_Length, "2");
                DDX(this.m_SubType, "X4");

                //If the address type is empty and we are reading then do not create address line
                if (mapper.IsReading && this.m_AddressType.IsBlank == true)
                    return;

                // Only writing sets the address type, by passing the POC contact type through
                // LookupMapWS.ContactType to get the record key; on read m_AddressType is only
                // tested for blank and never mapped to the model.
                if (!(mapper.IsReading == true))
                {
                    string strRecKey = "";
                    ContactTypeEnum contactType = mapper.POC.ContactType;
                    LookupMapWS.ContactType(ref contactType, ref strRecKey, mapper.IsReading);
                    DDX(m_AddressType, strRecKey);
                }

                // The IsReading flag passed to DDX sets the direction for the address lines and
                // email address against ContactDetail.
                DDX(m_AddressLine03, mapper.ContactDetail.Attributes["Line03"], mapper.IsReading);
                DDX(m_AddressLine04, mapper.ContactDetail.Attributes["Line04"], mapper.IsReading);
                DDX(m_EmailAddress, mapper.ContactDetail.Attributes["EmailAddress"], mapper.IsReading);
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_XG_X4.cs", ex);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
