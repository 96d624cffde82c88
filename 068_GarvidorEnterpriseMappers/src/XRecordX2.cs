/*
 * Converts an X2 fixed-width record between text and a mapper's rate, policy and block-code data.
 * Load parses a header and up to ten code/value sections into the sections list. MapDoc then works
 * in one of two directions: when reading, it pushes those sections into the mapper; when writing,
 * it appends sections built from rate attributes, policy attributes and block codes.
 * GetStringFromData turns the header plus sections into one or more lines of at most nine sections
 * each, padded to 127 characters and ended with '1'. The sections list is the state these steps
 * share: the reading path uses what Load put there, and GetStringFromData writes whatever MapDoc
 * built. Failures in each step are rethrown as XRecordMapperException with the original as the
 * inner exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Holds the three header fields (recID, filler, m_RecPos) and the list of body sections that
    /// parsing, mapping and output all work on.
    /// </summary>
    internal class XRecordX2:XRecordBase
    {
        #region All Inner XRecX2 Classes
        /// <summary>
        /// One code/value pair of the record body: BoxCode is read and written at 3 characters and
        /// BoxCodeValue at 10, per SectionLookup. ValueType is only set when a section is built
        /// from a block code during writing.
        /// </summary>
        public class XRecordX2Section
        {
            public XRecordString BoxCode;
            public XRecordDouble BoxCodeValue;
            public string ValueType;
            /// <summary>
            /// Starts both fields as empty objects, which MapDoc's DDX calls then fill when a
            /// section is built for writing; ValueType stays null.
            /// </summary>
            public XRecordX2Section()
            {
                BoxCode = new XRecordString();
                BoxCodeValue = new XRecordDouble();
            }
        }

        /// <summary>
        /// Routes one box code to an attribute: Field is the key in Rate.Attributes or
        /// Policy.Attributes, chosen by Entity. Special changes the write path: special rate
        /// entries are compared with three-digit codes such as "002", non-special ones with
        /// two-digit codes such as "02", and special policy entries are not written at all.
        /// </summary>
        public class BoxCodePair
        {
            public string Code;
            public string Field;
            public BoxCodeEntityEnum Entity;
            public bool Special;

            public BoxCodePair(string Code, string Field, BoxCodeEntityEnum BoxCodeEntity, bool Special)
            {
                this.Code = Code;
                this.Field = Field;
                this.Entity = BoxCodeEntity;
                this.Special = Special;
            }
        }
        /// <summary>
        /// Pairs a three-digit box code with its kind; GetStringFromData uses the kind only to
        /// decide whether a value is scaled.
        /// </summary>
        public class ValidBoxCode
        {
            public String Code;
            public BoxCodeTypeEnum BoxCodeType;
            public ValidBoxCode(String Code, BoxCodeTypeEnum BoxCodeType)
            {
                this.Code = Code;
                this.BoxCodeType = BoxCodeType;
            }
        }

        /// <summary>
        /// Selects whether a BoxCodePair's Field is looked up in the mapper's Rate or Policy
        /// attributes.
        /// </summary>
        public enum BoxCodeEntityEnum 
        {
            Rate,
            Policy
        };

        /// <summary>
        /// Only FixedAmount changes behaviour in this class; the other kinds are carried in
        /// validBoxCodes without being tested.
        /// </summary>
        public enum BoxCodeTypeEnum 
        { 
            Percentage, 
            FixedAmount, 
            UT, 
            SystemReserved
        };
        #endregion

        #region Initializers
        /// <summary>
        /// Two-character record identifier; MapDoc passes "X2" to DDX for it.
        /// </summary>
        public XRecordString recID;
        /// <summary>
        /// Four characters between the identifier and the record position, read and written as they
        /// are and not mapped to any data.
        /// </summary>
        public XRecordString filler;
        /// <summary>
        /// Untyped list of XRecordX2Section: GetFromString replaces its contents, MapDoc's write
        /// path appends to it, and GetStringFromData casts each element back.
        /// </summary>
        public ArrayList sections;
        public string xRecord;

        /// <summary>
        /// Header widths in order: recID 2, filler 4, record position 1, so the body starts after
        /// seven characters.
        /// </summary>
        private int[] LengthLookup = new int[] { 2, 4, 1 };
        /// <summary>
        /// Body widths: 3 for the box code and 10 for its value, so each section takes 13
        /// characters.
        /// </summary>
        private int[] SectionLookup = new int[] { 3, 10 };

        public XRecordX2()
        {
            recID     = new XRecordString();
            filler = new XRecordString();
            this.m_RecPos = new XRecordString();

            sections = new ArrayList();
            xRecord = "";
            // An out argument is always assigned, so whatever TryGet yields replaces the field
            // initializer of 2 on m_NumberOfRateDecimalPlaces.
            Garvidor.Common.Configuration.ConfigManager.TryGet<Int32>("NumberOfRateDecimalPlaces", out m_NumberOfRateDecimalPlaces);
        }

        #endregion

        #region GetFromString
        /// <summary>
        /// Parsing is delegated to GetFromString, which rebuilds the sections list from X2Record.
        /// </summary>
        public override void Load(string X2Record)
        {
            this.GetFromString(X2Record);
        }

        
        /// <summary>
        /// Reads the header, then up to ten 13-character sections. The same ref slice is handed to
        /// each read in turn, so the order of the calls must match the layout. A section is started
        /// only while text remains, and no more than ten are added even if text is left over.
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string XRecSlice = XRecord;
            
            try
            {
                this.recID = XRecordString.ReadString(ref XRecSlice, LengthLookup[0]);
                this.filler = XRecordString.ReadString(ref XRecSlice, LengthLookup[1]);
                this.m_RecPos = XRecordString.ReadString(ref XRecSlice, LengthLookup[2]);

                // Cleared so that loading a second record does not keep sections from the first.
                this.sections.Clear();
                // Trimming removes spaces at both ends of the body, so a body of only spaces
                // yields no sections.
                XRecSlice = XRecSlice.Trim();

                for (int i = 0; i < 10; i++)
                {
                    if (XRecSlice.Length > 0)
                    {
                        XRecordX2Section Sect = new XRecordX2Section();

                        Sect.BoxCode        = XRecordString.ReadString(ref XRecSlice, SectionLookup[0]);
                        // The value is read as a double, with "." passed as the decimal separator.
                        Sect.BoxCodeValue   = XRecordDouble.ReadDouble(ref XRecSlice, SectionLookup[1], ".");
                        sections.Add(Sect);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during parsing is wrapped together with the class name.
                throw new XRecordMapperException("Mapping " + this.GetType().Name, e);
            }
        }
        #endregion

        #region GetStringFromData
        /// <summary>
        /// Builds one output line per group of at most nine sections and joins the lines with
        /// Environment.NewLine; with no sections it returns string.Empty. FixedAmount values are
        /// divided by 10 to the power of NumberOfIDBCAdjustmentDecimalPlaces only while being
        /// formatted and are then put back, so the sections keep their stored values.
        /// </summary>
        public override string GetStringFromData()
        {
            List<String> X2Records = new List<String>();
            StringBuilder X2Record = new StringBuilder();
            string FinalX2Record = string.Empty;

            int IDBCDecPlaces = 2;
            // The out argument always replaces the initial 2, so the configured value alone sets
            // the scale.
            Garvidor.Common.Configuration.ConfigManager.TryGet<Int32>("NumberOfIDBCAdjustmentDecimalPlaces", out IDBCDecPlaces);

            // For example, 2 decimal places give 100, so a FixedAmount value of 1250 is formatted
            // as 12.5.
            double IDBCDecVal = Math.Pow(10, IDBCDecPlaces);

            try
            {
                // Splits sections into consecutive groups of at most nine; for example, 20
                // sections give groups of 9, 9 and 2, and so three lines. Seven header characters
                // plus nine 13-character sections make 124, which fits within the 127-character
                // padding.
                List<List<XRecordX2Section>> nLists = new List<List<XRecordX2Section>>();
                int nCount = 0;

                int i = 0;
                while (i < sections.Count)
                {
                    List<XRecordX2Section> myList = new List<XRecordX2Section>();
                    nLists.Add(myList);
                    for (int j = 0; j < 9; j++)
                    {
                        nLists[nCount].Add((XRecordX2Section)sections[i]);
                        i++;
                        // Breaking here keeps i in range when the last group holds fewer than nine
                        // sections.
                        if (i >= sections.Count)
                            break;
                    }
                    nCount++;
                }

                for (int j = 0; j < nLists.Count; j++)
                {
                    // The builder is reset so that each line starts with its own copy of the
                    // header.
                    X2Record.Length = 0;

                    X2Record.Append(StringAsString(this.recID,      LengthLookup[0], ' '));
                    X2Record.Append(StringAsString(this.filler,    LengthLookup[1], ' '));
                    X2Record.Append(StringAsString(this.m_RecPos,   LengthLookup[2], ' '));

                    foreach (XRecordX2Section section in nLists[j])
                    {
                        X2Record.Append(AsString(section.BoxCode,        SectionLookup[0]));
                        var originalValue = section.BoxCodeValue.Value;
                        // PadLeft(2) only changes codes shorter than two characters, and the
                        // lookup is an exact match against the three-digit codes in validBoxCodes.
                        // For example, "008" is found, while "8" becomes "08" and is not.
                        int nIndex = GetValidBoxCodeIndex(section.BoxCode.Value.PadLeft(2, '0'));
                        if (nIndex >= 0)
                        {
                            if (validBoxCodes[nIndex].BoxCodeType == XRecordX2.BoxCodeTypeEnum.FixedAmount &&
                                    IDBCDecVal > 0)
                            {
                                // Scaling is applied in place on the section so that AsString
                                // formats the adjusted number; the stored value is restored right
                                // after the append.
                                section.BoxCodeValue.Value = section.BoxCodeValue.Value / IDBCDecVal;
                            }
                        }
                        // The value is written 10 characters wide, with 2 passed as the
                        // decimal-place argument and a space as the padding character.
                        X2Record.Append(AsString(section.BoxCodeValue, SectionLookup[1], 2, ' '));
                        section.BoxCodeValue.Value = originalValue;
                    }

                    // Each line is padded to 127 characters and closed with '1'; PadRight does not
                    // shorten a line that is already longer.
                    FinalX2Record = X2Record.ToString().PadRight(127, ' ') + '1';
                    X2Records.Add(FinalX2Record);
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, e);
            }
            if (X2Records.Count > 0)
                return string.Join(System.Environment.NewLine, X2Records.ToArray());
            else
                return string.Empty;
        }
        #endregion

        /// <summary>
        /// Maps vehicle types to single-character codes, each base type sharing its code with its
        /// van variant: personal "0", light "1", heavy "2". Any other value falls to "0".
        /// </summary>
        private String StringFromVehicleType(VehicleTypeEnum vechType)
        {
            string VehicleType = "";

            switch (vechType)
            {
                case VehicleTypeEnum.PersonalCar:
                case VehicleTypeEnum.PersonalCarVan:
                    VehicleType = "0";
                    break;
                case VehicleTypeEnum.LightCVR:
                case VehicleTypeEnum.LightCVRVan: 
                    VehicleType = "1";
                    break;
                case VehicleTypeEnum.HeavyCVR:
                case VehicleTypeEnum.HeavyCVRVan: 
                    VehicleType = "2";
                    break;
                default:
                    VehicleType = "0";
                    break;
            }
            return VehicleType;
        }


        #region MapDoc
        /// <summary>
        /// Hands over to MapDoc_SimpleLogic, which handles both directions according to
        /// Mapper.IsReading.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            this.MapDoc_SimpleLogic(Mapper);
        }

        /// <summary>
        /// When reading, pushes each loaded section into attributes and block codes, then deletes
        /// the rate's block codes that the record did not mention. When writing, appends sections
        /// built from the BoxCodeList attributes and then from the rate's block codes, skipping
        /// block codes that are already present as sections.
        /// </summary>
        private void MapDoc_SimpleLogic(XRecordMapper Mapper)
        {
            try
            {
                // The header fields are set in both directions, before the branch.
                this.DDX(this.recID, "X2");
                this.DDX(this.m_RecPos, "2");

                // A four-character code gives its first two characters ("AB12" gives "AB"). Any
                // other length above one gives the first character, with "0" in front when it is a
                // digit ("7AB" gives "07", "XAB" gives "X"). Null or a single character falls back
                // to "MACE" and "MA".
                string AUDCode = Mapper.Model.ManufDatCode;
                string Make;

                // Make comes from the first 2 characters of the ManufDatCode
                if (AUDCode != null && AUDCode.Length == 4)
                    Make = AUDCode.Substring(0, 2);
                else if ((AUDCode != null) && (AUDCode.Length > 1))
                {
                    Make = AUDCode.Substring(0, 1);
                    if (Make[0] >= '0' && Make[0] <= '9')
                        Make = "0" + Make;
                }
                else
                {
                    AUDCode = "MACE";
                    Make = "MA";
                }

                var VehicleType = StringFromVehicleType(Mapper.VehicleType);

                if (Mapper.IsReading)
                {
                    // Read
                    foreach (XRecordX2Section Sect in sections)
                    {
                        // "00" and "000" are skipped entirely, so they neither set attributes nor
                        // create block codes.
                        if (Sect.BoxCode.Value != "00" && Sect.BoxCode.Value != "000")
                        {
                            // Only codes with a BoxCodeList entry set a Rate or Policy attribute,
                            // and only when the value field is not blank; every other code that
                            // gets this far still becomes a block code below.
                            int Index = GetBoxCodeIndex(Sect.BoxCode.Value);
                            if (Index >= 0)
                            {
                                if (!Sect.BoxCodeValue.IsBlank)
                                {
                                    switch (BoxCodeList[Index].Entity)
                                    {
                                        case BoxCodeEntityEnum.Rate:
                                            this.DDX(Sect.BoxCodeValue,
                                                      Mapper.Rate.Attributes[BoxCodeList[Index].Field],
                                                      Mapper.IsReading);
                                            break;
                                        case BoxCodeEntityEnum.Policy:
                                            string field = BoxCodeList[Index].Field;
                                            this.DDX(Sect.BoxCodeValue,
                                                      Mapper.Policy.Attributes[field],
                                                      Mapper.IsReading);

                                            // The comparison goes through ToUpper, so a field
                                            // named "Excess" or "EXCESS" clears ExcessTBA once a
                                            // value has been read for it.
                                            if (field.ToUpper().CompareTo("EXCESS") == 0)
                                                Mapper.Policy.ExcessTBA = false;
                                            break;
                                    }
                                }
                            }

                            // Runs even when the value is blank or the code has no BoxCodeList
                            // entry. Convert.ToInt32 turns "008" into 8, so two- and three-digit
                            // spellings reach the same block code; a non-numeric code throws and
                            // is wrapped by the catch.
                            IDBlockCode a = Mapper.GetOrCreateBoxCode(Convert.ToInt32(Sect.BoxCode.Value), true);
                            a.Value = Sect.BoxCodeValue.Value;
                            // Every section must be recorded here before the deletion pass that
                            // follows; otherwise, block codes the record mentions could be
                            // deleted.
                            Mapper.MappedBlockCodes.Add(a.BlockCode);
                        }
                    }

                    // Delete any Blockcodes that weren't mapped
                    foreach (IDBlockCode BlockCode in Mapper.Rate.IDBlockCode)
                        if (!Mapper.MappedBlockCodes.Contains(BlockCode.BlockCode))
                            BlockCode.Delete();
                }
                else
                {
                    // Write

                    // Fixed Block codes

                    double iHundredPercent = 0.0;

                    // Sections are added in BoxCodeList order, ahead of any added from block
                    // codes. The list is appended to and not cleared here, so sections it already
                    // holds stay in front.
                    foreach (BoxCodePair Item in BoxCodeList)
                    {
                        switch (Item.Entity)
                        {
                            case BoxCodeEntityEnum.Rate:
                                if (!Item.Special)
                                {
                                    if (Mapper.Rate.Attributes[Item.Field].Value != null)
                                    {
                                        // With zero rate decimal places, values that are not
                                        // doubles are taken as hundredths: a stored 1250 becomes
                                        // Currency 12.50, while a double is stored back unchanged.
                                        // The result is written into the attribute itself, not
                                        // only into the section.
                                        if (m_NumberOfRateDecimalPlaces == 0)
                                        {
                                            if (Mapper.Rate.Attributes[Item.Field].Value.GetType() == typeof(double))
                                                Mapper.Rate.Attributes[Item.Field].Value =
                                                    Convert.ToDouble(Mapper.Rate.Attributes[Item.Field].Value);
                                            else
                                                Mapper.Rate.Attributes[Item.Field].Value =
                                                    (Currency)(Convert.ToDouble(Mapper.Rate.Attributes[Item.Field].Value)/100);
                                        }
                                        
                                        // iHundredPercent is the attribute read as a double and
                                        // serves only to drop zero and negative values.
                                        iHundredPercent = Convert.ToDouble(Mapper.Rate.Attributes[Item.Field].Value);

                                        // Code "02" is always written, keeping its two-character
                                        // code, even when its value is zero. Other codes need a
                                        // positive value, and "45", "51" and "81" are never
                                        // written from this branch.
                                        if (Item.Code == "02")
                                        {
                                            XRecordX2Section EngRateBox = new XRecordX2Section();
                                            this.DDX(EngRateBox.BoxCode, Item.Code);
                                            this.DDX(EngRateBox.BoxCodeValue,
                                                        Mapper.Rate.Attributes[Item.Field],
                                                        Mapper.IsReading);
                                            sections.Add(EngRateBox);
                                        }
                                        else if (Item.Code != "02" && iHundredPercent > 0)
                                        {
                                            if (Item.Code != "45" && Item.Code != "51" && Item.Code != "81")
                                            {
                                                XRecordX2Section Rate = new XRecordX2Section();

                                                // Padded to three digits; for example, "7" becomes
                                                // "007".
                                                this.DDX(Rate.BoxCode, Item.Code.PadLeft(3, '0'));
                                                this.DDX(Rate.BoxCodeValue,
                                                          Mapper.Rate.Attributes[Item.Field],
                                                          Mapper.IsReading);
                                                sections.Add(Rate);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (Mapper.Rate.Attributes[Item.Field].Value != null)
                                    {
                                        iHundredPercent = Convert.ToDouble(Mapper.Rate.Attributes[Item.Field].Value);

                                        // Special entries are matched by their three-digit codes,
                                        // so "002" is the one always written and "045", "051" and
                                        // "081" are excluded. Unlike the non-special branch, no
                                        // decimal-place conversion is applied.
                                        if (Item.Code == "002")
                                        {
                                            XRecordX2Section EngRateBox = new XRecordX2Section();
                                            this.DDX(EngRateBox.BoxCode, Item.Code.PadLeft(3, '0'));
                                            this.DDX(EngRateBox.BoxCodeValue,
                                                        Mapper.Rate.Attributes[Item.Field],
                                                        Mapper.IsReading);
                                            sections.Add(EngRateBox);
                                        }
                                        else if (Item.Code != "002" && iHundredPercent > 0)
                                        {
                                            if (Item.Code != "045" && Item.Code != "051" && Item.Code != "081")
                                            {
                                                XRecordX2Section Rate = new XRecordX2Section();

                                                this.DDX(Rate.BoxCode, Item.Code.PadLeft(3, '0'));
                                                this.DDX(Rate.BoxCodeValue,
                                                          Mapper.Rate.Attributes[Item.Field],
                                                          Mapper.IsReading);
                                                sections.Add(Rate);
                                            }
                                        }
                                    }
                                }
                                break;
                            case BoxCodeEntityEnum.Policy:
                                // Policy entries are written only when they are not Special and
                                // the attribute has a value; there is no sign check, so zero and
                                // negative values are written too.
                                if ((Mapper.Policy.Attributes[Item.Field].Value != null) && !Item.Special)
                                {
                                    XRecordX2Section Policy = new XRecordX2Section();

                                    if (Mapper.Policy.Attributes[Item.Field] != null)
                                    {
                                        this.DDX(Policy.BoxCode, Item.Code.PadLeft(3, '0'));
                                        // After padding to three characters and trimming, a single
                                        // remaining character gets a leading zero.
                                        Policy.BoxCode.Value = Policy.BoxCode.Value.Trim();
                                        if (Policy.BoxCode.Value.Length == 1)
                                            Policy.BoxCode.Value = "0" + Policy.BoxCode.Value;

                                        this.DDX(Policy.BoxCodeValue,
                                                 Mapper.Policy.Attributes[Item.Field],
                                                 Mapper.IsReading);
                                        sections.Add(Policy);
                                    }
                                }
                                break;
                        }
                    }
                    // Block codes come last. Each one that is not already present as a section is
                    // added, so a code already written from an attribute is not duplicated and
                    // keeps the attribute's value.
                    if (Mapper.Rate.IDBlockCode.Count > 0)
                    {
                        foreach (IDBlockCode blockCode in Mapper.Rate.IDBlockCode)
                        {
                            XRecordX2Section actualXRec = null;
                            foreach (XRecordX2Section ExistingSect in sections)
                            {
                                // A section matches on either the plain number or its three-digit
                                // form; for example, block code 8 matches "8" or "008". If several
                                // sections match, the last one is kept, but only whether any match
                                // exists affects what follows.
                                if (ExistingSect.BoxCode.Value == blockCode.BlockCode.ToString() ||
                                    ExistingSect.BoxCode.Value == blockCode.BlockCode.ToString("000"))
                                   actualXRec = ExistingSect;
                            }
                            if (actualXRec == null)
                            {
                                actualXRec = new XRecordX2Section();
                                this.DDX(actualXRec.BoxCode, blockCode.BlockCode.ToString("000"));
                                
                                // When the block code carries a ValueType it is trimmed; otherwise
                                // "$" is used.
                                if (blockCode.ValueType != null)
                                    actualXRec.ValueType = blockCode.ValueType.Trim();
                                else
                                    actualXRec.ValueType = "$";

                                //assign amounts/percentage here
                                if (blockCode.BlockCode.ToString("000").Equals("002"))
                                {
                                    // Code "002" is added whatever its value; any other block code
                                    // is added only when its value is above zero, so zero and
                                    // negative block codes are left out of the record.
                                    DDX(actualXRec.BoxCodeValue, blockCode.Value);
                                    sections.Add(actualXRec);
                                }
                                else if (!blockCode.BlockCode.ToString("000").Equals("002") && blockCode.Value > 0)
                                {
                                    DDX(actualXRec.BoxCodeValue, blockCode.Value);
                                    sections.Add(actualXRec);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures in either direction are wrapped under one fixed message.
                throw new XRecordMapperException("Mapping Document in XRec_X2.cs", e);
            }
        }
        
        #endregion

        /// <summary>
        /// Set from NumberOfRateDecimalPlaces in the constructor. A value of zero makes the write
        /// path treat rate values that are not doubles as hundredths.
        /// </summary>
        private int m_NumberOfRateDecimalPlaces = 2;

        #region BoxCodeLists

        /// <summary>
        /// Table of three-digit codes and their kinds, searched in order by GetValidBoxCodeIndex.
        /// GetStringFromData uses it only to find FixedAmount codes to scale, so codes missing from
        /// the table are written unscaled.
        /// </summary>
        private static ValidBoxCode[] validBoxCodes = new ValidBoxCode[] {   new ValidBoxCode("002", BoxCodeTypeEnum.Percentage),
                                                                            new ValidBoxCode("003", BoxCodeTypeEnum.SystemReserved),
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
                                                                            new ValidBoxCode("045", BoxCodeTypeEnum.SystemReserved),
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
                                                                            new ValidBoxCode("081", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("088", BoxCodeTypeEnum.Percentage),
                                                                            new ValidBoxCode("089", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("090", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("091", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("092", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("093", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("095", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("110", BoxCodeTypeEnum.FixedAmount),
                                                                            new ValidBoxCode("111", BoxCodeTypeEnum.FixedAmount)};

        /// <summary>
        /// Routing table for MapDoc: each entry links a box code to a Rate or Policy attribute.
        /// Both GetBoxCodeIndex and the write loop iterate over it.
        /// </summary>
        private static BoxCodePair[] BoxCodeList = new BoxCodePair[] { };

        // Index of the Box code in the X2
        public static int GetBoxCodeIndex(String Code)
        {
            // Exact string search, so "02" and "002" count as different codes; returns the first
            // match, or -1 when there is none.
            for (int i=0; i < BoxCodeList.Length; i++)
                if (BoxCodeList[i].Code == Code)
                    return i;

            return -1;
        }

        // Index of the Box code in the List of valid BoxCodes
        public static int GetValidBoxCodeIndex(String Code)
        {
            // Exact string search over validBoxCodes; returns the first index whose code equals
            // Code, or -1.
            for (int i=0; i < validBoxCodes.Length; i++)
                if (validBoxCodes[i].Code == Code)
                    return i;

            return -1;
        }
        #endregion


        /// <summary>
        /// Always throws, so callers must use GetStringFromData, which returns all lines joined
        /// into one string.
        /// </summary>
        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
