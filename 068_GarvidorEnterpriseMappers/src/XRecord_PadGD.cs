/*
 * Maps the GD record, which carries hail repair text in up to four 30-character sections after a
 * 7-column header. On read, each non-blank section becomes a ZendarexHailRepair added to the
 * mapper's hail list. On write, MapDoc fills sections from that list starting at the mapper's
 * Hail_List_Index and advances the index. The mapper therefore keeps creating GD records while
 * GD_Required reports entries left.
 */
using System;
using System.Text;
using System.Collections;
using Nest = Garvidor.Enterprise.Entities; 

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadGD : XRecordBase
    {
        /// <summary>
        /// Sections holds XRecord_PadGDSection instances, filled by Load on read or by MapDoc on
        /// write.
        /// </summary>
        public XRecordString recID;
        public XRecordString filler;
        public ArrayList sections;
        public string xRecord;

        /// <summary>
        /// Four 30-column sections plus the 7-column header give at most 127 columns.
        /// </summary>
        public const int MAX_GD_SECTIONS = 4;

        public class XRecord_PadGDSection
        {
            public XRecordString   hailRecord;

            public XRecord_PadGDSection()
            {
                hailRecord = new XRecordString  ();
            }
        }

        private int[] LengthLookup = { 2, 4, 1};
        private int[] SectionLookup = { 30};

        public XRecord_PadGD()
        {
            recID = new XRecordString ();
            filler = new XRecordString ();
            m_RecPos = new XRecordString();
            sections = new ArrayList();
            xRecord = "";
        }

        public override void Load(string XG_GDRecord)
        {
            GetFromString(XG_GDRecord);
        }

        /// <summary>
        /// After the header, the rest of the line is trimmed and cut into 30-character sections. At
        /// most four are taken, and none are added once no text remains.
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string TempString = XRecord; 
            try
            {
                recID = XRecordString.ReadString (ref TempString, LengthLookup[0]);
                filler = XRecordString.ReadString (ref TempString, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref TempString, LengthLookup[2]);

                string TrimmedString = TempString.Trim ();
                for ( int i = 0; i < MAX_GD_SECTIONS; i++)
                {
                    if ( TrimmedString.Length > 0 )
                    {
                        XRecord_PadGDSection section = new XRecord_PadGDSection ();
                        section.hailRecord = XRecordString.ReadString (ref TrimmedString, SectionLookup[0]);
                        sections.Add (section);
                    }
                }

            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }

        /// <summary>
        /// Writes only the sections present, so the line length depends on how many were filled.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder ();
            try
            {
                sb.Append (StringAsString(recID, LengthLookup[0], '0'));
                sb.Append (StringAsString(filler, LengthLookup[1], ' '));
                sb.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));
                foreach (XRecord_PadGDSection section in sections)
                {
                	sb.Append (StringAsString (section.hailRecord, SectionLookup[0], ' '));
				}
           }
            catch (Exception ex)
            {
				throw new XRecordMapperException ("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString ();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX (recID, "GD");
                DDX (filler, "");
                DDX(m_RecPos, "2");

                if (Mapper.IsReading)
                {
                    // Blank sections are skipped, so only sections with text create hail repair
                    // entities.
                    for ( int i = 0; i < sections.Count; i++)
                    {
                        if ((sections[i] as XRecord_PadGD.XRecord_PadGDSection).hailRecord.IsBlank == false)
                        {
                            Nest.ZendarexHailRepair ZendarexHailInfo = new Nest.ZendarexHailRepair();

                            ZendarexHailInfo.ZendarexHailInfo = (sections[i] as XRecord_PadGD.XRecord_PadGDSection).hailRecord.Value;

                            Mapper.ZendarexHailList.Add(ZendarexHailInfo);
                        }
                    }
                }
                else
                {
                    // Precondition: Hail_List_Index must be below the list count, which the mapper
                    // checks with GD_Required before each record; otherwise the list lookup
                    // throws. Entries with a null ZendarexHailInfo are skipped but still advance
                    // the index.
                    int GDRecordSetCount = 0;
                    bool End = false;

                    while (End == false)
                    {
                        Mapper.ZendarexHailRepair = (Nest.ZendarexHailRepair)Mapper.ZendarexHailList[Mapper.Hail_List_Index];
                        if (Mapper.ZendarexHailRepair.Attributes["ZendarexHailInfo"].Value != null)
                        {
                            XRecord_PadGD.XRecord_PadGDSection hsection = new XRecord_PadGD.XRecord_PadGDSection();
                            DDX(hsection.hailRecord, Mapper.ZendarexHailRepair.Attributes["ZendarexHailInfo"], Mapper.IsReading);
                            sections.Add(hsection);
                            GDRecordSetCount++;
                        }
                        Mapper.Hail_List_Index++;

                        // The record ends when the list runs out or four sections are filled. For
                        // example, six filled entries give one record with entries 0 to 3 and a
                        // second with entries 4 and 5.
                        if (Mapper.Hail_List_Index >= Mapper.ZendarexHailList.Count)
                        {
                            End = true;
                        }

                        if (GDRecordSetCount == MAX_GD_SECTIONS)
                        {
                            End = true;
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_GD.cs", ex);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
