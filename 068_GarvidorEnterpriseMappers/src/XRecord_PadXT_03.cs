/*
 * Reads, writes and maps the 43-character XT record with subtype 03, which carries a vehicle's VIN
 * and registration number. Load splits the text by LengthLookup and GetStringFromData rebuilds it
 * in the same order. MapDoc sets the fixed header values and exchanges the VIN and registration
 * with the vehicle's attributes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadXT_03 : XRecordBase
    {
        /// <summary>
        /// The trailing numbers are only notes. The order and widths that count are those in
        /// LengthLookup, where m_SpecialEquipment is the one-character field after the subtype and
        /// before the VIN.
        /// </summary>
        private XRecordString m_RecID = new XRecordString();          //2
        private XRecordString m_Filler = new XRecordString();         //4
        private XRecordString m_SubType = new XRecordString();        //2
        private XRecordString m_VinNumber = new XRecordString();      //21
        private XRecordString m_RegNumber = new XRecordString();      //12
        private XRecordString m_SpecialEquipment = new XRecordString();   //1

        public XRecord_PadXT_03()
        {
        }

        /// <summary>
        /// Widths by position: 2+4+1+2+1 for the header and the special-equipment flag, then 21 for
        /// the VIN and 12 for the registration, 43 in all. GetFromString and GetStringFromData both
        /// index this array in that order.
        /// </summary>
        private static int[] LengthLookup = new int[]
        {
            2,
            4,
            1,
            2,
            1,
            21,
            12
        };

        /// <summary>
        /// Outputs the parsed PAD message as string
        /// </summary>
        /// <returns></returns>
        public override string GetStringFromData()
        {
            StringBuilder strbuf = new StringBuilder();
            try
            {
                strbuf.Append(base.AsString(this.m_RecID, LengthLookup[0]));
                strbuf.Append(base.AsString(this.m_Filler, LengthLookup[1]));
                // m_Gate is inherited from XRecordBase rather than declared in this class.
                strbuf.Append(base.AsString(this.m_Gate, LengthLookup[2]));
                strbuf.Append(base.AsString(this.m_SubType, LengthLookup[3]));
                strbuf.Append(base.AsString(this.m_SpecialEquipment, LengthLookup[4]));
                strbuf.Append(base.AsString(this.m_VinNumber, LengthLookup[5]));
                strbuf.Append(base.AsString(this.m_RegNumber, LengthLookup[6]));
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, e);
            }
            return strbuf.ToString();
        }

        public override void Load(string xRecDataString)
        {
            this.GetFromString(xRecDataString);
        }

        private void GetFromString(string data)
        {
            string data1 = data;
            try
            {
                // data1 is passed by ref, so each read picks up where the last one ended; moving a
                // line shifts every later field.
                m_RecID = XRecordString.ReadString(ref data1, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref data1, LengthLookup[1]);
                m_Gate = XRecordString.ReadString(ref data1, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data1, LengthLookup[3]);
                m_SpecialEquipment = XRecordString.ReadString(ref data1, LengthLookup[4]);
                m_VinNumber = XRecordString.ReadString(ref data1, LengthLookup[5]);
                m_RegNumber = XRecordString.ReadString(ref data1, LengthLookup[6]);

            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, e);
            }
        }

        /// <summary>
        /// Maps vehicle VIN and registration number
        /// </summary>
        public override void MapDoc(XRecordMapper mapper)
        {
            try
            {
                //Vehicle XT
                DDX(m_RecID, "XT");
                // The header and special-equipment values are set to constants on every call,
                // whichever direction the mapper is running.
                DDX(m_Filler, "");
                DDX(m_Gate, "2");
                DDX(m_SubType, "03");
                DDX(m_SpecialEquipment, "2");
                // The VIN and registration are exchanged with the "VIN" and "Registration" vehicle
                // attributes, and mapper.IsReading is passed so DDX gets the direction.
                DDX(m_VinNumber, mapper.Vehicle.Attributes["VIN"], mapper.IsReading);
                DDX(m_RegNumber, mapper.Vehicle.Attributes["Registration"], mapper.IsReading);
            }
            catch (Exception exc)
            {
                throw new XRecordMapperException("Mapping Document in XRec_XT_03.cs", exc);
            }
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
