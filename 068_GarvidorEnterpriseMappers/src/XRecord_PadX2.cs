/*
 * Converts one kind of fixed-width text record to and from a list of XRecord_PadX2Section objects,
 * and maps those sections onto a mapper's rate, policy and block-code entities. Each record line
 * holds a record ID, a filler, a position character, then up to nine box-code/value pairs. Load
 * parses one line into sections and scales fixed-amount and system-reserved values up by a
 * configured power of ten. GetStringFromData reverses that scaling and writes the sections back
 * out in lines of at most nine, each ending in a format flag. MapDoc works in the direction given
 * by Mapper.IsReading: reading pushes the parsed sections into block codes and attributes, and
 * writing builds sections from attributes and existing block codes. The sections list is the
 * shared state, so the reading pass expects Load to have run first, and GetStringFromData expects
 * the writing pass to have filled it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Exceptions;
using EDI = Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord_PadX2 : XRecordBase
    {

        /// <summary>
        /// Widths of the three header fields in order: record ID 2, filler 4, position 1, so the
        /// header takes 7 characters.
        /// </summary>
        private int[] LengthLookup = new int[] { 2, 4, 1 };
        /// <summary>
        /// Section widths in the flagged format: box code 3, value 10. The value width is also used
        /// for unflagged lines, and writing always uses both of these widths.
        /// </summary>
        private int[] SectionLookup = new int[] { 3, 10 };
        /// <summary>
        /// Only the first entry is read: unflagged lines carry 2-character box codes, while their
        /// value width still comes from SectionLookup.
        /// </summary>
        private int[] SectionB_Lookup = new int[] { 2, 10 };

        public XRecordString recID;
        public XRecordString filler;

        /// <summary>
        /// Parsed or built sections, held in an ArrayList so entries are cast back when written.
        /// Load clears it, while the writing pass of MapDoc appends to it.
        /// </summary>
        public ArrayList sections;
        public string xRecord;

        /// <summary>
        /// Set by Load when the line carried "1" at index 127; box codes are then read as three
        /// characters instead of two. Writing emits the flag whatever this field holds.
        /// </summary>
        public bool isNewXrecordFormat = false;
        /// <summary>
        /// One box code and its numeric value; both start as empty wrapper objects, so callers can
        /// read or assign .Value straight away.
        /// </summary>
        public class XRecord_PadX2Section
        {
            public XRecordString BoxCode;
            public XRecordDouble BoxCodeValue;

            public XRecord_PadX2Section()
            {
                BoxCode = new XRecordString();
                BoxCodeValue = new XRecordDouble();
            }
        }

        /// <summary>
        /// Starts with empty header fields and an empty sections list, ready for either Load or the
        /// writing pass of MapDoc to fill.
        /// </summary>
        public XRecord_PadX2()
            : base()
        {
            recID = new XRecordString();
            filler = new XRecordString();
            m_RecPos = new XRecordString();
            sections = new ArrayList();
            xRecord = "";
        }

        /// <summary>
        /// Linear search of BoxCodeList by exact string, returning the position or -1; no padding
        /// is applied, so "8" and "08" are different codes here.
        /// </summary>
        public static int GetBoxCodeIndex(string Code)
        {
            for (int i = 0; i < BoxCodeList.Length; i++)
                if (BoxCodeList[i].Code == Code) return i;

            return -1;
        }
        /// <summary>
        /// Same linear search over validBoxCodes, whose codes are three digits, so callers left-pad
        /// with zeros first, e.g. "8" becomes "008".
        /// </summary>
        public static int GetValidBoxCodeIndex(string Code)
        {
            for (int i = 0; i < validBoxCodes.Length; i++)
                if (validBoxCodes[i].Code == Code) return i;

            return -1;
        }

        /// <summary>
        /// Tells which mapper entity owns the attribute named by a BoxCodePair's Field: Rate
        /// attributes or Policy attributes.
        /// </summary>
        public enum BoxCodeEntityEnum
        {
            Rate = 0,
            Policy = 1
        }        
        /// <summary>
        /// Value kind of a valid box code; only FixedAmount and SystemReserved change how values
        /// are scaled on load and save.
        /// </summary>
        public enum BoxCodeTypeEnum
        {
            Percentage = 0,
            FixedAmount = 1,
            UT = 2,
            SystemReserved = 3
        }

        /// <summary>
        /// Links a box code to an attribute name (Field) on the entity chosen by Entity; Special
        /// selects a different writing rule in MapDoc.
        /// </summary>
        public class BoxCodePair
        {
            public string Code;
            public string Field;
            public BoxCodeEntityEnum Entity;
            public Boolean Special;

            public BoxCodePair(string Code, string Field, BoxCodeEntityEnum BoxCodeEntity, Boolean Special, BoxCodeTypeEnum BoxCodeType)
            {
                this.Code = Code;
                this.Field = Field;
                this.Entity = BoxCodeEntity;
                this.Special = Special;
            }
        }

        /// <summary>
        /// Entry of the validBoxCodes table, giving each three-digit code its value kind.
        /// </summary>
        public class ValidBoxCode
        {
            public string Code;
            public BoxCodeTypeEnum BoxCodeType;

            public ValidBoxCode(string Code, BoxCodeTypeEnum BoxCodeType)
            {
                this.Code = Code;
                this.BoxCodeType = BoxCodeType;
            }
        }
        // NEW TYPE FILE PER LATEST GARVIDOR PDF
        static ValidBoxCode[] validBoxCodes = new ValidBoxCode[]{
            new ValidBoxCode("002", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("006", BoxCodeTypeEnum.SystemReserved),
            new ValidBoxCode("007", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("008", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("009", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("010", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("011", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("013", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("014", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("015", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("020", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("021", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("022", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("023", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("024", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("025", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("026", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("027", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("028", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("029", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("030", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("031", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("032", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("033", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("034", BoxCodeTypeEnum.UT),
            new ValidBoxCode("035", BoxCodeTypeEnum.UT),
            new ValidBoxCode("036", BoxCodeTypeEnum.UT),
            new ValidBoxCode("038", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("040", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("042", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("043", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("052", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("053", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("054", BoxCodeTypeEnum.UT),
            new ValidBoxCode("055", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("056", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("058", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("060", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("061", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("062", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("063", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("064", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("065", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("066", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("067", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("068", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("069", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("070", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("071", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("072", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("073", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("074", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("076", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("077", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("078", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("088", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("089", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("090", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("091", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("092", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("093", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("095", BoxCodeTypeEnum.FixedAmount),
            new ValidBoxCode("110", BoxCodeTypeEnum.Percentage),
            new ValidBoxCode("111", BoxCodeTypeEnum.Percentage)};

        /// <summary>
        /// Table searched by GetBoxCodeIndex in both directions of MapDoc and walked in full by its
        /// writing pass.
        /// </summary>
        static BoxCodePair[] BoxCodeList = new BoxCodePair[]{
        };

        #region XRecordBase Members

        /// <summary>
        /// Parses one record line into the header fields and sections; any failure surfaces as
        /// XRecordMapperException.
        /// </summary>
        public override void Load(string X2Record)
        {
            GetFromString(X2Record);
        }
        /// <summary>
        /// Walks the line once from left to right: format flag, header, then sections until the
        /// text runs out or nine have been read.
        /// </summary>
        private void GetFromString(string XRecord)
        {
                string xr = XRecord;
                int numberOfDecimalPlaces = 2;
                // The decimal-place count comes from configuration and sets the scale factor;
                // GetStringFromData reads the same key, so the scaling on load and on save cancel
                // out.
                Garvidor.Common.Configuration.ConfigManager.TryGet("NumberOfIDBCAdjustmentDecimalPlaces", out numberOfDecimalPlaces);
                int index;
                // Scale factor: two decimal places give 100, so a fixed amount read as 12.34 is
                // stored as 1234.
                double powerOfTenNDP = Math.Pow(10, numberOfDecimalPlaces);
                // Index 127 holds the format flag, so a line shorter than 128 characters throws
                // here and is rethrown as XRecordMapperException. When the flag is "1" it is
                // removed before parsing so it is not read as section data.
                try
                {
                    //Added as a fix to handle internal xrecord format
                        isNewXrecordFormat = xr.Substring(127, 1).Equals("1");
                    //strip out the extra digit
                    xr = isNewXrecordFormat ? xr.Remove(127, 1) : xr;
                    // Header fields are taken from the front of xr, 2, 4 and then 1 characters;
                    // each read takes xr by ref, and the section loop relies on the remaining text
                    // shrinking as it is read.
                    recID = XRecordString.ReadString(ref xr, LengthLookup[0]);
                    filler = XRecordString.ReadString(ref xr, LengthLookup[1]);
                    m_RecPos = XRecordString.ReadString(ref xr, LengthLookup[2]);

                    // Clearing first makes a reload replace the earlier sections instead of adding
                    // to them.
                    sections.Clear();

                    //Strip off any trailing whitespace
                    xr = xr.Trim();
                    // After trimming the padding in front of the flag, the loop stops at the last
                    // real section; at most nine are read per line, matching the write side's
                    // grouping.
                    for (int i = 0; i < 9; i++)
                    {
						if (xr.Length > 0)
						{
							XRecord_PadX2Section section = new XRecord_PadX2Section();
							if (isNewXrecordFormat)
							{
								section.BoxCode = XRecordString.ReadString(ref xr, SectionLookup[0]);
							}
							else
							{
								section.BoxCode = XRecordString.ReadString(ref xr, SectionB_Lookup[0]);
							}
							section.BoxCodeValue = XRecordDouble.ReadDouble(ref xr, SectionLookup[1], ".");

							// Padding to three digits lets two-digit codes from unflagged lines
							// match, e.g. "08" becomes "008"; codes not in validBoxCodes keep the
							// value as read.
							index = GetValidBoxCodeIndex(section.BoxCode.Value.PadLeft(3, '0'));
							if (index >= 0)
							{
								// Only fixed-amount and system-reserved values are scaled up, e.g.
								// code "008" with 5.5 and two decimal places becomes 550;
								// percentage and UT values stay as read.
								if (validBoxCodes[index].BoxCodeType == BoxCodeTypeEnum.FixedAmount || validBoxCodes[index].BoxCodeType == BoxCodeTypeEnum.SystemReserved)
								{
									section.BoxCodeValue.Value = section.BoxCodeValue.Value * powerOfTenNDP;
								}
							}

							sections.Add(section);
						}
                    }
        
                }
                catch (Exception e)
                {
                    // Wraps any parse error, including short lines and unreadable numbers, with
                    // the class name.
                    throw new XRecordMapperException("Mapping " + this.GetType().Name, e);
                }

        }
        /// <summary>
        /// Writes the sections as one or more lines joined by Environment.NewLine.
        /// </summary>
        public override String GetStringFromData()
        {
            List<string> resultList = new List<string>();
            StringBuilder sb = new StringBuilder();
            string xr = string.Empty;
            int numberOfDecimalPlaces = 2;
            Garvidor.Common.Configuration.ConfigManager.TryGet("NumberOfIDBCAdjustmentDecimalPlaces", out numberOfDecimalPlaces);
            int index;
            double powerOfTenNDP = Math.Pow(10, numberOfDecimalPlaces);
            try
            {
                // Sections are split into groups of at most nine, one group per output line; e.g.
                // 20 sections give groups of 9, 9 and 2.
                System.Collections.Generic.List<System.Collections.Generic.List<XRecord_PadX2Section>> colsOfSections = new System.Collections.Generic.List<System.Collections.Generic.List<XRecord_PadX2Section>>();
                int outter = 0;
                int i = 0;
                while (i < sections.Count)
                {
                    System.Collections.Generic.List<XRecord_PadX2Section> oneColOfSections = new System.Collections.Generic.List<XRecord_PadX2Section>();
                    colsOfSections.Add(oneColOfSections);
                    // Takes up to nine sections and breaks as soon as the last one is taken, so
                    // the outer loop never adds an empty group.
                    for (int ii = 0; ii < 9; ii++)
                    {
                        colsOfSections[outter].Add((XRecord_PadX2Section)sections[i]);
                        i++;
                        if (i >= sections.Count)
                            break;
                    }
                    outter++;
                }

                for (int j = 0; j < colsOfSections.Count; j++)
                {
                    // Resetting the builder makes each line start fresh with its own copy of the
                    // header.
                    sb.Length = 0;
                    sb.Append(StringAsString(recID, LengthLookup[0], ' '));
                    sb.Append(StringAsString(filler, LengthLookup[1], ' '));
                    sb.Append(StringAsString(m_RecPos, LengthLookup[2], ' '));

                    foreach (XRecord_PadX2Section section in colsOfSections[j])
                    {
                        // Box codes are always written three wide, so the output is in the flagged
                        // format even when the sections came from an unflagged line.
                        sb.Append(AsString(section.BoxCode, SectionLookup[0]));

                        // The value is saved here so the scaling below changes only the written
                        // text and not the section kept in memory.
                        var originalBoxCodeValue = section.BoxCodeValue.Value;
                        index = GetValidBoxCodeIndex(section.BoxCode.Value.PadLeft(3, '0'));
                        if (index >= 0)
                        {
                            // Reverses Load's scaling for fixed-amount and system-reserved codes,
                            // e.g. 550 with two decimal places becomes 5.5 before formatting;
                            // other codes are written unchanged.
                            if (validBoxCodes[index].BoxCodeType == BoxCodeTypeEnum.FixedAmount ||
                                validBoxCodes[index].BoxCodeType == BoxCodeTypeEnum.SystemReserved)
                            {
                                if (powerOfTenNDP > 0)
                                {
                                    section.BoxCodeValue.Value = section.BoxCodeValue.Value / powerOfTenNDP;
                                }
                            }
                        }
                        // The call asks for a 10-character field with two decimals and space
                        // padding.
                        sb.Append(AsString(section.BoxCodeValue, SectionLookup[1], 2, ' '));
                        // Puts back the stored value, so repeated calls give the same output.
                        section.BoxCodeValue.Value = originalBoxCodeValue;

                    }
                    // The header is 7 characters and each section 13, so nine sections fill 124;
                    // padding to 127 and appending "1" puts the format flag at index 127, where
                    // Load looks for it.
                    xr = sb.ToString().PadRight(127,' ') + "1";
                    resultList.Add(xr);
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
            }

            // With no sections there are no groups, so the result is an empty string rather than a
            // bare header.
            if (resultList.Count > 0)
            {
                return string.Join(Environment.NewLine, resultList.ToArray());
            }
            else return string.Empty;
        }

        /// <summary>
        /// Maps vehicle types to a one-character code: car gives "0", van "1" and other "2", with
        /// or without paint; any other value also gives "0".
        /// </summary>
        private string StringFromVehicleType(VehicleTypeEnum vechType)
        {
            string strType = "";

            switch (vechType)
            {
                case VehicleTypeEnum.Car:
                case VehicleTypeEnum.CarNoPaint:
                    strType = "0";
                    break;
                case VehicleTypeEnum.Van:
                case VehicleTypeEnum.VanNoPaint:
                    strType = "1";
                    break;
                case VehicleTypeEnum.Other:
                case VehicleTypeEnum.OtherNoPaint:
                    strType = "2";
                    break;
                default:
                    strType = "0";
                    break;
            }

            return strType;        
        }

        /// <summary>
        /// Hands off to MapDoc_SimpleLogic; the direction comes from Mapper.IsReading.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            MapDoc_SimpleLogic(Mapper);
        }

        private void MapDoc_SimpleLogic(XRecordMapper Mapper)
        {
            try
            {
                // Header values are exchanged through DDX, using record ID "X2" and position "2".
                DDX(recID, "X2");
                DDX(m_RecPos, "2");
                // Map ManufDat
                // Breakup of ManufDat into sub 2 digit sections
                // Example: For Chrysler it is present as 12
                // For GM it is present as 1X, where X is any number
                // For some other Make it is present as 123
                string mStr = Mapper.Model.ManufDatCode as string;
                string mfDat;
                // A 4-character code keeps its first two characters, e.g. "1234" gives "12". Codes
                // of 2, 3 or 5 or more characters keep the first character, with "0" put in front
                // when it is a digit, e.g. "15X" gives "01". Null or shorter codes throw.
                if (mStr != null && mStr.Length == 4)
                    mfDat = mStr.Substring(0, 2);
                else if (mStr != null && mStr.Length > 1)
                {
                    mfDat = mStr.Substring(0, 1);
                    if (mfDat[0] >= '0' && mfDat[0] <= '9')
                        mfDat = "0" + mfDat; // GM
                }
                else
                    throw new XRecordMapperException("Could not map X2 record, ManufDat code is invalid: " + mStr);

                string strType = StringFromVehicleType(Mapper.VehicleType);

                // The reading direction pushes the sections from Load into the mapper; the writing
                // direction builds sections from it.
                if (Mapper.IsReading)
                {
                    // Records whether box code "91" appeared; if it did not, Policy's Excess
                    // attribute is cleared after the loop.
                    bool foundExcess = false;
                    foreach (XRecord_PadX2Section section in sections)
                    {
                        // Both zero forms are skipped, since unflagged lines give "00" and flagged
                        // lines "000".
                        if (section.BoxCode.Value != "00" && section.BoxCode.Value != "000") // 00 is used to finish the data
                        {
                            if (section.BoxCode.Value == "91")
                                foundExcess = true;
                            // The lookup uses the raw code text, so a listed code matches only in
                            // the same digit form.
                            int bcIndex = GetBoxCodeIndex(section.BoxCode.Value);
                            if (bcIndex >= 0)
                            {
                                // Blank values leave the attribute as it is. Otherwise the value
                                // goes to the Rate or Policy attribute named by Field, and a
                                // Policy field named Excess, in any case, also clears ExcessTBA.
                                if (!section.BoxCodeValue.IsBlank)
                                    switch (BoxCodeList[bcIndex].Entity)
                                    {
                                        case XRecord_PadX2.BoxCodeEntityEnum.Rate:
                                            DDX(section.BoxCodeValue, Mapper.Rate.Attributes[BoxCodeList[bcIndex].Field], Mapper.IsReading);
                                            break;
                                        case XRecord_PadX2.BoxCodeEntityEnum.Policy:
                                            string AttribName = BoxCodeList[bcIndex].Field;
                                            DDX(section.BoxCodeValue, Mapper.Policy.Attributes[AttribName], Mapper.IsReading);
                                            if (AttribName.ToUpper().CompareTo("EXCESS") == 0)
                                                Mapper.Policy.ExcessTBA = false;
                                            break;
                                    }
                            }
                            // Get or create a new (or existing) IDBlockCode entity for the BlockCode from the X2
                            IDBlockCode parsedCode = Mapper.GetOrCreateBoxCode(Convert.ToInt32(section.BoxCode.Value), true);
                            parsedCode.Value = section.BoxCodeValue.Value;
                            // Recording the code keeps the cleanup loop below from removing it.
                            Mapper.MappedBlockCodes.Add(parsedCode.BlockCode);
                        }
                    }
                    // Any remaining IDBC are deleted ... their values are maintained by Mapper.Rate/Mapper.Policy
                    foreach (EDI.IDBlockCode code in Mapper.Rate.IDBlockCode)
                        if (!Mapper.MappedBlockCodes.Contains(code.BlockCode))
                        {
                            // Clears the attribute tied to the unmapped code, with the same
                            // Rate/Policy and Excess rules as the loop above, before deleting the
                            // block code.
                            int bcIndex = GetBoxCodeIndex(code.BlockCode.ToString());
                            if (bcIndex >= 0)
                                switch (BoxCodeList[bcIndex].Entity)
                                {
                                    case BoxCodeEntityEnum.Rate:
                                        Mapper.Rate.Attributes[BoxCodeList[bcIndex].Field].Value = null;
                                        break;
                                    case XRecord_PadX2.BoxCodeEntityEnum.Policy:
                                        string AttribName = BoxCodeList[bcIndex].Field;
                                        Mapper.Policy.Attributes[AttribName].Value = null;
                                        if (AttribName.ToUpper().CompareTo("EXCESS") == 0)
                                            Mapper.Policy.ExcessTBA = false;
                                        break;
                                }
                            code.Delete();
                        }

                    // With no "91" section in this record there is no excess value, so the
                    // attribute is reset.
                    if (!foundExcess)
                        Mapper.Policy.Attributes["Excess"].Value = null;
                }
                else
                {
                    // Walks every listed pair and adds a section for each attribute that has a
                    // value, subject to the code rules below.
                    foreach (BoxCodePair bcPair in BoxCodeList)
                    {
                        switch (bcPair.Entity)
                        {
                            case BoxCodeEntityEnum.Rate:
                                if (!bcPair.Special && Mapper.Rate.Attributes[bcPair.Field].Value != null)
                                {
                                    // For non-special rate pairs, codes 70 and 71 are never
                                    // written here and 42 and 27 only when their value converts to
                                    // a number above zero; every other code is written whenever
                                    // the value is non-null.
                                    if (bcPair.Code != "71" && bcPair.Code != "70" && bcPair.Code != "42" && bcPair.Code != "27")
                                    {
                                        XRecord_PadX2Section section = new XRecord_PadX2Section();
                                        DDX(section.BoxCode, bcPair.Code);
                                        DDX(section.BoxCodeValue, Mapper.Rate.Attributes[bcPair.Field], Mapper.IsReading);
                                        sections.Add(section);
                                    }
                                    if (bcPair.Code != "71" && bcPair.Code != "70" && (bcPair.Code == "42" || bcPair.Code == "27") && Mapper.Rate.Attributes[bcPair.Field].Value != null && Convert.ToDouble(Mapper.Rate.Attributes[bcPair.Field].Value) > 0)
                                    {
                                        XRecord_PadX2Section section = new XRecord_PadX2Section();
                                        DDX(section.BoxCode, bcPair.Code);
                                        DDX(section.BoxCodeValue, Mapper.Rate.Attributes[bcPair.Field], Mapper.IsReading);
                                        sections.Add(section);
                                    }
                                }
                                else if (Mapper.Rate.Attributes[bcPair.Field].Value != null)
                                {
                                    // Special rate pairs skip 45, 51 and 81, the same codes the
                                    // paint index block below looks for. Others get their code
                                    // trimmed and left-padded to two characters, e.g. " 7" becomes
                                    // "07".
                                    if (bcPair.Code != "45" && bcPair.Code != "51" && bcPair.Code != "81")
                                    {
                                        XRecord_PadX2Section section = new XRecord_PadX2Section();
                                        DDX(section.BoxCode, bcPair.Code);
                                        section.BoxCode.Value = section.BoxCode.Value.Trim();
                                        if (section.BoxCode.Value.Length == 1)
                                            section.BoxCode.Value = "0" + section.BoxCode.Value;
                                        DDX(section.BoxCodeValue, Mapper.Rate.Attributes[bcPair.Field], Mapper.IsReading);
                                        sections.Add(section);
                                    }
                                }
                                break;
                            case BoxCodeEntityEnum.Policy:
                                // Policy pairs are written only when they are non-special and the
                                // attribute value is non-null.
                                if (Mapper.Policy.Attributes[bcPair.Field].Value != null && !bcPair.Special)
                                {
                                    XRecord_PadX2Section section = new XRecord_PadX2Section();
                                    if (Mapper.Policy.Attributes[bcPair.Field] != null)
                                    {
                                        DDX(section.BoxCode, bcPair.Code);
                                        DDX(section.BoxCodeValue, Mapper.Policy.Attributes[bcPair.Field], Mapper.IsReading);
                                        sections.Add(section);
                                    }
                                }
                                break;
                        }
                    }
                    // When a paint index is set, the first rate block code numbered 51, 81 or 45
                    // takes its value; if there is none, a new block code 51 is added to the rate.
                    if (Mapper.Rate.Attributes["PaintIndex"].Value != null)
                    {
                        EDI.IDBlockCode paintIndexCode = null;
                        foreach (EDI.IDBlockCode code in Mapper.Rate.IDBlockCode)
                            if (code.BlockCode == 51 || code.BlockCode == 81 || code.BlockCode == 45)
                            {
                                paintIndexCode = code;
                                break;
                            }
                        if (paintIndexCode == null)
                        {
                            paintIndexCode = new EDI.IDBlockCode();
                            paintIndexCode.BlockCode = 51;
                            Mapper.Rate.IDBlockCode.Add(paintIndexCode);
                        }
                        paintIndexCode.Value = Mapper.Rate.PaintIndex;
                    }
                    // Each rate block code without a matching section gets one. Codes are compared
                    // after stripping leading zeros, so section "042" matches block code 42, and a
                    // section that already exists keeps its own value; if several match, the last
                    // one wins.
                    if (Mapper.Rate.IDBlockCode.Count > 0)
                    {
                        foreach (EDI.IDBlockCode code in Mapper.Rate.IDBlockCode)
                        {
                            XRecord_PadX2Section section = null;

                            foreach (XRecord_PadX2Section tmpSection in sections)
                            {
                                if (tmpSection.BoxCode.Value.TrimStart(new char[] { '0' }) == code.BlockCode.ToString().TrimStart(new char[] { '0' }))
                                    section = tmpSection;
                            }

                            if (section == null)
                            {
                                section = new XRecord_PadX2Section();
                                // New sections use the three-digit code form, e.g. 7 becomes
                                // "007", with the block code's stored value, which
                                // GetStringFromData rescales for fixed-amount codes.
                                DDX(section.BoxCode, code.BlockCode.ToString().PadLeft(3, '0'));
                                DDX(section.BoxCodeValue, code.Value);
                                sections.Add(section);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any mapping error, including the invalid ManufDat case above, is rewrapped with
                // a fixed message, so the inner exception carries the detail.
                throw new XRecordMapperException("Mapping Document in XRec_X2.cs", e);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
