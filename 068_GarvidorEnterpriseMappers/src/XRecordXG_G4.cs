/*
 * Maps one fixed-width record between text and repair data. Load splits a string into a
 * 9-character header and up to nine 12-character coordinate sections, and GetStringFromData
 * rebuilds the string in the same order. When the mapper is reading, MapDoc copies the loaded
 * sections onto matching original repairs. When writing, it builds sections from the mapper's
 * repair list for GetStringFromData to output. The sections list is only appended to, so a second
 * load or write on the same instance adds to what it already holds. Failures are rethrown as
 * XRecordMapperException wrapping the cause.
 */
using System;
using System.Collections;
using System.Text;
using Garvidor.Enterprise.Common.Mappers;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Summary description for XRecordXG_G4.
    /// </summary>
    internal class XRecordXG_G4 : XRecordBase
    {
        /// <summary>
        /// Header fields; m_RecPos, the third header field, is inherited from XRecordBase.
        /// </summary>
        public XRecordString recID;
        public XRecordString filler;
        public XRecordString subType;

        /// <summary>
        /// Holds XRecordXG_G4Section items in record order; GetFromString and MapDoc each add at
        /// most MAX_XG_G4_SECTIONS per call.
        /// </summary>
        public ArrayList sections;

        /// <summary>
        /// Widths of recID, filler, m_RecPos and subType, read and written in this order: 2+4+1+2 =
        /// 9 characters.
        /// </summary>
        private int[] LengthLookup = { 2, 4, 1, 2 };
        /// <summary>
        /// Width of one section's gxCoordinates value.
        /// </summary>
        private int[] SectionLookup = { 12 };

        /// <summary>
        /// Caps the sections per record, so a full record is 9 + 9*12 = 117 characters.
        /// </summary>
        public const int MAX_XG_G4_SECTIONS = 9;

        public XRecordXG_G4()
        {
            recID = new XRecordString();
            filler = new XRecordString();
            m_RecPos = new XRecordString();
            subType = new XRecordString();
            sections = new ArrayList();
        }

        public override void Load(string XG_G4Record)
        {
            GetFromString(XG_G4Record);
        }

        public string xRecord = "";

        private void GetFromString(string XRecord)
        {
            string data = XRecord;

            try
            {
                this.recID = XRecordString.ReadString(ref data, this.LengthLookup[0]);
                this.filler = XRecordString.ReadString(ref data, this.LengthLookup[1]);
                this.m_RecPos = XRecordString.ReadString(ref data, this.LengthLookup[2]);
                this.subType = XRecordString.ReadString(ref data, this.LengthLookup[3]);

                // Trim strips spaces at both ends of the section area, so a space-padded tail
                // yields fewer sections; e.g. 24 characters of data followed by blanks give two
                // sections.
                string trimed = data.Trim();

                for (int i = 1; i <= MAX_XG_G4_SECTIONS; i++)
                {
                    // Once the remaining text is used up, later iterations add nothing, so the
                    // section count follows the 12-character chunks present, up to nine.
                    if (trimed.Length > 0)
                    {
                        XRecordXG_G4Section section = new XRecordXG_G4Section();

                        section.gxCoordinates = XRecordString.ReadString(ref trimed, this.SectionLookup[0]);

                        sections.Add(section);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
            }
        }

        public override string GetStringFromData()
        {
            StringBuilder xRecordXG_G4 = new StringBuilder();

            try
            {
                // recID is passed '0' as the fill character, while the other header and section
                // fields pass a space.
                xRecordXG_G4.Append(this.StringAsString(this.recID, this.LengthLookup[0], '0'));
                xRecordXG_G4.Append(this.StringAsString(this.filler, this.LengthLookup[1], ' '));
                xRecordXG_G4.Append(this.StringAsString(this.m_RecPos, this.LengthLookup[2], ' '));
                xRecordXG_G4.Append(this.StringAsString(this.subType, this.LengthLookup[3], ' '));

                XRecordXG_G4Section temp = new XRecordXG_G4Section();

                // Sections are appended in list order, each at the 12-character section width,
                // straight after the header.
                for (int i = 1; i <= sections.Count; i++)
                {
                    temp = (XRecordXG_G4Section)sections[i - 1];
                    xRecordXG_G4.Append(this.StringAsString(temp.gxCoordinates, this.SectionLookup[0], ' '));
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }

            return xRecordXG_G4.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // Header fields are bound to fixed values rather than to document attributes.
                this.DDX(recID, "XG");
                DDX(filler, "");
                DDX(m_RecPos, "2");
                DDX(subType, "G4");

                if (Mapper.IsReading)
                {
                    
                    for (int xgg4s = 0; xgg4s < sections.Count; xgg4s++)
                    {
                        if (!(sections[xgg4s] as XRecordXG_G4Section).gxCoordinates.IsBlank)
                        {
                            // The first four characters of a section are taken as the guide
                            // number; e.g. a value starting "0012" gives 12. A non-numeric prefix
                            // throws and is rewrapped below.
                            int guideNumber = Convert.ToInt32((sections[xgg4s] as XRecordXG_G4Section).gxCoordinates.Value.Substring(0, 4));
                        
                            // Every original repair with that guide number receives the whole
                            // section value, so duplicates all get it and a section with no match
                            // is dropped.
                            for (int r = 0; r < Mapper.Repair_List.Count; r++)
                            {
                                Repair repairTmp = Mapper.Repair_List[r] as Repair;

                                if (repairTmp.OperationType == (long)RepairOperationTypeEnum.ORIGINAL_REPAIR)
                                    if (repairTmp.GuideNumber == guideNumber)
                                        repairTmp.GXCoordinates = (sections[xgg4s] as XRecordXG_G4Section).gxCoordinates.Value;
                            }
                        }
                    }
                   
                }
                else
                {
                    int countInSections = 0;
                    bool finishedWriting = false;

                    // Walks the shared Repair_List from Mapper.Repair_List_Index and leaves the
                    // index after the last repair consumed. The body runs once before any bound
                    // check, so the index must be inside the list on entry.
                    while (!finishedWriting)
                    {
                        // Also sets Mapper.Repair to the current item, which stays set after this
                        // method returns.
                        Mapper.Repair = (Repair)Mapper.Repair_List[Mapper.Repair_List_Index];
                        if (Mapper.Repair.Attributes["GXCoordinates"].Value != null)
                        {
                            XRecordXG_G4Section xRecXGG4Section = new XRecordXG_G4Section();
                            DDX(xRecXGG4Section.gxCoordinates, Mapper.Repair.Attributes["GXCoordinates"], Mapper.IsReading);
                            sections.Add(xRecXGG4Section);


                            countInSections++;
                        }
                        Mapper.Repair_List_Index++;

                        // Stops at the end of the list or at nine sections; e.g. with 12 repairs
                        // that all have coordinates and an index of 0, this record takes repairs 0
                        // to 8 and leaves the index at 9.
                        if (!(Mapper.Repair_List_Index < Mapper.Repair_List.Count))
                            finishedWriting = true;

                        if (countInSections == MAX_XG_G4_SECTIONS)
                            finishedWriting = true;
                    }

                    
                }


            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_XG_G4.cs", ex);
            }

        }

        /// <summary>
        /// One coordinate entry of the record, read and written as a single string field.
        /// </summary>
        public class XRecordXG_G4Section
        {
            public XRecordXG_G4Section()
            {
                gxCoordinates = new XRecordString();
            }

            public XRecordString gxCoordinates;
        }



        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
