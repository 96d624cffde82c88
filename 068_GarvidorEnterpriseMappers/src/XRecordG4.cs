/*
 * Converts a fixed-width "G4" text record to and from repair entities. The record is a 7-character
 * header (2-character identifier, 4-character filler, 1-character position) followed by up to ten
 * 12-character coordinate sections. Load parses a record string into the header fields and the
 * sections list, and GetStringFromData writes them back at the same widths. When the mapper is
 * reading, MapDoc copies each section's coordinates onto matching repairs. Otherwise it builds
 * sections from the repairs' GXCoordinates attributes and advances the mapper's shared
 * Repair_List_Index, so the next record continues the walk where this one stopped.
 */
using System;
using System.Collections;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// General Document Section: X-GEN-DOCUMENT
    /// </summary>
    class XRecordG4 : XRecordBase
    {
        public XRecordString recID;				// "G4": Data Record Identifier
        public XRecordString filler;	// Spaces
        public ArrayList sections = new ArrayList();

        public string xRecord = "";

        /// <summary>
        /// Caps both the sections parsed from a string and the sections gathered from repairs at
        /// ten.
        /// </summary>
        public const int MAX_G4_SECTIONS = 10;

        /// <summary>
        /// Header widths in read order; they sum to 7, so the first section starts at character 7.
        /// </summary>
        int[] LengthLookup = { 2, 4, 1};
        int[] SectionLookup = { 12 };


        public XRecordG4()
        {
            recID = new XRecordString();
            filler = new XRecordString();
            this.m_RecPos = new XRecordString();
        }


        public override void Load(string XG_G4Record)
        {
            GetFromString(XG_G4Record);
        }

        //*************************************
        private void GetFromString(string XRecord)
        {
            string instring = XRecord;

            try
            {
                recID = XRecordString.ReadString(ref instring, LengthLookup[0]);
                filler = XRecordString.ReadString(ref instring, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref instring, LengthLookup[2]);

                // Trim drops surrounding spaces, so a space-padded tail yields no sections. Each
                // pass then takes 12 characters while any remain: a 24-character tail gives two
                // sections, and the other eight passes add nothing.
                string sections = instring.Trim();
                for (int i = 0; i < MAX_G4_SECTIONS; i++)
                {
                    if (sections.Length > 0)
                    {
                        XRecordG4Section sect = new XRecordG4Section();
                        sect.gxCoordinates = XRecordString.ReadString(ref sections, SectionLookup[0]);
                        this.sections.Add(sect);
                    }
                }
                
            }
            catch (Exception E)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, E);
            }
        }


        //*************************************
        public override string GetStringFromData()
        {
            System.Text.StringBuilder XRecord = new System.Text.StringBuilder();

            try
            {
                XRecord.Append(StringAsString(this.recID, LengthLookup[0], '0'));
                XRecord.Append(StringAsString(this.filler, LengthLookup[1], ' '));
                XRecord.Append(StringAsString(this.m_RecPos, LengthLookup[2], ' '));

                for (int i = 0; i < sections.Count; i++)
                {
                    XRecordG4Section sect = (XRecordG4Section)sections[i];
                    // Each section is written at 12 characters, so two sections give a record of 7
                    // + 24 = 31 characters.
                    XRecord.Append(StringAsString(sect.gxCoordinates, SectionLookup[0], ' '));
                }

            }
            catch (Exception E)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, E);
            }

            return XRecord.ToString();
        }
        
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(recID, "G4");
                DDX(filler, String.Empty);
                DDX(m_RecPos, "2");

                if (Mapper.IsReading)
                {
                    for (int i = 0; i < sections.Count; i++)
                    {
                        if (!((XRecordG4Section)sections[i]).gxCoordinates.IsBlank)
                        {
                            // The first four characters of the coordinates are read as the guide
                            // number, so "0012..." gives 12. Non-numeric text throws, and the
                            // catch below wraps the error.
                            int j = Convert.ToInt32(((XRecordG4Section)sections[i]).gxCoordinates.Value.Substring(0,4));

                            for (int k = 0; k < Mapper.Repair_List.Count; k++)
                            {
                                Repair _repair = Mapper.Repair_List[k] as Repair;

                                // Every original-repair entry with that guide number receives the
                                // full coordinate string, so repeated guide numbers all get it.
                                if (_repair.OperationType == (int)RepairOperationTypeEnum.ORIGINAL_REPAIR && 
                                    _repair.GuideNumber == j)
                                    _repair.GXCoordinates = ((XRecordG4Section)sections[i]).gxCoordinates.Value;
                            }
                        }
                    }
                }
                else
                {
                    int i = 0;
                    bool doneFlag = false;

                    while (!doneFlag)
                    {
                        // The repair at the current index is read before any bound check, so
                        // Repair_List_Index must be below the list count on entry; Mapper.Repair
                        // is left pointing at the last repair examined.
                        Mapper.Repair = (Repair)Mapper.Repair_List[Mapper.Repair_List_Index];

                        if (Mapper.Repair.Attributes["GXCoordinates"].Value != null)
                        {
                            XRecordG4Section sect = new XRecordG4Section();
                            
                            DDX(sect.gxCoordinates, Mapper.Repair.Attributes["GXCoordinates"], 
                                Mapper.IsReading);

                            sections.Add(sect);

                            // Only repairs with coordinates count towards the ten-section limit;
                            // repairs without them are skipped but still advance the index.
                            i++;
                        }

                        // The index ends just past the last repair examined, so a following G4
                        // record resumes from there.
                        Mapper.Repair_List_Index++;
                        if (Mapper.Repair_List_Index >= Mapper.Repair_List.Count) 
                            doneFlag = true;
                        if (i == MAX_G4_SECTIONS) 
                            doneFlag = true;
                    }
                }
            }
            catch (Exception E)
            {
                throw new XRecordMapperException("Mapping Document in " + "XRec_G4.cs", E);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public class XRecordG4Section
        {
            public XRecordString gxCoordinates;

            public XRecordG4Section()
            {
                gxCoordinates = new XRecordString();
            }
        }
    }
}
