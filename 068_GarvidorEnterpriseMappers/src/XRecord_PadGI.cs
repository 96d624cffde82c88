/*
 * Maps the GI record, which carries one 120-character IRE calculation string after a 7-column
 * header. On read, each non-blank section becomes a new IRECalcInfo holding its record type and
 * string, appended to the mapper's IREInfo_List. On write, MapDoc takes the next entry with a
 * string, from IreCalcInfo_List_Index onward, and advances that shared index. The mapper repeats
 * the record while GI_Required finds entries left.
 */
using System;
using System.Text;
using System.Collections;
using Nest = Garvidor.Enterprise.Entities; 

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadGI : XRecordBase
    {
        public XRecordString recID;
        public XRecordString filler;
        public ArrayList sections;
        public string xRecord;

        /// <summary>
        /// With one section per record, each GI line holds a single entry; the header plus the
        /// section give 127 columns.
        /// </summary>
        public const int MAX_GI_SECTIONS = 1;

        public class XRecord_PadGISection
        {
            public XRecordString   IREPointsValue;

            public XRecord_PadGISection()
            {
                IREPointsValue = new XRecordString  ();
            }
        }

        private int[] LengthLookup = { 2, 4, 1 };
        private int[] SectionLookup = { 120 };

        public XRecord_PadGI()
        {
            recID = new XRecordString();
            filler = new XRecordString();
            m_RecPos = new XRecordString();
            sections = new ArrayList();
            xRecord = "";
        }

        public override void Load(string XG_GIRecord)
        {
            GetFromString(XG_GIRecord);
        }

        private void GetFromString(string XRecord)
        {
            string TempString = XRecord;
            try
            {
                recID = XRecordString.ReadString(ref TempString, LengthLookup[0]);
                filler = XRecordString.ReadString(ref TempString, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref TempString, LengthLookup[2]);

                // The remainder is trimmed before the section is cut, and a line with nothing
                // after the header yields no section.
                string TrimmedString = TempString.Trim();
                for (int i = 0; i < MAX_GI_SECTIONS; i++)
                {
                    if (TrimmedString.Length > 0)
                    {
                        XRecord_PadGISection section = new XRecord_PadGISection();
                        section.IREPointsValue = XRecordString.ReadString(ref TrimmedString, SectionLookup[0]);
                        sections.Add(section);
                    }
                }

            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }

        /// <summary>
        /// Only the sections present are written, so a record with no section is just the 7-column
        /// header.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(StringAsString(recID, LengthLookup[0], '0'));
                sb.Append(StringAsString(filler, LengthLookup[1], ' '));
                sb.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));
                foreach (XRecord_PadGISection section in sections)
                {
                    sb.Append(StringAsString(section.IREPointsValue, SectionLookup[0], ' '));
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
            try
            {
                DDX(recID, "GI");
                DDX(filler, "");
                DDX(m_RecPos, "2");

                if (Mapper.IsReading)
                {
                    for (int i = 0; i < sections.Count; i++)
                    {
                        if ((sections[i] as XRecord_PadGI.XRecord_PadGISection).IREPointsValue.IsBlank == false)
                        {
                            // The new entity is also left in Mapper.IreCalcInfo. Its XRecordType
                            // comes from the record id field and its XRecString from the section
                            // text.
                            Mapper.IreCalcInfo = new Nest.IRECalcInfo();

                            if (Mapper.IsReading)
                            {
                                string recString = (sections[i] as XRecord_PadGI.XRecord_PadGISection).IREPointsValue.Value;
                                DDX(recID, Mapper.IreCalcInfo.Attributes["XRecordType"], Mapper.IsReading);
                                DDX(ref recString, Mapper.IreCalcInfo.Attributes["XRecString"], Mapper.IsReading);
                                Mapper.IREInfo_List.Add(Mapper.IreCalcInfo);
                            }
                        }
                    }
                }
                else
                {
                    // Precondition: IreCalcInfo_List_Index must be below the list count, which
                    // GI_Required guarantees; otherwise the indexed lookup throws and the error is
                    // wrapped.
                    int m = 0;
                    bool End = false;

                    while (End == false)
                    {
                        Mapper.IreCalcInfo = (Nest.IRECalcInfo)Mapper.IREInfo_List[Mapper.IreCalcInfo_List_Index];
                        // Entries without an XRecString are skipped but still advance the index.
                        // For example, entries [null, text] starting at index 0 skip entry 0,
                        // write entry 1 and leave the index at 2.
                        if (Mapper.IreCalcInfo.Attributes["XRecString"].Value != null)
                        {
                            XRecord_PadGI.XRecord_PadGISection g_I_section = new XRecord_PadGI.XRecord_PadGISection();
                            DDX(g_I_section.IREPointsValue, Mapper.IreCalcInfo.Attributes["XRecString"], Mapper.IsReading);
                            sections.Add(g_I_section);
                            m++;
                        }
                        Mapper.IreCalcInfo_List_Index++;

                        if (Mapper.IreCalcInfo_List_Index >= Mapper.IREInfo_List.Count)
                        {
                            End = true;
                        }

                        // Stops after one filled section or at the end of the list, whichever
                        // comes first.
                        if (m == MAX_GI_SECTIONS)
                        {
                            End = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_GI.cs", ex);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
