/*
 * Converts one fixed-width X4 record text to and from a list of sections, and maps those sections
 * onto the repairs held by an XRecordMapper. Load splits the text into a seven-character header
 * (record id, filler, position) and up to eight sections, each with a 3-character repair type,
 * 12-character repair data and a peeked 2-character mutation code. MapDoc runs in the mapper's
 * direction. When reading, it turns sections into Repair objects appended to Repair_List. When
 * writing, it walks Repair_List from Repair_List_Index and appends sections. GetStringFromData and
 * GetListStringFromData then turn the sections back into text, splitting them over several records
 * once there are more than eight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// The XRecord class used for mapping strings read from a X4 record
    /// </summary>
    internal class XRecord_PadX4 : XRecordBase
    {
        /// <summary>
        /// Two-character record id, the first header field; MapDoc pairs it with the constant "X4".
        /// </summary>
        public XRecordString recID;
        /// <summary>
        /// Four characters between the id and the position; it is carried through unchanged and
        /// MapDoc never reads it.
        /// </summary>
        public XRecordString filler;
        /// <summary>
        /// Holds XRecordX4Section items in record order; it is filled by GetFromString when loading
        /// and appended to by MapDoc when writing.
        /// </summary>
        public ArrayList sections;
        public string xRecord;

		/// <summary>
		/// Caps how many sections GetFromString reads from one record, and is the point at which
		/// GetListStringFromData starts splitting output into several records.
		/// </summary>
		public const int MAX_X4_SECTIONS = 8;
        /// <summary>
        /// Widths of the header fields in order: id 2, filler 4, position 1, so the sections start
        /// at character 7.
        /// </summary>
        private int[] LengthLookup = new int[3] { 2, 4, 1 };
        /// <summary>
        /// Section widths: repair type 3 and repair data 12, so a typed section takes 15
        /// characters.
        /// </summary>
        private int[] SectionLookup = new int[2] { 3, 12 };
		/// <summary>
		/// Width of the mutation code that is peeked after each section's data, without being taken
		/// off the remaining text.
		/// </summary>
		private int[] specMutationLookup = new int[1] { 2 }; 
		/// <summary>
		/// A section with a blank repair type is written as its repair data alone, padded to this
		/// 15-character width, the same width as a typed section.
		/// </summary>
		private int[] IRESectionLookup = new int[1] { 15 }; 

        /// <summary>
        /// Decimal places used when scaling percentage mutations on write; 2 unless the
        /// configuration overrides it.
        /// </summary>
        private int m_NumberOfRateDecimalPlaces = 2;

        #region Constructor / destructor
        /// <summary>
        /// Gives every field a non-null value so that GetStringFromData can run even if Load was
        /// never called.
        /// </summary>
        public XRecord_PadX4()
        {
            recID = new XRecordString();
            filler = new XRecordString();
            m_RecPos = new XRecordString();

            sections = new ArrayList();
            xRecord = "";

            // Reads the NumberOfPriceDecimalPlaces setting and falls back to the current default
            // of 2 when it is absent.
            m_NumberOfRateDecimalPlaces = ConfigManager.Get<Int32>("NumberOfPriceDecimalPlaces", m_NumberOfRateDecimalPlaces);
        }
        #endregion
        #region Class methods
        /// <summary>
        /// Entry point for parsing a record text; it only forwards to GetFromString, which replaces
        /// the header fields and the whole sections list.
        /// </summary>
        public override void Load(string X4Record)
        {
            GetFromString(X4Record);
        }

        /// <summary>
        /// Processes an string and fills up the data members accordingly
        /// </summary>
        /// <param>
        /// XRecord - A starting X4 record
        /// </param>
        private void GetFromString(string XRecord)
        {
            // clone to local variable (all string ops destructive)
            string xXRec = XRecord;

            // Any read failure, such as a record shorter than its header, is rethrown as an
            // XRecordMapperException naming this class.
            try
            {
                // Each ReadString call takes the leading characters off xXRec, so these three
                // calls must stay in header order: id, filler, then position.
                this.recID = XRecordString.ReadString(ref xXRec, LengthLookup[0]);
                this.filler = XRecordString.ReadString(ref xXRec, LengthLookup[1]);
                this.m_RecPos = XRecordString.ReadString(ref xXRec, LengthLookup[2]);
                // Clearing first means that loading a second record replaces the sections rather
                // than appending to them.
                this.sections.Clear();
                // Trimming drops surrounding blanks, so a record with only blank sections after
                // the header yields an empty list.
                string remStr = xXRec.Trim();
                // Runs at most eight times; once remStr is empty, the remaining passes add
                // nothing, so the section count equals the number of non-empty 15-character
                // chunks, up to eight.
                for (int i = 1; i <= MAX_X4_SECTIONS; i++)
                {
                    if (remStr.Length > 0)
                    {
                        XRecordX4Section xX4Sec = new XRecordX4Section();

                        // Type and data are taken off remStr in this order, so each pass starts at
                        // the next section boundary.
                        xX4Sec.repairType = XRecordString.ReadString(ref remStr, SectionLookup[0]);
                        xX4Sec.repairData = XRecordString.ReadString(ref remStr, SectionLookup[1]);
                        // Peeks the next two characters without consuming them; they are kept as
                        // this section's special mutation code, and MapDoc later checks them
                        // against specMutations.
                        xX4Sec.specialMutationData = XRecordString.ReadStringNoRemove(ref remStr, specMutationLookup[0]);
						
						this.sections.Add(xX4Sec);
                    }
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping " + this.GetType().Name, e);
            }
        }

        /// <summary>
        /// Builds the X4 record string from the data members
        /// </summary>
        public override string GetStringFromData()
        {
            // Rebuilds the record text as the 7-character header plus 15 characters per section,
            // so three sections give 7 + 45 = 52 characters. No section limit applies here.
            StringBuilder xX4Rec = new StringBuilder();

            try
            {
                // Each header field is padded with spaces to its fixed width, matching the offsets
                // GetFromString reads.
                xX4Rec.Append(StringAsString(this.recID, LengthLookup[0], ' '));
                xX4Rec.Append(StringAsString(this.filler, LengthLookup[1], ' '));
                xX4Rec.Append(StringAsString(this.m_RecPos, LengthLookup[2], ' '));

                XRecordX4Section xX4Sec = new XRecordX4Section();
                for (int i = 1; i <= sections.Count; i++)
                {
                    // The loop counts from 1, hence the i - 1 index into the ArrayList.
                    xX4Sec = (XRecordX4Section)sections[i - 1];

                    //Impacto Leve Especial, apenas acrescenta o valor.
                    if (!String.IsNullOrEmpty(xX4Sec.repairType.Value.ToString()))
                    {
                        xX4Rec.Append(StringAsString(xX4Sec.repairType, SectionLookup[0], ' '));
                        xX4Rec.Append(StringAsString(xX4Sec.repairData, SectionLookup[1], ' '));
                    }
                    else
                    {
                        // A blank repair type means the complex mutation text built by MapDoc
                        // fills the whole 15-character slot by itself.
                        xX4Rec.Append(StringAsString(xX4Sec.repairData, IRESectionLookup[0], ' '));
                    }

                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
            }

            return xX4Rec.ToString();
        }

        /// <summary>
        /// Builds the X4 record strings from the data members, one record for every 8 sections
        /// </summary>
        public override List<string> GetListStringFromData()
        {
            // Splits the output into several records of at most eight sections, each starting with
            // a copy of the same header. With eight or fewer sections, it returns the single
            // record from GetStringFromData.
            List<string> xXRecs = new List<string>();

            // xX4Rec keeps only the header and is copied into each new record; xX4sRec collects
            // the record currently being built.
            StringBuilder xX4Rec = new StringBuilder();
            StringBuilder xX4sRec = new StringBuilder();

            try
            {
                xX4Rec.Append(StringAsString(this.recID, LengthLookup[0], ' '));
                xX4Rec.Append(StringAsString(this.filler, LengthLookup[1], ' '));
                xX4Rec.Append(StringAsString(this.m_RecPos, LengthLookup[2], ' '));

                XRecordX4Section xX4Sec = new XRecordX4Section();

                int xSections = sections.Count;
                int xSectionsCounter = 0;
                int xTotalOfX4Sec = 1;
                
                int xSection_x4;
                // xSection_x4 is the remainder of sections divided by eight; with 10 sections it
                // is 2.
                Math.DivRem(xSections, 8, out xSection_x4);

                // Integer division already truncates, so with 10 sections this is 1.
                int xTotalOfX4Secdiv = (int)(decimal.Truncate(xSections / 8));
                int ctr_a = 1;
                int LoopX4 = 1;

                // Computes the number of output records. For 10 sections: quotient 1, remainder 2,
                // so 1 + 1 = 2. For 16 sections: quotient 2, remainder 0, so 2. Below eight
                // sections it stays 1.
                if (xTotalOfX4Secdiv >= 1)
                {
                    xTotalOfX4Sec = xTotalOfX4Secdiv;
                    xTotalOfX4Sec = xSection_x4 > 0 ? xTotalOfX4Sec + 1 : xTotalOfX4Sec;
                }

                if (sections.Count > 8)
                {
                    xX4sRec = new StringBuilder();
                    xX4sRec.Append(xX4Rec.ToString());

                    // Trace for 10 sections: sections 1 to 8 fill the first record, which is
                    // flushed at LoopX4 8 and sets ctr_a to 2. Sections 9 and 10 fill the second,
                    // flushed at LoopX4 10 as the last section, which sets ctr_a to 3. Both loops
                    // then end, with LoopX4 at 11.
                    while(LoopX4 <= xSections)
                    {
                        while (ctr_a <= xTotalOfX4Sec) 
                        {
                            // Same type-or-15-wide choice as GetStringFromData, so single and
                            // split records share one section layout.
                            xX4Sec = (XRecordX4Section)sections[LoopX4 - 1];

                            //Impacto Leve Especial, apenas acrescenta o valor.
                            if (!String.IsNullOrEmpty(xX4Sec.repairType.Value.ToString()))
                            {
                                xX4sRec.Append(StringAsString(xX4Sec.repairType, SectionLookup[0], ' '));
                                xX4sRec.Append(StringAsString(xX4Sec.repairData, SectionLookup[1], ' '));
                            }
                            else
                            {
                                xX4sRec.Append(StringAsString(xX4Sec.repairData, IRESectionLookup[0], ' '));
                            }

                            xSectionsCounter++;

                            // Flushes a record after every eighth section, counted by
                            // xSectionsCounter, and after the last section; then it starts a new
                            // builder seeded with the header.
                            if ((LoopX4 == 8 || xSectionsCounter == 8) || LoopX4 == xSections)
                            {
                                xXRecs.Add(xX4sRec.ToString());
                                ctr_a++;
                                xX4sRec = new StringBuilder();
                                xX4sRec.Append(xX4Rec.ToString());
                                xSectionsCounter = 0;
                            }

                            LoopX4++;
                        }
                    }
                }
                else
                {
                    // Eight or fewer sections fit in one record, so the plain builder is reused.
                    xXRecs.Add(GetStringFromData());
                }
            }
            catch (Exception e)
            {
                // Wraps any failure, such as a section that is not an XRecordX4Section, in an
                // XRecordMapperException.
                throw new XRecordMapperException("Expection mapping " + this.GetType().Name, e);
            }

            return xXRecs;
        }

        /// <summary>
        /// Maps the x data between its own data members and the repair list of the mapper.
        /// When reading, every section that is not a complex mutation becomes a Repair
        /// added to the mapper's repair list; when writing, the mutation repairs of the
        /// list (and their available mutations) are turned into sections.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // UseConfigMutations switches how mutation sections are encoded on write: by the
                // type reported by Mapper.MutationType, or by the repair's own mutation
                // attributes.
                bool xUseConfigMutations = ConfigManager.GetBoolean("UseConfigMutations", false);
                bool xApplyAdjustmentToMutations = ConfigManager.GetBoolean("ApplyAdjustmentToMutations", true);

                string st      = "";
                string sMiType = "";
                string sMiInt  = "";
                string sMiCoef = "";
                string sMut    = "";

                // Shared across sections in both directions; iWu is reassigned only when work
                // units are present.
                int iWu         = 0; //workunits
                int iPcnt       = 0; //%
                bool IsMutation = false;

                // DDX runs before either direction, binding the id to "X4" and the position to
                // "2".
                this.DDX(this.recID, "X4");
                this.DDX(this.m_RecPos, "2");

                if (Mapper.IsReading)
                {
                    // Each section becomes either a complex mutation handled by
                    // MapComplexMutations or a new Repair that is appended to Repair_List.
                    foreach (XRecordX4Section section in sections)
                    {
                        //Map Repair Mutations
                        st = section.repairType.Value;

                        // A true result means the section was fully handled as a complex mutation,
                        // and no Repair is created for it here.
                        if (!MapComplexMutations(xUseConfigMutations, section, Mapper, st, m_NumberOfRateDecimalPlaces))
                        {
                            // The new repair is stored on Mapper.Repair so that the DDX calls
                            // below write into it.
                            Mapper.Repair = new Repair();

                            Mapper.Repair.Attributes["OperationType"].Value = (int)RepairOperationTypeEnum.ORIGINAL_REPAIR;
                            //Map Repair Method
                            this.DDX_Enum(Mapper, section.repairType, Mapper.Repair.Attributes["RepairMethod"], typeof(RepairMethodEnum));

                            //Map Guide Number
                            int gNum = 0;
                            if (!String.IsNullOrEmpty(section.repairData.Value))
                            {
                                // The first four characters of the data are the guide number;
                                // "0125..." gives 125. Non-numeric characters throw, and the catch
                                // wraps the error.
                                gNum = Convert.ToInt32(section.repairData.Value.Substring(0, 4));
                            }

                            this.DDX(ref gNum, Mapper.Repair.Attributes["GuideNumber"], Mapper.IsReading);

                            // MA and MI sections carry mutation details instead of work units,
                            // labour class and betterment, so the block at 292 is skipped for
                            // them.
                            IsMutation = ((st == "MA") || (st == "MI"));
                                                        
                            //Map Mutation Type (MI or MA)
                            if (st == "MA")
                            {
                                // An MA data value of exactly five characters has its mark in the
                                // fifth: "0042X" gives guide 42 and mark "X"; any other length
                                // gives no mark.
                                string sMut2 = (section.repairData.Value.Length == 5) ? section.repairData.Value.Substring(4, 1) : string.Empty;

                                this.DDX(ref sMut2, Mapper.Repair.Attributes["MAMark"], Mapper.IsReading);

                                // The MA guide number reuses the first four characters already
                                // parsed into gNum.
                                this.DDX(ref gNum, Mapper.Repair.Attributes["MAGuideNumber"], Mapper.IsReading);

                                this.DDX(ref st, Mapper.Repair.Attributes["MutationCode2"], Mapper.IsReading);
                            }

                            if (st == "MI")
                            {
                                // MI data must be exactly 12 characters: 2 for MIIntensity, 6 for
                                // MICoefficient and 4 for MIAreaPercertage. Shorter data maps none
                                // of the MI values.
                                if (section.repairData.Value.Length == 12)
                                {
                                    sMiType = section.repairData.Value.Substring(0, 2).Trim();
                                    sMiInt  = section.repairData.Value.Substring(2, 6).Trim();
                                    sMiCoef = section.repairData.Value.Substring(8, 4).Trim();

                                    this.DDX(ref st, Mapper.Repair.Attributes["MutationCode1"], Mapper.IsReading);
                                    this.DDX(ref sMiType, Mapper.Repair.Attributes["MIIntensity"], Mapper.IsReading);
                                    this.DDX(ref sMiInt, Mapper.Repair.Attributes["MICoefficient"], Mapper.IsReading);
                                    this.DDX(ref sMiCoef, Mapper.Repair.Attributes["MIAreaPercertage"], Mapper.IsReading);
                                }
                            }

                            if (!IsMutation)
                            {
                                //Work units
                                string sWorkTime = String.Empty;
                                // Plain repair data lays out guide (0-3), work time (4-7), labour
                                // class (8) and betterment (9-11). "0125 +302015" reads as guide
                                // 125, work time " +30", class 2 and 15 percent.
                                if (section.repairData.Value.Length >= 8) sWorkTime = section.repairData.Value.Substring(4, 4);

                                if (sWorkTime.Trim() != String.Empty)
                                {
                                    // A leading "+" after trimming marks the work units as
                                    // additional; Convert.ToInt32 accepts the sign and the spaces,
                                    // so " +30" gives 30.
                                    if (sWorkTime.Trim().Substring(0, 1) == "+") Mapper.Repair.Attributes["WorkUnitsAdditional"].Value = true;
                                    else Mapper.Repair.Attributes["WorkUnitsAdditional"].Value = false;
                                    iWu = Convert.ToInt32(sWorkTime);
                                    this.DDX(ref iWu, Mapper.Repair.Attributes["WorkUnits"], Mapper.IsReading);
                                }
                                else Mapper.Repair.Attributes["WorkUnitsAdditional"].Value = false;

                                //Labour Class
                                if (section.repairData.Value.Length >= 9)
                                {
                                    Int32 xLabourClass = 0;
                                    // TryParse leaves LabourClass unset when the character is not
                                    // a digit, such as a blank.
                                    if (Int32.TryParse(section.repairData.Value.Substring(8, 1), out xLabourClass))
                                        Mapper.Repair.LabourClass = xLabourClass;
                                }

                                //Percentage
                                string sRate = String.Empty;
                                if (section.repairData.Value.Length >= 12) sRate = section.repairData.Value.Substring(9, 3);
                                // Blank or missing betterment maps as 0, so the value from a
                                // previous section never carries over.
                                if (sRate.Trim() != String.Empty) iPcnt = Convert.ToInt32(sRate);
                                else iPcnt = 0;
                                this.DDX(ref iPcnt, Mapper.Repair.Attributes["BettermentPcnt"], Mapper.IsReading);
                            }
                            // The special mutation code is stored only when it is non-empty and
                            // appears in specMutations.
                            if(!String.IsNullOrEmpty(section.specialMutationData.Value) && Array.FindIndex(specMutations, s => s.Equals(section.specialMutationData.Value)) != -1)
                            {
								//Special mutation
								sMut = section.specialMutationData.Value;
								this.DDX(ref sMut, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
							}

                            //Mapper zone index
                            int xZoneListIndex = Mapper.Zone_List_Index;
                            // The zone attribute takes the current zone index, which advances once
                            // per created repair, so successive repairs get consecutive zones.
                            this.DDX(ref xZoneListIndex, Mapper.Repair.Attributes["Zone"], Mapper.IsReading);

                            // Only non-complex sections reach the repair list; both indexes
                            // advance together after each append.
                            Mapper.Repair_List.Add(Mapper.Repair);

                            Mapper.Repair_List_Index++;
                            Mapper.Zone_List_Index++;
                        }
                    }
                }
                else
                {
                    // Writing walks Repair_List from Repair_List_Index. It reads the current
                    // repair before checking bounds, so the index must point inside the list on
                    // entry.
                    bool xEof = false;
                    bool xNextRepair = false;
                    int gNum = 0, xPcnt = 0, woRate = 0, xMutationsCount = 0;
                    // Holds the supported mutations found for the last original repair; they are
                    // emitted on the following pass over that same repair.
                    List<ComplexMutation> xAvailableMutations = new List<ComplexMutation>(0);

                    while (!xEof)
                    {
                        //Map Guide Number
                        Mapper.Repair = Mapper.Repair_List[Mapper.Repair_List_Index] as Repair;
                        // Reset on every pass; it is set only on a pass that emits mutation
                        // sections, so that the empty xSection is not added on that pass.
                        xNextRepair = false;
                        //Operacao Tipo Mutacao
                        if ((int)Mapper.Repair.Attributes["OperationType"].Value == (int)RepairOperationTypeEnum.ORIGINAL_REPAIR)
                        {
                            // Only repairs whose OperationType is ORIGINAL_REPAIR produce
                            // sections; any other repair is passed over with no output.
                            XRecordX4Section xSection = new XRecordX4Section();
                            //Options Available
                            if (Mapper.Repair_List_Mutation_Ready)
                            {
                                // Second pass over a repair whose mutations were found on the
                                // previous pass: one section per mutation, each with its code as
                                // the repair type.
                                int xCont = 0;
                                string nvMutationCode = "MutationCode";
                                string nvMutationValue = "MutationValue";
                                foreach (ComplexMutation mutation in xAvailableMutations)
                                {
                                    XRecordX4Section xSectionMutation = new XRecordX4Section();
                                    if (xCont > 0)
                                    {
                                        nvMutationCode += xCont.ToString();
                                        nvMutationValue += xCont.ToString();
                                    }

                                    xSectionMutation.repairType.Value = mutation.mutationCode;
                                    st = xSectionMutation.repairType.Value;

                                    MutationTypeEnum mutationType = Mapper.MutationType(st);

                                    if (xUseConfigMutations)
                                    {
                                        // Mutation types reported as Unsupported still get a
                                        // section, but with only the code set and the data left as
                                        // built.
                                        if (mutationType != MutationTypeEnum.Unsupported) //Unknown mutation types are skipped
                                        {
                                            if(mutationType == MutationTypeEnum.String || mutationType == MutationTypeEnum.Date)
                                            {
                                                xSectionMutation.repairData.Value = mutation.mutationValue;
                                            }
                                            else
                                            {
                                                if (mutationType == MutationTypeEnum.Percentage)
                                                {
                                                    // A percentage of 15 gives woRate 15, scaled to 1500
                                                    // when decimal places are configured, which is then
                                                    // written as "000000001500".
                                                    xPcnt = String.IsNullOrEmpty(mutation.mutationValue) ? 0 : Convert.ToInt32(mutation.mutationValue);
                                                    woRate = xPcnt;
                                                    if (m_NumberOfRateDecimalPlaces != 0)
                                                        woRate *= 100;
                                                }
                                                else if (mutationType == MutationTypeEnum.Amount)
                                                {
                                                    gNum = mutation.PriceMutValue;
                                                    woRate = gNum;
                                                }
                                                else
                                                    woRate = 0;

                                                // SM data is nine spaces followed by the value
                                                // padded to three digits, so 5 gives "         005".
                                                // Other codes are zero-padded to 12 digits.
                                                if (Mapper.Repair.Attributes["MutationCode"].Value as String == "SM")
                                                    xSectionMutation.repairData.Value = "         " + Convert.ToString(woRate).PadLeft(3, '0');
                                                else
                                                    xSectionMutation.repairData.Value = Convert.ToString(woRate).PadLeft(12, '0');
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without config mutations, the encoding follows the
                                        // repair's own MutationCode: TI and HM carry the
                                        // ADBReference text as the data.
                                        if (Mapper.Repair.MutationCode == "TI" || Mapper.Repair.MutationCode == "HM")
                                            xSectionMutation.repairData.Value = Mapper.Repair.ADBReference;
                                        else
                                        {
                                            // EM stores the price in hundredths, so 12.34 gives
                                            // 1234; other codes use MutationPcnt, or 0 when it is
                                            // null.
                                            if (Mapper.Repair.Attributes["MutationCode"].Value as String == "EM")
                                                woRate = (int)(Mapper.Repair.PriceAmt * 100);
                                            else
                                                if (Mapper.Repair.Attributes["MutationPcnt"].Value != null)
                                                    woRate = (int)Mapper.Repair.MutationPcnt;
                                                else
                                                    woRate = 0;

                                            if (Mapper.Repair.Attributes["MutationCode"].Value as String == "SM")
                                                xSectionMutation.repairData.Value = "         " + Convert.ToString(woRate).PadLeft(3, '0');
                                            else
                                                xSectionMutation.repairData.Value = Convert.ToString(woRate).PadLeft(12, '0');
                                        }
                                    }
                                    // Every mutation adds a section, so one repair can contribute
                                    // several sections after its own.
                                    sections.Add(xSectionMutation);
                                    ++xMutationsCount;
                                    ++xCont;
                                }
                                // Clearing the flag lets the index advance at the end of this
                                // pass, moving on to the next repair.
                                Mapper.Repair_List_Mutation_Ready = false;
                                xNextRepair = true;
                            }
                            else
                            {
                                bool isMutatedComplexValue = false;
                                // First pass over an original repair: its method is mapped into
                                // the new section's repair type before the data text is built.
                                this.DDX_Enum(Mapper, xSection.repairType, Mapper.Repair.Attributes["RepairMethod"], typeof(RepairMethodEnum));

                                gNum = (int)Mapper.Repair.Attributes["GuideNumber"].Value;
                                // Null attributes become empty strings, so the MI and MA checks
                                // below simply fail for repairs that carry no such mutation.
                                string xMutCode1 = Mapper.Repair.Attributes["MutationCode1"].Value != null ? Mapper.Repair.Attributes["MutationCode1"].Value.ToString() : string.Empty;
                                string xMAMark = Mapper.Repair.Attributes["MAMark"].Value != null ? Mapper.Repair.Attributes["MAMark"].Value.ToString() : string.Empty;
                                string xMutCode2 = Mapper.Repair.Attributes["MutationCode2"].Value != null ? Mapper.Repair.Attributes["MutationCode2"].Value.ToString() : string.Empty;
                                
                                // MI Complex
                                if (!String.IsNullOrEmpty(xMutCode1) && xMutCode1 == "MI")
                                {
                                    isMutatedComplexValue = true;
                                    // Builds the MI data back in the layout it was read from:
                                    // intensity padded to 2, coefficient without dots padded to 6,
                                    // area without dots padded to 4. "MI" followed by those 12
                                    // characters, left-padded to 13, gives 15 characters.
                                    string sMiType1 = Mapper.Repair.Attributes["MIIntensity"].Value.ToString().PadLeft(2, '0');
                                    string sMiCoef1 = Mapper.Repair.Attributes["MICoefficient"].Value.ToString().Replace(".", "").Trim().PadLeft(6, '0');
                                    string sMiArea1 = Mapper.Repair.Attributes["MIAreaPercertage"].Value.ToString().Replace(".", "").Trim().PadLeft(4, '0');

                                    st = xMutCode1 + (sMiType1 + sMiCoef1 + sMiArea1).PadLeft(13, ' ');
                                }

                                // MA Complex
                                if (!String.IsNullOrEmpty(xMutCode2) && xMutCode2 == "MA")
                                {
                                    isMutatedComplexValue = true;
                                    int xMAGuideNumber = (int)Mapper.Repair.Attributes["MAGuideNumber"].Value;
                                    // The MA text is "MA", the guide as four digits left-padded to
                                    // five, then the mark: guide 42 with mark X gives "MA 0042X".
                                    string sGuide = xMAGuideNumber.ToString("D4");
                                    st = xMutCode2 + sGuide.PadLeft(5, ' ') + xMAMark;
                                }

                                // Plain repairs get the 12-character layout read at 296: guide,
                                // work time, labour class, betterment.
                                if (!isMutatedComplexValue)
                                {
                                    string sLabourClass = " ";
                                    string sWorkTime = "";

                                    if (Mapper.Repair.Attributes["WorkUnits"].Value != null)
                                    {
                                        iWu = (int)Mapper.Repair.Attributes["WorkUnits"].Value;
                                        // 30 work units give " 30"; flagged as additional, they
                                        // become " +30". iWu is the last value assigned, which may
                                        // come from an earlier repair.
                                        sWorkTime = Convert.ToString(iWu).PadLeft(3, ' ');
                                    }

                                    if (Mapper.Repair.Attributes["WorkUnitsAdditional"].Value != null && (bool)Mapper.Repair.Attributes["WorkUnitsAdditional"].Value)
                                        sWorkTime = ("+" + Convert.ToString(iWu)).PadLeft(4, ' ');

                                    string sRate = "";
                                    // A betterment of 0 or null is written as blanks rather than
                                    // "000"; 15 gives "015".
                                    if (Mapper.Repair.Attributes["BettermentPcnt"].Value != null && (int)Mapper.Repair.Attributes["BettermentPcnt"].Value != 0)
                                    {
                                        sRate = ((int)Mapper.Repair.Attributes["BettermentPcnt"].Value).ToString("D3");
                                    }

                                    if (!Mapper.Repair.IsNull.LabourClass)
                                    {
                                        sLabourClass = Mapper.Repair.LabourClass.ToString();
                                    }
                                   
                                    // Guide 125, additional 30 units, class 2 and 15 percent give
                                    // "0125 +302015", the same text the read path parses.
                                    st = gNum.ToString("D4") + sWorkTime.PadLeft(4, ' ') + sLabourClass.PadLeft(1, ' ') + sRate.PadLeft(3, ' ');
                                }

                                this.DDX(xSection.repairData, st);

                                // If supported mutations exist, the flag set below holds the index
                                // on this repair, so the next pass emits its mutation sections.
                                xAvailableMutations = GetSupportedAvailableMutations(Mapper);

                                if (xAvailableMutations != null && xAvailableMutations.Count > 0)
                                {
                                    Mapper.Repair_List_Mutation_Ready = true;
                                }
                            }
                            // The repair's own section is added on the first pass only; the
                            // mutation pass has already added its sections.
                            if (!xNextRepair)
                            {
                                sections.Add(xSection);
                                ++xMutationsCount;
                            }
                        }

                        // The index is held while mutations are pending, so each original repair
                        // with mutations is visited twice.
                        if (!Mapper.Repair_List_Mutation_Ready)
                            Mapper.Repair_List_Index++;

                        // The loop ends once the index reaches the end of the list.
                        if (Mapper.Repair_List_Index >= Mapper.Repair_List.Count)
                            xEof = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_X4.cs", ex);
            }
        }

        /// <summary>
        /// Returns aWU unchanged unless the mapper requires work-unit conversion and the section
        /// has a non-blank repair type. Types starting with "L" are checked against the paint unit
        /// lookup, all others against the panel unit lookup.
        /// </summary>
        protected Int32 ConvertWorkUnits(Int32 aWU, XRecordMapper Mapper, XRecordX4Section section)
        {
            Int32 IWU = aWU;

            // The reading direction uses convertFrom12WU and the writing direction uses
            // convertTo12WU; each is applied only when the relevant lookup exceeds 10.
            if (Mapper.WUConversionRequired)
            {
                if (Mapper.IsReading) // B -> G
                {
                    if (!section.repairType.IsBlank)
                    {
                        if (section.repairType.Value[0] == 'L')
                        {
                            // A paint lookup of 10 or less leaves the units as given.
                            if (Mapper.LKP_PaintUnits > 10)
                                IWU = convertFrom12WU(aWU);
                        }
                        else
                        {
                            if (Mapper.LKP_PanelUnits > 10)
                                IWU = convertFrom12WU(aWU);
                        }
                    }
                }
                else // G -> B
                {
                    if (!section.repairType.IsBlank)
                    {
                        if (section.repairType.Value[0] == 'L')
                        {
                            if (Mapper.LKP_PaintUnits > 10)
                                IWU = convertTo12WU(aWU);
                        }
                        else
                        {
                            if (Mapper.LKP_PanelUnits > 10)
                                IWU = convertTo12WU(aWU);
                        }
                    }
                }
            }

            // Either the converted value or the original aWU when none of the conditions held.
            return IWU;
        }

        #endregion
    }
}
