/*
 * Reads and writes a fixed-width X4 record: a 2-character record id, a 4-character filler and a
 * 1-character position, followed by 15-character sections that each hold a 3-character repair type
 * and 12 characters of repair data. Load splits the text into the header fields and the sections
 * list. When the mapper is reading, MapDoc turns each section into a Repair on Mapper.Repair_List;
 * otherwise it walks that list and appends sections. GetStringFromData and GetListStringFromData
 * then write the sections back out, with more than 8 sections split into several records that each
 * repeat the header. The sections list and header fields are the state shared by all of these
 * steps.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic; 


using Garvidor.Enterprise.Entities;
using Enum = System.Enum;
using Garvidor.Enterprise.Common;
using Garvidor.Common;
using Garvidor.Common.Configuration;
namespace Garvidor.Enterprise.Mappers
{
    internal class XRecordX4 : XRecordBase
    {
    #region CLASS MEMBERS  

        //Section Array lenghts
        private int[] LengthLookup = new int[] { 2, 4, 1 };

        //Section data
        public XRecordString recID;
        public XRecordString filler;
        
        /// <summary>
        /// Limits how many sections GetFromString reads from one record. GetListStringFromData uses
        /// the literal 8 for the same split rather than this constant.
        /// </summary>
        public const int MAX_X4_SECTIONS = 8;
        //Could have upto 8 functions per X4
        public ArrayList sections;

        
        //Sections within an X4 have the following lengths
        private int[] SectionLookup = new int[] { 3, 12 };
        /// <summary>
        /// A section with a blank repair type is written as repairData alone over the full 15
        /// characters (3 + 12), so later sections stay in their columns.
        /// </summary>
        private int[] IRESectionLookup = new int[] { 15 };

        //Encasulate the same data in a string
        public string xRecord;

        
        //Shall we use 1 or 2 deciaml places for Rate
        int m_NumberOfRateDecimalPlaces = 2;
        /// <summary>
        /// When ChangeLC is set, MapDoc writes any section whose repair type is "LC" with
        /// ValueChangeForLC as its type instead. Nothing else reads these two fields.
        /// </summary>
        bool ChangeLC = false;
        string ValueChangeForLC= string.Empty;
       
    #endregion  

    #region CONSTANTS  

       
    #endregion  

    #region CONSTRUCTORS  

        /// <summary>
        /// Sets up empty header fields and an empty sections list, then reads the three
        /// configuration values once per instance.
        /// </summary>
        public XRecordX4()
        {
            
            recID = new XRecordString();
            filler = new XRecordString();
            m_RecPos = new XRecordString();

            // GetFromString clears this list before refilling it. MapDoc's writing branch only
            // appends to it, so sections from earlier calls stay in front.
            sections = new ArrayList();
            xRecord = "";

            //Retrieve config variable to see if we are using 1 or 2 DP
            m_NumberOfRateDecimalPlaces = ConfigManager.Get("NumberOfRateDecimalPlaces", m_NumberOfRateDecimalPlaces);
            // m_NumberOfRateDecimalPlaces keeps 2 when Get falls back to the default passed in.
            // The two TryGet values are used only when sections are written in MapDoc.
            ConfigManager.TryGet("ChangeLC", out ChangeLC);
            ConfigManager.TryGet("ValueChangeForLC", out ValueChangeForLC);
        }

        #endregion  

    #region PUBLIC FUNCTIONS  

        //From X-Record
        public override void Load(string X4Record)
        {
            // Any failure while splitting the text comes back as an XRecordMapperException that
            // wraps the original exception.
            GetFromString(X4Record);
        }

        #endregion PUBLIC FUNCTIONS  

    #region PROTECTED FUNCTIONS 


        // Method to Deconstruct strings
        private void GetFromString(string XRecord)
        {
            // ReadString takes the text by ref, so each call moves past the characters it has
            // read. The three header reads must stay in this order to match LengthLookup.
            string src = XRecord;
            try
            {
                // Reads the strings from the record in their respective size pre-set within the class. 
                recID = XRecordString.ReadString(ref src, LengthLookup[0]);
                filler = XRecordString.ReadString(ref src, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref src, LengthLookup[2]);


                // Clearing first means that loading a record again replaces the earlier sections
                // instead of adding to them.
                sections.Clear();
                // Trimming drops the blank padding at the end, so the loop stops once no real text
                // is left. Leading blanks are trimmed too, so the first section starts at the
                // first non-blank character after the header.
                string rest = src.Trim();
                // The inner for loop will read from up to 8 sections. 
                for (int i = 1; i <= MAX_X4_SECTIONS; i++)
                {
                    // Each pass takes 3 + 12 characters. For example, 30 characters after the
                    // header give two sections, and passes 3 to 8 do nothing. Text past 8 sections
                    // (120 characters) is never read.
                    if(rest.Length  > 0){
                        XRecordX4Section section = new XRecordX4Section();
                        section.repairType = XRecordString.ReadString(ref rest, SectionLookup[0]);
                        section.repairData = XRecordString.ReadString(ref rest, SectionLookup[1]);
                    
                        sections.Add(section);
                    }
                 }
            }
            catch (Exception ex)
            {
                // The exception names the concrete type so the caller can tell which record failed
                // to parse.
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }

        }

        /// <summary>
        /// Builds a single record from the header and every section, with no limit of 8.
        /// GetListStringFromData uses it directly when there are 8 sections or fewer.
        /// </summary>
        public override string GetStringFromData()
        {
            //Create strin  
            StringBuilder builder = new StringBuilder();

            try
            {

                // Each field is written at its fixed width with space as the fill character, the
                // reverse of the reads in GetFromString.
                builder.Append(StringAsString(recID, LengthLookup[0], ' '));
                builder.Append(StringAsString(filler, LengthLookup[1], ' '));
                builder.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));
             
                                                                  
                // This instance is only a placeholder; the loop replaces it with each stored
                // section.
                XRecordX4Section section = new XRecordX4Section();
                
                for (int i = 1; i <= sections.Count; i++)
                {
                    section = (XRecordX4Section)sections[i - 1];
                    // A typed section is written as a 3-character type plus 12 characters of data.
                    // An untyped section puts its data across the whole 15 characters.
                    if (!string.IsNullOrEmpty(section.repairType.Value.ToString()))
                    {
                        builder.Append(StringAsString(section.repairType, SectionLookup[0], ' '));
                        builder.Append(StringAsString(section.repairData, SectionLookup[1], ' '));
                    }
                    else
                    {
                        builder.Append(StringAsString(section.repairData, IRESectionLookup[0], ' '));
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any failure while building the string is wrapped with the type name.
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return builder.ToString();
        }

        /// <summary>  
        /// Map this X-Record to the repair and workunit objects  
        /// </summary>  
        /// <param name="Mapper"></param>  
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // This one flag decides two things. On reading it is passed to
                // MapComplexMutations; on writing it chooses how mutation values are turned into
                // section data.
                bool useComplexMutations = ConfigManager.GetBoolean("UseConfigMutations", false);
                int mutationValue = 0;
                string mutationType = "";
                string currentMut = "";
                string mutationPositionCode ="";
                int workUnits = 0;
                string mutationCodeAdb ="";
                int repairMethod;
                // zone counts only the sections that became plain repairs. With three such
                // sections, the repairs get zones 0, 1 and 2.
                int zone = 0;
                string suppBettermentPercent;
                string baseBettermentPercent;
                string mutationCoefficient = "";
                string mutationAreaNumber ="";
                
                //Do the RecID
                DDX(recID, "X4");
                DDX(m_RecPos, "2");
                bool isMaMi = false;

                // Reading: each stored section either goes to MapComplexMutations or becomes one
                // new Repair added to the mapper's list.
                if (Mapper.IsReading)
                {
                    foreach (XRecordX4Section section in sections)
                    {
                        mutationType = section.repairType.Value;
                        
                        // When MapComplexMutations returns true the section is treated as handled,
                        // and no Repair is created for it here.
                        if (!MapComplexMutations(useComplexMutations, section, Mapper, mutationType,1))
                        {
                            //Some repair specific data - check for an Override 
                            Mapper.Repair = new Repair();
                            // The writing branch only writes sections for repairs marked
                            // ORIGINAL_REPAIR, so this mark is what lets a repair read here be
                            // written back.
                            Mapper.Repair.Attributes[RepairEntityConstants.OperationType].Value = RepairOperationTypeEnum.ORIGINAL_REPAIR;

                            //Convert the ADB repair type code to an Enterprise RepairMethodEnum.
                            DDX_Enum(Mapper, section.repairType, Mapper.Repair.Attributes[RepairEntityConstants.RepairMethod], typeof(RepairMethodEnum));

                            //Convert the ADB X4 Repair to its components
                            workUnits = 0;
                            // The first 4 characters are the guide number. For example, data "0123
                            // +102015" gives 123. Empty data leaves it at 0.
                            if (!string.IsNullOrEmpty(section.repairData.Value))
                            {
                                workUnits = Convert.ToInt32(section.repairData.Value.Substring(0, 4));
                            }
                            DDX(ref workUnits, Mapper.Repair.Attributes[RepairEntityConstants.GuideNumber], Mapper.IsReading);

                            // MA and MI sections use their own data layouts and skip the plain
                            // layout below. MA data is a 4-digit guide number plus a 1-character
                            // mark; MI data is area (2), coefficient (6) and position (4).
                            isMaMi = (mutationType == "MA" || mutationType == "MI");
                            if (mutationType == "MA")
                            {
                                // For example, MA data "01205" gives mark "5" and MA guide number
                                // 120. Data of any other length gives an empty mark.
                                mutationCodeAdb = (section.repairData.Value.Length == 5) ? section.repairData.Value.Substring(4, 1) : string.Empty;
                                DDX(ref mutationCodeAdb, Mapper.Repair.Attributes[RepairEntityConstants.MAMark], Mapper.IsReading);
                                DDX(ref workUnits, Mapper.Repair.Attributes[RepairEntityConstants.MAGuideNumber], Mapper.IsReading);
                                DDX(ref mutationType, Mapper.Repair.Attributes[RepairEntityConstants.MutationCode2], Mapper.IsReading);
                            }
                            if (mutationType == "MI")
                            {
                                // MI fields are stored only when the data is exactly 12
                                // characters. Otherwise the repair keeps just the guide number set
                                // above.
                                if (section.repairData.Value.Length == 12)
                                {
                                    mutationAreaNumber = section.repairData.Value.Substring(0, 2).Trim();
                                    mutationCoefficient = section.repairData.Value.Substring(2, 6).Trim();
                                    mutationPositionCode = section.repairData.Value.Substring(8, 4).Trim();
                                    DDX(ref mutationType, Mapper.Repair.Attributes[RepairEntityConstants.MutationCode1], Mapper.IsReading);
                                    DDX(ref mutationAreaNumber, Mapper.Repair.Attributes[RepairEntityConstants.MIIntensity], Mapper.IsReading);
                                    DDX(ref mutationCoefficient, Mapper.Repair.Attributes[RepairEntityConstants.MICoefficient], Mapper.IsReading);
                                    DDX(ref mutationPositionCode, Mapper.Repair.Attributes[RepairEntityConstants.MIAreaPercertage], Mapper.IsReading);
                                }
                            }
                            // Plain layout: characters 0–3 are the guide number, 4–7 the
                            // supplementary work units (a leading '+' means additional), 8 the
                            // labour class and 9–11 the betterment percent. For example, "0123
                            // +102015" gives guide 123, additional work units 10, labour class 2
                            // and betterment 15.
                            if (!isMaMi)
                            {
                                suppBettermentPercent = "";
                                if (section.repairData.Value.Length >= 8) suppBettermentPercent = section.repairData.Value.Substring(4, 4);
                                if (suppBettermentPercent.Trim() != "")
                                {
                                    // The sign is checked after trimming, so " +10" counts as
                                    // additional and "  10" does not.
                                    if (suppBettermentPercent.Trim().Substring(0, 1) == "+") Mapper.Repair.Attributes[RepairEntityConstants.WorkUnitsAdditional].Value = true;
                                    else Mapper.Repair.Attributes[RepairEntityConstants.WorkUnitsAdditional].Value = false;

                                    // Convert.ToInt32 accepts leading blanks and a sign, so " +10"
                                    // gives 10. workUnits is reused here: the guide number was
                                    // already stored from it, and it now holds the work units
                                    // value.
                                    workUnits = Convert.ToInt32(suppBettermentPercent);

                                    //Convert the workunits to the configured system 
                                    if (Mapper.WUConversionRequired) workUnits = ConvertWorkUnits(workUnits, Mapper, section);

                                    DDX(ref workUnits, Mapper.Repair.Attributes[RepairEntityConstants.WorkUnits], Mapper.IsReading);
                                }
                                else Mapper.Repair.Attributes[RepairEntityConstants.WorkUnitsAdditional].Value = false;

                                // The labour class is set only when character 8 is a digit. A
                                // blank or other character leaves the repair's LabourClass as it
                                // was.
                                if (section.repairData.Value.Length >= 9)
                                {
                                    int workLabourClass = 0;
                                    if (Int32.TryParse(section.repairData.Value.Substring(8, 1), out workLabourClass))
                                        Mapper.Repair.LabourClass = workLabourClass;
                                }

                                baseBettermentPercent = "";
                                if (section.repairData.Value.Length >= 12) baseBettermentPercent = section.repairData.Value.Substring(9, 3);

                                int bettermentValue = 0;
                                // A blank betterment field is stored as 0. A field that is neither
                                // blank nor numeric makes Convert throw, and the whole mapping
                                // fails with a wrapped exception.
                                if (baseBettermentPercent.Trim() != "") bettermentValue = Convert.ToInt32(baseBettermentPercent);
                                else bettermentValue = 0;

                                
                                DDX(ref bettermentValue, Mapper.Repair.Attributes[RepairEntityConstants.BettermentPcnt], Mapper.IsReading);
                            }
                            // zone goes up only after it is stored, so each plain repair gets the
                            // next number in turn.
                            DDX(ref zone, Mapper.Repair.Attributes[RepairEntityConstants.Zone], Mapper.IsReading);
                            zone++;
                            Mapper.Repair_List.Add(Mapper.Repair);
                            // Moving the index on here leaves Repair_List_Index just past the last
                            // repair that was added.
                            Mapper.Repair_List_Index++;
                        }
                    } // foreach
                }
                else
                {
                    // Writing: one repair is handled per pass, starting at Repair_List_Index.
                    // Repair_List_Index must point inside Repair_List on entry, because the first
                    // pass reads the list before any end check.
                    bool endWriting = false;
                    bool isComplexReady = false;
                    int mutationInt = 0;
                    int mutationPrice = 0;
                    int mutationCounter = 0;

                    // Filled on a repair's first pass and used on the next pass for the same
                    // repair, so it must live outside the loop.
                    List<ComplexMutation> listMutationsFromRepair = new List<ComplexMutation>(0);
                    while (!endWriting)
                    {
                        Mapper.Repair = Mapper.Repair_List[Mapper.Repair_List_Index] as Repair;
                        isComplexReady = false;
                         // Repairs with any other operation type add no section, but the index
                         // still moves on at the end of the pass.
                         if ( (int)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.OperationType].Value == (int)RepairOperationTypeEnum.ORIGINAL_REPAIR)
	                     {
                           
                         

                    
                        XRecordX4Section section = new XRecordX4Section();
                        // Second pass for a repair: one section is added for each of its
                        // mutations, instead of the repair's own section.
                        if (Mapper.Repair_List_Mutation_Ready)
                        {
                            int i = 0;
                            string mutationCodeName = "MutationCode";
                            string mutationValueName = "MutationValue";
                            foreach (ComplexMutation complex in listMutationsFromRepair)
                            {
                                XRecordX4Section sectionMutation = new XRecordX4Section();
                                if (i > 0)
                                {
                                    mutationCodeName += i;
                                    mutationValueName += i;
                                }
                                sectionMutation.repairType.Value = complex.mutationCode;
                                mutationType = sectionMutation.repairType.Value;

                                // The mutation type chosen here decides how the value is formatted
                                // below.
                                MutationTypeEnum mutationTypeEnum = Mapper.MutationType(mutationType);

                                // Under the complex setting, a mutation of type Unsupported gets
                                // no data assigned. Its section is still added below, carrying
                                // only the code.
                                if (useComplexMutations)
                                {
                                    if (mutationTypeEnum != MutationTypeEnum.Unsupported)//ignore all unknown mutations
                                    {
                                        // String and Date values are copied as they are.
                                        // Percentage and Amount values are written as numbers.
                                        if (mutationTypeEnum == MutationTypeEnum.String || mutationTypeEnum == MutationTypeEnum.Date)
                                        {
                                            sectionMutation.repairData.Value = complex.mutationValue;
                                        }
                                        else
                                        {
                                            if (mutationTypeEnum == MutationTypeEnum.Percentage)
                                            {
                                                // An empty value counts as 0. For example, with 2
                                                // decimal places "15" becomes 15 × 100 = 1500,
                                                // written as "000000001500". With 0 places it stays
                                                // 15.
                                                mutationInt = String.IsNullOrEmpty(complex.mutationValue) ? 0 : Convert.ToInt32(complex.mutationValue);
                                                if (m_NumberOfRateDecimalPlaces == 0) mutationValue = mutationInt;
                                                else
                                                {
                                                    mutationValue = (int)(mutationInt * Math.Pow(10, m_NumberOfRateDecimalPlaces));
                                                }
                                            }
                                            else if (mutationTypeEnum == MutationTypeEnum.Amount)
                                            {
                                                // An amount is written as PriceMutValue with no
                                                // scaling.
                                                mutationPrice = complex.PriceMutValue;
                                                mutationValue = mutationPrice;
                                            }
                                            else mutationValue = 0;

                                            //Write the %age or pound amount rate to the X4 record
                                            if (((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationCode].Value as string == "SM") sectionMutation.repairData.Value = "         " + Convert.ToString(mutationValue).PadLeft(3, '0');
                                            else
                                            {
                                                // Any repair whose MutationCode is not "SM" gets the
                                                // value zero-padded to 12 digits. For "SM", the
                                                // value 7 becomes nine spaces followed by "007".
                                                sectionMutation.repairData.Value = Convert.ToString(mutationValue).PadLeft(12, '0');
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without the complex setting: TI and HM repairs copy
                                    // ADBReference, EM uses PriceAmt cut to an integer, and any
                                    // other repair uses MutationPcnt with no decimal scaling. A
                                    // repair with no MutationPcnt gets 0.
                                    if (Mapper.Repair.MutationCode == "TI" || Mapper.Repair.MutationCode == "HM")
                                        sectionMutation.repairData.Value = Mapper.Repair.ADBReference;
                                    else
                                    {
                                        if (((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationCode].Value as string == "EM") mutationValue = (int)Mapper.Repair.PriceAmt;
                                        else if (((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationPcnt].Value != null) mutationValue = (int)Mapper.Repair.MutationPcnt;
                                        else mutationValue = 0;

                                        //Write the %age or pound amount rate to the X4 record
                                        if (((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationCode].Value as string == "SM") sectionMutation.repairData.Value = "         " + Convert.ToString(mutationValue).PadLeft(3, '0');
                                        else sectionMutation.repairData.Value = Convert.ToString(mutationValue).PadLeft(12, '0');
                                    }
                                }
                                // Each mutation adds its own section, so one repair can add
                                // several sections and push the total past 8.
                                sections.Add(sectionMutation);
                                mutationCounter++;
                                i++;
                            }
                            // Clearing the flag lets the index move on at the end of this pass, so
                            // the repair is not visited a third time.
                            Mapper.Repair_List_Mutation_Ready = false;
                            // Marks this pass as a mutation pass so the unused section created
                            // above is not added.
                            isComplexReady = true;
                        }
                        else
                        {

                            // First pass for a repair: its own section is built from its
                            // attributes, mirroring the read layouts.
                            bool isMaMiWritten = false;
                            //Convert repair back to X4 syntax
                            DDX_Enum(Mapper, section.repairType, Mapper.Repair.Attributes[RepairEntityConstants.RepairMethod], typeof(RepairMethodEnum));

                            // Despite its name, repairMethod holds the GuideNumber attribute,
                            // which becomes the 4-digit start of the plain layout.
                            repairMethod = (int)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.GuideNumber].Value;
                            string mutCode1 = ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationCode1].Value != null ? ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationCode1].Value.ToString() : string.Empty;
                            string mutCode2 = ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationCode2].Value != null ? ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MutationCode2].Value.ToString() : string.Empty;
                            string MAmark = ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MAMark].Value != null ? ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MAMark].Value.ToString() : string.Empty; 
                            // MI data is "MI" followed by intensity (2), coefficient (6) and area
                            // (4), right-aligned in 13 characters. For example, intensity 3,
                            // coefficient 1.25 and area 50.0 give "MI" + " 030001250500". Dots are
                            // removed before padding.
                            if (!string.IsNullOrEmpty(mutCode1) && mutCode1 == "MI")
                            {
                                isMaMiWritten = true;
                                string mintens = ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MIIntensity].Value.ToString().PadLeft(2, '0');
                                string poscoef = ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MICoefficient].Value.ToString().Replace(".", "").Trim().PadLeft(6, '0');
                                string areapc = ((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MIAreaPercertage].Value.ToString().Replace(".", "").Trim().PadLeft(4, '0');
                                currentMut = mutCode1 + (mintens + poscoef + areapc).PadLeft(13, ' ');
                            }
                            // MA data is "MA", then the 4-digit MA guide number padded to 5, then
                            // the mark. For example, guide 120 and mark "5" give "MA 01205". If
                            // both MI and MA are set, MA is written because it runs later.
                            if (!string.IsNullOrEmpty(mutCode2) && mutCode2 == "MA")
                            {
                                isMaMiWritten = true;
                                int maGuideNumber = (int)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.MAGuideNumber].Value;
                                string gnum = maGuideNumber.ToString("D4");
                                currentMut = mutCode2 + gnum.PadLeft(5, ' ') + MAmark;
                            }

                            // Plain layout, the reverse of reading. For example, guide 123,
                            // additional work units 10, labour class 2 and betterment 15 give
                            // "0123" + " +10" + "2" + "015" = "0123 +102015".
                            if (!isMaMiWritten)
                            {
                                string work = " ";
                                suppBettermentPercent = "";
                                if (((Repair)Mapper.Repair).Attributes[RepairEntityConstants.WorkUnits].Value != null)
                                {
                                    workUnits = (int)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.WorkUnits].Value;

                                    //Convert the workunits to the configured system 
                                    if (Mapper.WUConversionRequired)
                                    {
                                        workUnits = (int)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.WorkUnits].Value;
                                        workUnits = ConvertWorkUnits(workUnits, Mapper, section);
                                    }

                                    // Work units are written right-aligned with no sign. The field
                                    // is widened to 4 characters when currentMut is put together.
                                    suppBettermentPercent = Convert.ToString(workUnits).PadLeft(3, ' ');
                                }

                                if (((Repair)Mapper.Repair).Attributes[RepairEntityConstants.WorkUnitsAdditional].Value != null && (bool)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.WorkUnitsAdditional].Value)
                                {
                                    // Additional work units get a '+' in front, for example "
                                    // +10". The reader uses this to set WorkUnitsAdditional.
                                    suppBettermentPercent = ("+" + Convert.ToString(workUnits)).PadLeft(4, ' ');
                                }


                                baseBettermentPercent = "";
                                // A betterment of 0 or no betterment leaves the 3-character field
                                // blank. The reader turns a blank field back into 0.
                                if (((Repair)Mapper.Repair).Attributes[RepairEntityConstants.BettermentPcnt].Value != null && (int)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.BettermentPcnt].Value !=0)
                                {
                                   
                                    baseBettermentPercent = ((int)((Repair)Mapper.Repair).Attributes[RepairEntityConstants.BettermentPcnt].Value).ToString("D3");
                                }


                                // A null labour class is written as a single space, which the
                                // reader skips because it is not a digit.
                                if (!Mapper.Repair.IsNull.LabourClass)
                                {
                                    work = Mapper.Repair.LabourClass.ToString();
                                }

                                currentMut = repairMethod.ToString("D4") + suppBettermentPercent.PadLeft(4, ' ') + work.PadLeft(1, ' ') + baseBettermentPercent.PadLeft(3, ' ');
                            }
                            // currentMut becomes the section's data. Its repair type was already
                            // set by DDX_Enum above.
                            DDX(section.repairData, currentMut);



                            //Retrieve repair mutations and their rates
                            //We could have some work to do here
                            listMutationsFromRepair = GetSupportedAvailableMutations(Mapper);
                            if (listMutationsFromRepair != null && listMutationsFromRepair.Count > 0)
                            {
                                Mapper.Repair_List_Mutation_Ready = true;
                            }

                        }
                        // The LC replacement is made after the repair type has been set from the
                        // repair method, so the written type is the configured value.
                        if(section.repairType.Value == "LC"){
                            if(ChangeLC)
                                section.repairType.Value = ValueChangeForLC;
                        }
                        // Only first-pass sections are added here. Mutation sections were added
                        // inside the loop above.
                        if(!isComplexReady){
                        sections.Add(section);
                        mutationCounter++;
                        
                        }
	                   }

                        // The index moves on only when no mutation pass is pending for the current
                        // repair.
                        if (!Mapper.Repair_List_Mutation_Ready) Mapper.Repair_List_Index++;

                        // The loop ends once the index passes the last repair. Any sections
                        // already added stay in the list for GetListStringFromData.
                        if (Mapper.Repair_List_Index >= Mapper.Repair_List.Count) endWriting = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_X4.cs", ex);
            }
        } //MapDoc

        /// <summary>
        /// Converts work units only when the mapper needs it. Types starting with 'L' are checked
        /// against LKP_PaintUnits and all other types against LKP_PanelUnits, and conversion
        /// happens only when that value is above 10. Reading uses convertFrom12WU and writing uses
        /// convertTo12WU. A blank repair type returns the value unchanged.
        /// </summary>
        protected int ConvertWorkUnits(int aWU, XRecordMapper Mapper, XRecordX4Section section)
        {
            int wu = aWU;
            if (Mapper.WUConversionRequired)
            {
                if (Mapper.IsReading)
                {
                    if (!section.repairType.IsBlank)
                    {
                        if (section.repairType.Value[0] == 'L')
                        {
                            if (Mapper.LKP_PaintUnits > 10) wu = convertFrom12WU(aWU);
                        }
                        else if (Mapper.LKP_PanelUnits > 10) wu = convertFrom12WU(aWU);
                    }
                }
                else
                {
                    if (!section.repairType.IsBlank)
                    {
                        if (section.repairType.Value[0] == 'L')
                        {
                            if (Mapper.LKP_PaintUnits > 10) wu = convertTo12WU(aWU);
                        }
                        else if (Mapper.LKP_PanelUnits > 10) wu = convertTo12WU(aWU);
                    }
                }
            }
            return wu;
        }

        //X4 class requires an own implementation because it has several strings for a single
        //XRecord. Each string holds up to 8 sections of a possible X4 XRecord, e.g. string[0] = X4PXPXXXXXXXXXXXXXX and string[1]
        //could be X4XXXXXXXXXXXXXXXXXXX
        public override List<string> GetListStringFromData()
        {
            // Instantiate list.
            List<string> dest = new List<string>();

            // builder holds the header text once. Each output record starts with a copy of it.
            StringBuilder builder = new StringBuilder();
            StringBuilder appendedBuilder = new StringBuilder();
            try
            {
                //Create a string representation of the values retrieved from the database
                builder.Append(StringAsString(recID, LengthLookup[0], ' '));
                builder.Append(StringAsString(filler, LengthLookup[1], ' '));
                builder.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));

                XRecordX4Section section = new XRecordX4Section();
                int sectionCounter = sections.Count;
                int iter = 0;
                int listSize = 1;
                // The division is already integer division. For example, 19 sections give
                // devResult 2 and mod 3, so listSize becomes 3. Fewer than 8 sections leave
                // listSize at 1.
                int devResult = (int)decimal.Truncate(sectionCounter / 8);
                int mod = 0;
                int i = 1;
                int j = 1;
                //determine the number of X4 records for current repair
                Math.DivRem(sectionCounter, 8, out mod);
                if (devResult >= 1)
                {
                    listSize = devResult;
                    listSize = mod > 0 ? listSize + 1 : listSize;
                }

                // Up to 8 sections fit in one record, which GetStringFromData builds in full.
                if (sections.Count > 8)
                {
                    appendedBuilder = new StringBuilder();
                    appendedBuilder.Append(builder.ToString());
                    // A record is finished after every 8 sections and after the last one. With 19
                    // sections, records are closed at sections 8, 16 and 19, giving three strings.
                    // At that point j has passed listSize and i has passed the count, so both
                    // loops stop.
                    while (i <= sectionCounter)
                    {
                        while (j <= listSize)
                        {
                            section = (XRecordX4Section)sections[i - 1];
                            if (!string.IsNullOrEmpty(section.repairType.Value.ToString()))
                            {
                                appendedBuilder.Append(StringAsString(section.repairType, SectionLookup[0], ' '));
                                appendedBuilder.Append(StringAsString(section.repairData, SectionLookup[1], ' '));
                            }
                            else
                            {
                                appendedBuilder.Append(StringAsString(section.repairData, IRESectionLookup[0], ' '));
                            }
                            iter = iter + 1;
                            if ((i == 8 || iter == 8) || i == sectionCounter)
                            {
                                dest.Add(appendedBuilder.ToString());
                                j++;
                                appendedBuilder = new StringBuilder();
                                appendedBuilder.Append(builder.ToString());
                                iter = 0;
                            }
                            i = i + 1;
                        }
                    }
                }
                else
                {
                    // With 8 or fewer sections the list holds exactly one string.
                    dest.Add(GetStringFromData());
                }
            }
            catch (Exception ex)
            {
                // Any failure while splitting into records is wrapped with the type name.
                throw new XRecordMapperException("Expection mapping " + GetType().Name, ex);
            }
            return dest;
        }
    #endregion  

    #region ATTRIBUTES  

    #endregion  

    #region PROPERTIES  

    #endregion  
    } //XRecordX4               
} //namespace
