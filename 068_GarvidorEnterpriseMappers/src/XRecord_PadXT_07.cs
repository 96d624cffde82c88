/*
 * Converts one fixed-width record of 124 characters to and from nine string fields. When the
 * mapper is reading, it also ties the owner fields to a contact held by the mapper. Load passes
 * the text to GetFromString, which slices it with the widths in LengthLookup, and
 * GetStringFromData writes the fields back in the same order and widths. MapDoc resolves the owner
 * contact type through LookupMapWS, then gets or creates that contact on the mapper and stores it
 * as mapper.ContactDetail. It then pairs each owner field with one of that contact's attributes.
 * Field declaration order differs from the record layout; the layout follows the LengthLookup
 * indices used when packing and unpacking.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Garvidor.Enterprise.Mappers.Lookup;

using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord_PadXT_07 : XRecordBase
    {
        #region Fields

        // Field and unit definition
        // Name                                             Type        Len

        // I-XT-Rec-ID                                      x(2)        2
        // I-XT-Rec_Filler                                  x(4)        4
        // I-XC-Line-No                                     x(1)        1
        // I-XT-Type                                        X(02)       2
        // I-XT-OwnerName                                   x(20)       20
        // I-XT-OwnerTelephone                              x(20)       20
        // I-XT-OwnerCompany                                x(25)       25
        // I-XT-OwnerStreet                                 x(25)       25
        // I-XT-OwnerTown                                   x(25)       25

        private XRecordString m_RecID = new XRecordString();
        /// <summary>
        /// Declaration order here does not matter: only the index each field uses in LengthLookup
        /// decides its column in the record.
        /// </summary>
        private XRecordString m_Filler = new XRecordString();
        private XRecordString m_SubType = new XRecordString();
        private XRecordString m_VehicleOwnerCompany = new XRecordString();
        private XRecordString m_VehicleOwnerTelephone = new XRecordString();
        private XRecordString m_VehicleOwnerName = new XRecordString();
        private XRecordString m_VehicleOwnerStreet = new XRecordString();
        private XRecordString m_VehicleOwnerTown = new XRecordString();

        #endregion

        #region Methods

        /// <summary>
        /// Only the reading direction is handled. When mapper.IsReading is false, the method
        /// returns without touching the fields or the mapper.
        /// </summary>
        public override void MapDoc(XRecordMapper mapper)
        {
            try
            {
                if (mapper.IsReading)
                {


                    // vehicle owner is a contact with type = address vehicle owner
                    DDX(m_RecID, "XT");
                    // These two-argument DDX calls take constants rather than mapper values:
                    // record id XT, an empty filler, line number 2 and type 07.
                    DDX(m_Filler, "");
                    DDX(XRecordLineNo, "2");
                    DDX(m_SubType, "07");

                    // Both values are passed by ref, so LookupMapWS.ContactType may change the
                    // Owner starting value before it is used to find the contact on the next line.
                    string contactCode = "AD23";
                    ContactTypeEnum contactType = ContactTypeEnum.Owner;
                    LookupMapWS.ContactType(ref contactType, ref contactCode, mapper.IsReading);
                    // The contact returned here replaces whatever mapper.ContactDetail held
                    // before, and the attribute calls below all read from this stored contact.
                    mapper.ContactDetail = mapper.GetOrCreateContactType(contactType, mapper.IsReading);

                    // Each owner field is paired with a fixed attribute key: name with Name,
                    // company with Line01, street with Line02, town with Line03 and telephone with
                    // TelHome.
                    DDX(m_VehicleOwnerName, mapper.ContactDetail.Attributes["Name"], mapper.IsReading);
                    DDX(m_VehicleOwnerCompany, mapper.ContactDetail.Attributes["Line01"], mapper.IsReading);
                    DDX(m_VehicleOwnerStreet, mapper.ContactDetail.Attributes["Line02"], mapper.IsReading);
                    DDX(m_VehicleOwnerTown, mapper.ContactDetail.Attributes["Line03"], mapper.IsReading);
                    DDX(m_VehicleOwnerTelephone, mapper.ContactDetail.Attributes["TelHome"], mapper.IsReading);
                }
            }
            catch (Exception ex)
            {
                // Unlike the wrappers in the packing and unpacking methods, this message is fixed
                // text and does not use the runtime type name.
                throw new XRecordMapperException("Mapping Document in XRec_PadXT_07.cs", ex);
            }
        }
        public override string GetStringFromData()
        {

            // The pack order is name, telephone, company, street, town. This matches LengthLookup
            // indices 4 to 8 and the layout comment above, not the order the fields are declared
            // in.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(AsString(m_RecID, LengthLookup[0]));
                sb.Append(AsString(m_Filler, LengthLookup[1]));
                sb.Append(AsString(XRecordLineNo, LengthLookup[2]));
                sb.Append(AsString(m_SubType, LengthLookup[3]));
                sb.Append(AsString(m_VehicleOwnerName, LengthLookup[4]));
                sb.Append(AsString(m_VehicleOwnerTelephone, LengthLookup[5]));
                sb.Append(AsString(m_VehicleOwnerCompany, LengthLookup[6]));
                sb.Append(AsString(m_VehicleOwnerStreet, LengthLookup[7]));
                sb.Append(AsString(m_VehicleOwnerTown, LengthLookup[8]));
            }
            catch (Exception ex)
            {
                // Any packing failure is rethrown as an XRecordMapperException named after the
                // concrete class, keeping the cause as the inner exception.
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }

            return sb.ToString();
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        /// <summary>
        /// The local copy is passed by ref to every ReadString call, so each read sees what the
        /// previous one left, and the order must match LengthLookup. With these widths the field
        /// boundaries fall at 2, 6, 7, 9, 29, 49, 74, 99 and 124.
        /// </summary>
        private void GetFromString(String data)
        {
            string decodingString = data;

            try
            {
                m_RecID = XRecordString.ReadString(ref decodingString, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref decodingString, LengthLookup[1]);
                XRecordLineNo = XRecordString.ReadString(ref decodingString, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref decodingString, LengthLookup[3]);
                m_VehicleOwnerName = XRecordString.ReadString(ref decodingString, LengthLookup[4]);
                m_VehicleOwnerTelephone = XRecordString.ReadString(ref decodingString, LengthLookup[5]);
                m_VehicleOwnerCompany = XRecordString.ReadString(ref decodingString, LengthLookup[6]);
                m_VehicleOwnerStreet = XRecordString.ReadString(ref decodingString, LengthLookup[7]);
                m_VehicleOwnerTown = XRecordString.ReadString(ref decodingString, LengthLookup[8]);
            }
            catch (Exception ex)
            {
                // A failure while unpacking is wrapped with the record class name and the original
                // exception.
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }
        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Lookup Array

        // define the lengths of each of the packed fields so we can autogenerate the Mapper from the array
        // this is also used to pack and unpack the record
        static private int[] LengthLookup = { 2, 4, 1, 2, 20, 20, 25, 25, 25};

        #endregion
    }
}
