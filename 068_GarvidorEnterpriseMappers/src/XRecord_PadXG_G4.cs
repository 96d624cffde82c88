/*
 * Converts between the 'XG' line with subtype 'G4' and the GXCoordinates of repairs in the
 * mapper's repair list. The line has a 9-character header followed by up to nine 12-character
 * coordinate sections. Load splits the line into sections. When reading, MapDoc attaches each
 * section to the original repairs whose guide number matches its first four digits. When writing,
 * MapDoc gathers coordinates from repairs, starting at the shared Mapper.Repair_List_Index, and
 * GetStringFromData joins the header and the sections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Mappers;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// The header widths in LengthLookup add up to 9 characters, and each entry in sections adds 12
    /// more.
    /// </summary>
    internal class XRecord_PadXG_G4 : XRecordBase
    {
        // Record types
        public XRecordString recID;    // XG
        public XRecordString filler;
        public XRecordString subType;   // subtype = G4
        /// <summary>
        /// Holds XRecord_PadXG_G4Section objects in line order; GetFromString and the writing loop
        /// in MapDoc both stop at MAX_XG_G4_SECTIONS.
        /// </summary>
        public ArrayList sections;  // list of XRecord_PadXG_G4Section's, Max 9

        // helper stuff
        public string xRecord;

        // constants
        public const int MAX_XG_G4_SECTIONS = 9;

        // field name length array - record, filler, m_RecPos, subtype
        int[] LengthLookup = { 2, 4, 1, 2 };
        // sectionFormat[0] = gxCoordinates
        int[] SectionLookup = { 12 };

        #region Construction
        // default constructor
        public XRecord_PadXG_G4()
        {
            recID = new XRecordString();
            filler = new XRecordString();
            // m_RecPos is declared on the base class.
            m_RecPos = new XRecordString();
            subType = new XRecordString();
            sections = new ArrayList();

            xRecord = "";
        }
        #endregion

        public override void Load(string XG_G4Record)
        {
           // Only fills the fields; repairs are not touched until MapDoc runs.
           GetFromString(XG_G4Record);
        }

        #region Parsing
        // ParseXRecord32
        private void GetFromString(string XRecord)
        {
            // ReadString consumes this copy by ref, so each header read starts where the previous
            // one ended.
            string stringFromDoc;
            stringFromDoc = XRecord;

            try
            {

                // copy recID (XG)
                recID = XRecordString.ReadString(ref stringFromDoc, LengthLookup[0]);

                // ignore filler (4 spaces)
                filler = XRecordString.ReadString(ref stringFromDoc, LengthLookup[1]);

                // copy m_RecPos
                m_RecPos = XRecordString.ReadString(ref stringFromDoc, LengthLookup[2]);

                // copy subType (G4)
                subType = XRecordString.ReadString(ref stringFromDoc, LengthLookup[3]);

                // obtain sections
                string sectionsString = stringFromDoc.Trim();
                // The rest of the line is trimmed first, then up to nine 12-character sections are
                // read while any text remains; e.g. 30 characters give three sections, the last
                // one shorter.
                XRecord_PadXG_G4Section xRecSection;
                for (int i = 1; i <= MAX_XG_G4_SECTIONS; i++)
                {
                    if (sectionsString.Length > 0)
                    {
                        xRecSection = new XRecord_PadXG_G4Section();

                        // copy gxCoordinates to xRecSection
                        xRecSection.gxCoordinates =
                            XRecordString.ReadString(ref sectionsString, SectionLookup[0]);

                        // add it to the collection
                        this.sections.Add(xRecSection);
                    }
                }
            }
            catch (Exception ex)
            {
                // Slicing failures are wrapped in XRecordMapperException with the class name.
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }
        #endregion

        /// <summary>
        /// Writes the header and then every section padded to 12 characters; recID is padded with
        /// '0', the other fields with spaces.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder XRecord = new StringBuilder();

            try
            {

                // Type XG
                XRecord.Append(StringAsString(recID, LengthLookup[0], '0'));

                // Filler
                XRecord.Append(StringAsString(filler, LengthLookup[1], ' '));

                // Save AJ
                XRecord.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));

                // subType
                XRecord.Append(StringAsString(subType, LengthLookup[3], ' '));


                //  sections
                XRecord_PadXG_G4Section section = new XRecord_PadXG_G4Section();
                for (int sectionsCount = 1; sectionsCount <= this.sections.Count; sectionsCount++)
                {
                    // Sections are written in list order, which is the order they were read or
                    // collected.
                    section = (XRecord_PadXG_G4Section)this.sections[sectionsCount-1];

                    // gxCoordinates
                    XRecord.Append(StringAsString(section.gxCoordinates, this.SectionLookup[0], ' '));
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }

            return XRecord.ToString();
        }

        /// <summary>
        /// Direction depends on Mapper.IsReading; the fixed header values XG, blank filler, "2" and
        /// G4 are applied first either way.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(this.recID, "XG");
                DDX(this.filler, "");
                DDX(this.m_RecPos, "2");
                DDX(this.subType, "G4");

                if (Mapper.IsReading)
                {

                    for (int i = 0; i < this.sections.Count; i++)
                    {
                        // Blank sections are skipped; for the others the first four characters are
                        // parsed as an integer guide number, e.g. "0042..." gives 42.
                        if (!((XRecord_PadXG_G4Section)this.sections[i]).gxCoordinates.IsBlank)
                        {
                            // type 71 with the same number as the Id from the G4 line already present
                            int cictNo =
                                System.Convert.ToInt32(((XRecord_PadXG_G4Section)this.sections[i]).gxCoordinates.Value.Substring(0, 4));

                            // find relevant repairs
                            for (int j=0; j<Mapper.Repair_List.Count; j++)
                            {
                                Repair repair = Mapper.Repair_List[j] as Repair;

                                // Only repairs of type ORIGINAL_REPAIR with that GuideNumber
                                // receive the full 12-character value, and every such repair is
                                // updated, not just the first.
                                if (repair.OperationType == (int)RepairOperationTypeEnum.ORIGINAL_REPAIR && repair.GuideNumber == cictNo)
                                {
                                    //matching repair found
                                    repair.GXCoordinates = ((XRecord_PadXG_G4Section)this.sections[i]).gxCoordinates.Value;

                                }							
                            }
                        }
                    }
                }
                else
                {
                    // Writing continues from Mapper.Repair_List_Index and leaves it just past the
                    // last repair it looked at, so the next G4 line picks up where this one
                    // stopped.
                    int repairsFound = 0;
                    bool finished = false;
                    while (!finished)
                    {
                        // The entry at the current index is read before any bounds check, so the
                        // index has to be inside the list when writing starts; Mapper.Repair is
                        // left pointing at the last repair examined.
                        Mapper.Repair = (Repair)Mapper.Repair_List[Mapper.Repair_List_Index];

                        // Only repairs whose GXCoordinates value is not null produce a section.
                        if (Mapper.Repair.Attributes["GXCoordinates"].Value != null)
                        {
                            XRecord_PadXG_G4Section xRecord_PadXG_G4Section = new XRecord_PadXG_G4Section();

                            this.DDX(xRecord_PadXG_G4Section.gxCoordinates, Mapper.Repair.Attributes["GXCoordinates"], Mapper.IsReading);

                            this.sections.Add(xRecord_PadXG_G4Section);

                            repairsFound++;
                        }
                        Mapper.Repair_List_Index++;
                        // The loop stops at the end of the list or after nine sections, the most
                        // one line can hold.
                        if(!(Mapper.Repair_List_Index < Mapper.Repair_List.Count))
                            finished = true;

                        if (repairsFound == 9)
                            finished = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Wraps any failure, including a guide number that is not numeric, in
                // XRecordMapperException.
                throw new XRecordMapperException("Mapping Document in XRec_XG_G4.cs", ex);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region XRecord_PadXG_G4Section
        /// <summary>
        /// One 12-character coordinate block, whose first four characters carry the guide number
        /// used to find the matching repair.
        /// </summary>
        public class XRecord_PadXG_G4Section
        {
            // Record types
            public XRecordString gxCoordinates;

            public XRecord_PadXG_G4Section()
            {
                gxCoordinates = new XRecordString();
            }
        }
        #endregion

    }
}
