/*
 * Maps a fixed-width XT record of subtype 16 between text and a FullModel's preparation
 * attributes. Load parses a 10-character header and then up to seven 16-character sections into
 * the sections list, and GetStringFromData writes the header and every listed section back in the
 * same order. MapDoc links section positions to seven fixed pairs of flag and work-unit
 * attributes: when reading it copies parsed sections into the model, and when writing it appends
 * one built section per pair. Position is a section's only key, so the case order on read and the
 * Add order on write must stay aligned.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using Garvidor.Common.BaseContracts;

    class XRec_XT_16 : XRecordBase
    {
        #region Attributes definition

        /// <summary>
        /// One 16-character section: a flag with its work units, then a material-const flag with
        /// its work units; MapDoc and BuildSectionFromModel touch only the first pair, so the
        /// material-const fields keep their parsed or constructed values.
        /// </summary>
        private class XRecordXT16Section
        {
            public XRecordBool flag = new XRecordBool();
            public XRecordDouble workUnits = new XRecordDouble();

            public XRecordBool materialConstFlag = new XRecordBool();
            public XRecordDouble materialConstWU = new XRecordDouble();
        }

        /// <summary>
        /// Upper bound on sections read by GetFromString; it equals the seven cases in MapDoc and
        /// the seven sections the writing branch appends.
        /// </summary>
        const int MAX_XT16_SECTIONS = 7;

        /// <summary>
        /// Header widths in reading order, 2 + 4 + 1 + 2 + 1 = 10 characters; the second entry is
        /// read into filler and the third into the inherited m_Length.
        /// </summary>
        int[] LengthLookup = new int[] {    2,    //Record ID = XT
                                            4,    //Client Key
                                            1,    //Filler
                                            2,    //Sub Type - Prepare
                                            1   //Filler
                                          };

        /// <summary>
        /// Widths of one section, 1 + 5 + 1 + 9 = 16 characters, so seven full sections take 112
        /// characters after the header.
        /// </summary>
        int[] SectionLookup = new int[] {   1, //Boolean Flag 
                                            5, //Work Units 
                                            1, //Material Const Boolean Flag 
                                            9  //Material Const Work Units
                                      };

        public XRecordString recID = new XRecordString();
        public XRecordString filler = new XRecordString();
        private XRecordString subType = new XRecordString();

        private XRecordString filler2 = new XRecordString();

        /// <summary>
        /// Sections in positional order; index i corresponds to case i in MapDoc and to the i-th
        /// Add in its writing branch.
        /// </summary>
        private List<XRecordXT16Section> sections = new List<XRecordXT16Section>();

        #endregion

        public string xRecord = "";

        public XRec_XT_16()
        {}

        public override void Load(string XT16Record)
        {
            GetFromString(XT16Record);
        }

        /// <summary>
        /// Reads the header fields and then the sections in the fixed order of the lookups, each
        /// read receiving the same working string by ref.
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string data = XRecord;

            try
            {
                recID = XRecordString.ReadString(ref data, LengthLookup[0]);
                filler = XRecordString.ReadString(ref data, LengthLookup[1]);
                m_Length = XRecordString.ReadString(ref data, LengthLookup[2]);
                subType = XRecordString.ReadString(ref data, LengthLookup[3]); 

                filler2 = XRecordString.ReadString(ref data, LengthLookup[4]);

                // Clearing first makes a reload replace earlier sections rather than add to them.
                sections.Clear();
                string sectionData = data;
                // The loop always runs seven times but adds a section only while sectionData is
                // non-empty, so the list can hold fewer than seven entries and any text after the
                // seventh section is not read.
                for (int i = 1; i <= MAX_XT16_SECTIONS; i++)
                {
                    if (sectionData.Length > 0)
                    {
                        XRecordXT16Section section = new XRecordXT16Section();

                        section.flag = XRecordBool.ReadBool(ref sectionData, SectionLookup[0], true);
                        section.workUnits = XRecordDouble.ReadDoubleND(ref sectionData, SectionLookup[1], 1.0);
                        section.materialConstFlag = XRecordBool.ReadBool(ref sectionData, SectionLookup[2], true);
                        section.materialConstWU = XRecordDouble.ReadDoubleND(ref sectionData, SectionLookup[3], 1.0);

                        sections.Add(section);
                    }
                }                
            }
            catch (Exception ex)
            {
                // Any failure in the reads surfaces as XRecordMapperException carrying the class
                // name, with the original as inner exception.
                throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
            }            
        }

        /// <summary>
        /// Rebuilds the text in the same field order as GetFromString at the lookup widths; recID
        /// and filler2 use '0' as pad character, the other header fields a space.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append(StringAsString(recID, LengthLookup[0], '0'));
                sb.Append(StringAsString(filler, LengthLookup[1], ' '));
                sb.Append(StringAsString(m_Length, LengthLookup[2], ' '));
                sb.Append(StringAsString(subType, LengthLookup[3], ' '));
                sb.Append(StringAsString(filler2, LengthLookup[4], '0'));

                XRecordXT16Section section = null;
                // Writes every listed section with no cap at MAX_XT16_SECTIONS, including the
                // material-const values, which MapDoc never maps.
                for (int i = 1; i <= sections.Count; i++)
                {
                    section = sections[i - 1];
                    sb.Append(BoolYNAsString(section.flag, SectionLookup[0], ' '));
                    sb.Append(DoubleNDAsString(section.workUnits, SectionLookup[1], 1, '0'));
                    sb.Append(BoolYNAsString(section.materialConstFlag, SectionLookup[2], ' '));
                    sb.Append(DoubleNDAsString(section.materialConstWU, SectionLookup[3], 1, '0'));
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Moves data between sections and the model in the direction given by Mapper.IsReading;
        /// the header fields are passed to DDX with their literals first in both directions.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(recID, "XT");
                DDX(this.m_Length, "2");
                DDX(subType, "16");

                if (Mapper.IsReading == true)
                {
                    for (int i = 0; i < sections.Count; i++)
                    {
                        XRecordXT16Section section = sections[i];

                        // The model check sits inside the loop, so with a null or non-FullModel
                        // model the loop runs without mapping anything.
                        if ((Mapper.Model != null) && (Mapper.Model is Garvidor.Enterprise.Entities.FullModel))
                        {
                            Garvidor.Enterprise.Entities.FullModel fModel = (Garvidor.Enterprise.Entities.FullModel)Mapper.Model;

                            // The section index picks the attribute pair; an index above 6 would
                            // match no case, and GetFromString yields at most seven sections.
                            switch (i)
                            {
                                case 0: //Prepare Colours
                                    DDX(section.flag, fModel.Attributes["AZTPrepColours"], Mapper.IsReading);
                                    DDX(section.workUnits, fModel.Attributes["AZTPrepColoursWU"], Mapper.IsReading);
                                    break;
                                case 1: //Mixing Only
                                    DDX(section.flag, fModel.Attributes["AZTPrepMixing"], Mapper.IsReading);
                                    DDX(section.workUnits, fModel.Attributes["AZTPrepMixingWU"], Mapper.IsReading);
                                    break;
                                case 2: //Sample Prepare
                                    DDX(section.flag, fModel.Attributes["AZTPrepSample"], Mapper.IsReading);
                                    DDX(section.workUnits, fModel.Attributes["AZTPrepSampleWU"], Mapper.IsReading);
                                    break;
                                case 3: //Masking
                                    DDX(section.flag, fModel.Attributes["AZTPrepMasking"], Mapper.IsReading);
                                    DDX(section.workUnits, fModel.Attributes["AZTPrepMaskingWU"], Mapper.IsReading);
                                    break;
                                case 4: //Degrease
                                    DDX(section.flag, fModel.Attributes["AZTPrepDegrease"], Mapper.IsReading);
                                    DDX(section.workUnits, fModel.Attributes["AZTPrepDegreaseWU"], Mapper.IsReading);
                                    break;
                                case 5: //Masking glass
                                    DDX(section.flag, fModel.Attributes["AZTPrepMaskGlass"], Mapper.IsReading);
                                    DDX(section.workUnits, fModel.Attributes["AZTPrepMaskGlassWU"], Mapper.IsReading);
                                    break;
                                case 6: //ID Manuf
                                    DDX(section.flag, fModel.Attributes["AZTPrepIDManuf"], Mapper.IsReading);
                                    DDX(section.workUnits, fModel.Attributes["AZTPrepIDManufWU"], Mapper.IsReading);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    //Writing
                    if ((Mapper.Model != null) && (Mapper.Model is Garvidor.Enterprise.Entities.FullModel))
                    {
                        // Builds all seven sections from the model in the reading cases' order and
                        // appends them to whatever sections already holds; with any other model
                        // type nothing is added.
                        Garvidor.Enterprise.Entities.FullModel fModel = (Garvidor.Enterprise.Entities.FullModel)Mapper.Model;

                        //Create each section and insert in the list
                        //Prepare Colours
                        sections.Add(BuildSectionFromModel(fModel.Attributes["AZTPrepColours"], fModel.Attributes["AZTPrepColoursWU"]));
                        //Mixing Only
                        sections.Add(BuildSectionFromModel(fModel.Attributes["AZTPrepMixing"], fModel.Attributes["AZTPrepMixingWU"]));
                        //Sample Prepare
                        sections.Add(BuildSectionFromModel(fModel.Attributes["AZTPrepSample"], fModel.Attributes["AZTPrepSampleWU"]));
                        //Masking
                        sections.Add(BuildSectionFromModel(fModel.Attributes["AZTPrepMasking"], fModel.Attributes["AZTPrepMaskingWU"]));
                        //Degrease
                        sections.Add(BuildSectionFromModel(fModel.Attributes["AZTPrepDegrease"], fModel.Attributes["AZTPrepDegreaseWU"]));
                        //Masking glass
                        sections.Add(BuildSectionFromModel(fModel.Attributes["AZTPrepMaskGlass"], fModel.Attributes["AZTPrepMaskGlassWU"]));
                        //ID Manuf
                        sections.Add(BuildSectionFromModel(fModel.Attributes["AZTPrepIDManuf"], fModel.Attributes["AZTPrepIDManufWU"]));
                    }//End Model == FullModel Check
                        
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_X6.cs", ex);
            }
        }

        /// <summary>
        /// Builds one section for writing from a flag attribute and a work-units attribute.
        /// </summary>
        XRecordXT16Section BuildSectionFromModel(Garvidor.Common.BaseEntities.EntityAttribute eaFlag, Garvidor.Common.BaseEntities.EntityAttribute eaWU)
        {
            XRecordXT16Section section = new XRecordXT16Section();
            // A null flag value becomes false; a non-null value must be a boxed bool, or the cast
            // throws InvalidCastException, which MapDoc wraps in XRecordMapperException.
            if (eaFlag.Value != null)
                section.flag.Value = (bool)eaFlag.Value;
            else
                section.flag.Value = false;
            // Passing false as the direction matches Mapper.IsReading in MapDoc's writing branch,
            // so workUnits is set from eaWU.
            DDX(section.workUnits, eaWU, false);

            return section;
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
