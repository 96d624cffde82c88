/*
 * Converts one fixed-width text record of 94 characters to and from eight string fields, with each
 * width taken from the LengthLookup array at the bottom of the class. Load hands the text to
 * GetFromString, which cuts the fields off a working copy in layout order. GetStringFromData
 * writes them back in that same order at the same widths. Both directions index LengthLookup the
 * same way, so index 2 belongs to XRecordLineNo and index 5 to the first remark. MapDoc has an
 * empty body, so this class moves no data to or from the mapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Garvidor.Enterprise.Mappers.Lookup;

using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord_PadXT_06 : XRecordBase
    {
        #region Fields

        // Field and unit definition
        // Name                                             Type        Len

        // I-XT-Rec-ID                                      x(2)        2
        // I-XT-Rec_Filler                                  x(4)        4
        // I-XC-Line-No                                     x(1)        1
        // I-XT-Type                                        x(2)        2
        // I-XT-Filler1                                     x(03)       3
        // I-XT-Remark1                                     x(40)       40
        // I-XT-Filler2                                     x(02)       2
        // I-XT-Remark2                                     x(40)       40

        private XRecordString m_RecID = new XRecordString();
        /// <summary>
        /// Each field starts as an empty XRecordString and is replaced by assignment during Load,
        /// so a successful load leaves no value from an earlier record behind.
        /// </summary>
        private XRecordString m_Filler = new XRecordString();
        private XRecordString m_SubType = new XRecordString();
        private XRecordString m_Filler1 = new XRecordString();
        private XRecordString m_Remark1 = new XRecordString();
        private XRecordString m_Filler2 = new XRecordString();
        private XRecordString m_Remark2 = new XRecordString();
        #endregion

        #region Methods

        public override void MapDoc(XRecordMapper Mapper)
        {

        }

        public override string GetStringFromData()
        {

            // Fields are appended in the same order GetFromString reads them. Swapping two lines
            // here would shift every later column in the output.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(AsString(m_RecID, LengthLookup[0]));
                sb.Append(AsString(m_Filler, LengthLookup[1]));
                // The line number is not declared in this class, but it is packed like the other
                // fields, between the filler and the type, at width LengthLookup[2] = 1.
                sb.Append(AsString(XRecordLineNo, LengthLookup[2]));
                sb.Append(AsString(m_SubType, LengthLookup[3]));
                sb.Append(AsString(m_Filler1, LengthLookup[4]));
                sb.Append(AsString(m_Remark1, LengthLookup[5]));
                sb.Append(AsString(m_Filler2, LengthLookup[6]));
                sb.Append(AsString(m_Remark2, LengthLookup[7]));
            }
            catch (Exception ex)
            {
                // Any failure while packing is rethrown as an XRecordMapperException that names
                // the concrete record class and keeps the original exception as the inner one.
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }

            return sb.ToString();
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        /// <summary>
        /// Works on a local copy of the text. ReadString takes that copy by ref, so each call sees
        /// whatever the previous call left in it, and the calls must follow LengthLookup order.
        /// With these widths the field boundaries fall at 2, 6, 7, 9, 12, 52, 54 and 94.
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
                m_Filler1 = XRecordString.ReadString(ref decodingString, LengthLookup[4]);
                m_Remark1 = XRecordString.ReadString(ref decodingString, LengthLookup[5]);
                m_Filler2 = XRecordString.ReadString(ref decodingString, LengthLookup[6]);
                m_Remark2 = XRecordString.ReadString(ref decodingString, LengthLookup[7]);
            }
            catch (Exception ex)
            {
                // A failure while unpacking is wrapped with the record class name, the same way as
                // GetStringFromData, but with a shorter message.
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
        static private int[] LengthLookup = { 2, 4, 1, 2, 3, 40, 2, 40 };

        #endregion
    }
}
