/*
 * Maps a header record to and from the mapper's header attributes: a two-character id followed by
 * two 76-character text lines, 154 characters in all. Load reads the lines from the front of the
 * input, and GetStringFromData writes them back at the same widths with a space filler. MapDoc
 * pairs the two lines with one of two attribute pairs picked by Mapper.XRec20Index. The same
 * layout therefore carries header lines one and two, or three and four.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord20 : XRecordBase
    {
        public XRecordString recID;
        public XRecordString headerLine01;
        public XRecordString headerLine02;
        int[] LengthLookup = { 2, 76, 76 };

        public XRecord20()
        {
            recID = new XRecordString();
            headerLine01 = new XRecordString();
            headerLine02 = new XRecordString();
        }

        public override void Load(String X20Record)
        {
            GetFromString (X20Record);
        }

        /// <summary>
        /// The two id characters are read and thrown away, and recID is set to "20" whatever the
        /// input holds. Because ReadString shortens a field to what remains, a short record gives a
        /// shorter or blank second line rather than an error.
        /// </summary>
        void GetFromString(string XRecord)
        {
            String inString = XRecord;
            try
            {
                recID.Value = "20";
                XRecordString.ReadString(ref inString, LengthLookup[0]);
                headerLine01 = XRecordString.ReadString(ref inString, LengthLookup[1]);
                headerLine02 = XRecordString.ReadString(ref inString, LengthLookup[2]);
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, e);
            }
        }

        public override String GetStringFromData()
        {
            StringBuilder strOut = new StringBuilder();
            
            try
            {
                strOut.Append(AsString(recID, LengthLookup[0], ' '));
                strOut.Append(AsString(headerLine01, LengthLookup[1], ' '));
                strOut.Append(AsString(headerLine02, LengthLookup[2], ' '));
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, e);
            }
            return strOut.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(recID, "20");
                // Index 1 maps Line01 and Line02, and index 2 maps Line03 and Line04. Any other
                // value exchanges only the record id.
                switch (Mapper.XRec20Index)
                {
                    case 1:
                        DDX(headerLine01, Mapper.Headers.Attributes["Line01"], Mapper.IsReading);
                        DDX(headerLine02, Mapper.Headers.Attributes["Line02"], Mapper.IsReading);
                        break;

                    case 2:
                        DDX(headerLine01, Mapper.Headers.Attributes["Line03"], Mapper.IsReading);
                        DDX(headerLine02, Mapper.Headers.Attributes["Line04"], Mapper.IsReading);
                        break;
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping XRec_20", e);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
            
        }
    }
}
