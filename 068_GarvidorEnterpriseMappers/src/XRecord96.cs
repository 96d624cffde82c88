/*
 * Handles a record of up to thirteen entries that follow a two-character ID. Each entry is a
 * 3-character repair method code, a 4-character number and a 2-character error code. GetFromString
 * keeps in m_sections only entries with some content, and GetStringFromData writes the ID and
 * those entries back. MapDoc turns each kept entry into an InvalidPart on the mapper's list,
 * converting the repair method code through RepairMethodEnum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using System.Collections;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord96 : XRecordBase
    {
        /// <summary>
        /// One 9-character entry; its fields are empty instances until the readers replace them.
        /// </summary>
        private class XRecord96Section
        {
            public XRecordString m_repairMethodCode = new XRecordString();
            public XRecordInt m_partNumber = new XRecordInt();
            public XRecordString m_errorCode = new XRecordString();
        }


        private XRecordString m_recID = new XRecordString();
        private ArrayList m_sections = new ArrayList();
        private int[] LengthLookup =
		{
			2
		};
        /// <summary>
        /// Widths of the repair method code, the number and the error code. A full record is 2 + 13
        /// × 9 = 119 characters.
        /// </summary>
        private int[] SectionLengthLookup =
		{
			3,
			4,
			2
		};

        public XRecord96()
        {
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        private void GetFromString(string XRecord)
        {

            try
            {
                m_recID = XRecordString.ReadString(ref XRecord, LengthLookup[0]);

                // Cleared so a second Load on the same instance starts from an empty list.
                m_sections.Clear();

                // Trimmed so that trailing padding does not count as remaining content for the
                // length check below.
                XRecord = XRecord.TrimEnd();

                // At most 13 entries are read, and a pass does nothing once XRecord is empty.
                for (int i = 0; i < 13; i++)
                {
                    // skip any empty sections
                    if (XRecord.Length > 0)
                    {
                        XRecord96Section section = new XRecord96Section();
                        section.m_repairMethodCode = XRecordString.ReadString(ref XRecord, SectionLengthLookup[0]);
                        section.m_partNumber = XRecordInt.ReadInt(ref XRecord, SectionLengthLookup[1]);
                        section.m_errorCode = XRecordString.ReadString(ref XRecord, SectionLengthLookup[2]);

                        // Kept if either code has text, or if the number is present and non-zero.
                        // A zero number with both codes blank is dropped.
                        if (!section.m_repairMethodCode.IsBlank || !(section.m_partNumber.IsBlank || section.m_partNumber.Value == 0) || !section.m_errorCode.IsBlank)
                            m_sections.Add(section);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }

        public override string GetStringFromData()
        {
            var sb = new StringBuilder();

            try
            {
                sb.Append(AsString(m_recID, LengthLookup[0]));
                // Only kept entries are written, so the output is 2 + 9 × count characters.
                foreach (XRecord96Section section in m_sections)
                {
                    sb.Append(AsString(section.m_repairMethodCode, SectionLengthLookup[0]));
                    sb.Append(AsString(section.m_partNumber, SectionLengthLookup[1]));
                    sb.Append(AsString(section.m_errorCode, SectionLengthLookup[2]));
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {

            // Mapping from XRecord -> XAMD
            try
            {
                if (Mapper.IsReading) // XRecord -> XAMD
                {
                    // Entries are appended to Mapper.InvalidPart_List in record order, with the
                    // number stored under the GuideNumber key.
                    foreach (XRecord96Section section in m_sections)
                    {
                        InvalidPart invalid = new InvalidPart();

                        // The repair method code goes through DDX_Enum with RepairMethodEnum and
                        // the whole mapper, rather than through plain DDX.
                        DDX_Enum(Mapper, section.m_repairMethodCode, invalid.Attributes["RepairMethod"], typeof(RepairMethodEnum));

                        DDX(section.m_partNumber, invalid.Attributes["GuideNumber"], Mapper.IsReading);
                        DDX(section.m_errorCode, invalid.Attributes["ErrorCode"], Mapper.IsReading);

                        Mapper.InvalidPart_List.Add(invalid);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_96.cs", ex);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }


}
