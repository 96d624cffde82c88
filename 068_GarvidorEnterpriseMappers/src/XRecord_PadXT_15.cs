/*
 * Maps the XT record of subtype 15, whose fields hold a hail system code and text. Writing always
 * fills them with a code of "0" and a single-space text. Reading parses the fields through Load,
 * but MapDoc copies nothing from them into the document.
 */
using System;
using System.Text;
using Nest = Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadXT_15 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();
        private XRecordString m_Filler = new XRecordString();
        private XRecordString m_SubType = new XRecordString();
        private XRecordString m_Filler1 = new XRecordString();
        private XRecordString m_HailSystemId = new XRecordString();
        private XRecordString m_HailSystemText = new XRecordString();
        
        // Field Name            Start  Offset
        //
        // RecordID:              1      2
        // Filler:                3      4
        // Record Pos:            7      1
        // Option ID:             8      2
        // Filler:                10     1
        // Code:                  11     1   
        // Text:                  12     40

        private static int[] LengthLookup = { 2, 4, 1, 2, 1, 1, 40, 77 };

        /// <summary>
        /// The record id, filler, position and subtype are bound as constants before the
        /// direction-specific part.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            DDX(m_RecID, "XT");
            DDX(m_Filler, "");
            DDX(m_RecPos, "2");
            DDX(m_SubType, "15");

            if (Mapper.IsReading)
            {
            }
            else
            {
                // These values are assigned directly to the field objects rather than bound
                // through DDX.
                m_HailSystemId.Value = "0";
                m_HailSystemText.Value = " ";
            }
        }

        /// <summary>
        /// Builds the line from the first seven widths in LengthLookup, 51 columns in total; the
        /// mapper pads written lines to 128.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(AsString(m_RecID, LengthLookup[0]));
                sb.Append(AsString(m_Filler, LengthLookup[1]));
                sb.Append(AsString(m_RecPos, LengthLookup[2]));
                sb.Append(AsString(m_SubType, LengthLookup[3]));
                sb.Append(AsString(m_Filler1, LengthLookup[4]));
                sb.Append(AsString(m_HailSystemId, LengthLookup[5]));
                sb.Append(AsString(m_HailSystemText, LengthLookup[6]));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        /// <summary>
        /// Consumes the seven fields from the front of the working copy, in the same order as
        /// writing. A parse failure is wrapped with the record type name.
        /// </summary>
        private void GetFromString(string data)
        {
			string TempString = data; 
			try
			{
				m_RecID = XRecordString.ReadString(ref TempString, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref TempString, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref TempString, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref TempString, LengthLookup[3]);
                m_Filler1 = XRecordString.ReadString(ref TempString, LengthLookup[4]);
                m_HailSystemId = XRecordString.ReadString(ref TempString, LengthLookup[5]);
                m_HailSystemText = XRecordString.ReadString(ref TempString, LengthLookup[6]);
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping " + GetType().Name, ex);
			}

        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
