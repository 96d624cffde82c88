/*
 * Handles the 124-character XT record with subtype 08, which holds a repairer's name, telephone
 * and three address lines. Load splits the text by LengthLookup and GetStringFromData rebuilds it.
 * MapDoc acts only when reading: it resolves the repairer contact type, stores the resulting
 * contact on mapper.ContactDetail and exchanges the five fields with its attributes.
 */
using System.Collections.Generic;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadXT_08 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();           //2
        private XRecordString m_Filler = new XRecordString();           //4
        private XRecordString m_SubType = new XRecordString();         //2
        /// <summary>
        /// Declaration order is not record order. LengthLookup and the read and write methods use
        /// name (20), then telephone (20), then company, street and town at 25 each.
        /// </summary>
        private XRecordString m_RepairCompany = new XRecordString();   //25
        private XRecordString m_RepairCompanyTelephone = new XRecordString();   //20
        private XRecordString m_RepairCompanyName = new XRecordString();   //20
        private XRecordString m_RepairCompanyStreet = new XRecordString();   //25
        private XRecordString m_RepairCompanyTown = new XRecordString();   //25
        
        /// <summary>
        /// The widths sum to 124. The 9-character header has no filler after the subtype here, so
        /// the name starts at offset 9 and the company line at offset 49.
        /// </summary>
        private static int[] LengthLookup = new int[]
        {
            2,
            4,
            1,
            2,
            20,
            20,
            25,
            25,
            25
        };


        /// <summary>
        /// Outputs the parsed PAD message as string
        /// </summary>
        /// <returns></returns>
        public override string GetStringFromData()
        {
            System.Text.StringBuilder strbuf = new System.Text.StringBuilder();

            try
            {
                strbuf.Append(base.AsString(this.m_RecID, LengthLookup[0]));
                strbuf.Append(base.AsString(this.m_Filler, LengthLookup[1]));
                strbuf.Append(base.AsString(this.m_Gate, LengthLookup[2]));
                strbuf.Append(base.AsString(this.m_SubType, LengthLookup[3]));
                strbuf.Append(base.AsString(this.m_RepairCompanyName, LengthLookup[4]));
                strbuf.Append(base.AsString(this.m_RepairCompanyTelephone, LengthLookup[5]));
                strbuf.Append(base.AsString(this.m_RepairCompany, LengthLookup[6]));
                strbuf.Append(base.AsString(this.m_RepairCompanyStreet, LengthLookup[7]));
                strbuf.Append(base.AsString(this.m_RepairCompanyTown, LengthLookup[8]));

            }
            catch (System.Exception exc)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, exc);
            }

            return strbuf.ToString();
        }

        /// <summary>
        /// Maps PAD message to the document.
        /// </summary>
        /// <param name="mapper"></param>
        public override void MapDoc(XRecordMapper mapper)
        {
            //define mapping
            try
            {
                // Nothing is mapped when writing, so an outgoing record contains only what Load
                // read or the fields' initial values.
                if (mapper.IsReading)
                {
                    DDX(m_RecID, "XT");
                    DDX(m_Filler, "");
                    DDX(m_Gate, "2");
                    DDX(m_SubType, "08");
                    //AD_24
                    string conType = "AD24";
                    Garvidor.Enterprise.Entities.ContactTypeEnum contactType = Garvidor.Enterprise.Entities.ContactTypeEnum.Repairer;
                    // Both arguments are passed by ref, so the contactType left after this call,
                    // not necessarily Repairer, is the one used to fetch the contact.
                    Garvidor.Enterprise.Mappers.LookupMapWS.ContactType(ref contactType, ref conType, mapper.IsReading);
                    // The contact is stored on the mapper itself, so it stays available as
                    // mapper.ContactDetail after this record has been mapped.
                    mapper.ContactDetail = mapper.GetOrCreateContactType(contactType, mapper.IsReading);

                    // The name and the three address lines map to the Name and Line01 to Line03
                    // attributes; the telephone goes to TelHome below.
                    DDX(this.m_RepairCompanyName, mapper.ContactDetail.Attributes["Name"], mapper.IsReading);
                    DDX(this.m_RepairCompany, mapper.ContactDetail.Attributes["Line01"], mapper.IsReading);
                    DDX(this.m_RepairCompanyStreet, mapper.ContactDetail.Attributes["Line02"], mapper.IsReading);
                    DDX(this.m_RepairCompanyTown, mapper.ContactDetail.Attributes["Line03"], mapper.IsReading);
                    
                    //Contact
                    DDX(m_RepairCompanyTelephone, mapper.ContactDetail.Attributes["TelHome"], mapper.IsReading);
                }
            }
            catch (System.Exception exc)
            {
                throw new XRecordMapperException("Mapping Document in XRec_PadXT_08.cs", exc);
            }
        }

        public override void Load(string xRecDataString)
        {
            this.GetFromString(xRecDataString);
        }

        private void GetFromString(string data)
        {
            string data1 = data;
            // data1 is passed by ref, so each read starts after the previous field; the order must
            // match LengthLookup and GetStringFromData.
            this.m_RecID = XRecordString.ReadString(ref data1, LengthLookup[0]);
            this.m_Filler = XRecordString.ReadString(ref data1, LengthLookup[1]);
            this.m_Gate = XRecordString.ReadString(ref data1, LengthLookup[2]);
            this.m_SubType = XRecordString.ReadString(ref data1, LengthLookup[3]);
            this.m_RepairCompanyName = XRecordString.ReadString(ref data1, LengthLookup[4]);
            this.m_RepairCompanyTelephone = XRecordString.ReadString(ref data1, LengthLookup[5]);
            this.m_RepairCompany = XRecordString.ReadString(ref data1, LengthLookup[6]);
            this.m_RepairCompanyStreet = XRecordString.ReadString(ref data1, LengthLookup[7]);
            this.m_RepairCompanyTown = XRecordString.ReadString(ref data1, LengthLookup[8]);

        }

        /// <summary>
        /// The method or operation is not implemented.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetListStringFromData()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

    }
}
