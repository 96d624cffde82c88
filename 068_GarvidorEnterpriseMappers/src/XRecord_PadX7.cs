/*
 * Converts between the fixed-width 'X7' line of a vehicle record and the attributes of
 * Mapper.Model, in both directions. Load splits a 128-character line into named fields using
 * LengthLookup. MapDoc then binds those fields to the model, with Mapper.IsReading choosing the
 * direction. GetStringFromData pads the fields back into one line. Full vehicles keep date, doors,
 * engine, paint and option codes as they are, and paint codes found in the option block are moved
 * into PaintCodes. Trim exports instead decode two-character MACE codes through
 * MACECode_LookupArray into body, fuel, weight, cooling and equipment attributes.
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
    /// One X7 line: each XRecordString field holds one fixed-width slice, in the order and widths
    /// of LengthLookup, so the widths sum to 128 characters (2+4+1+2+2+2+2+2+2+64+2+20+2+20+1).
    /// </summary>
    internal class XRecord_PadX7 : XRecordBase
    {
        // Record types
        public XRecordString recID;    // 'X7'
        /// <summary>
        /// Four-character slice after the record ID; MapDoc never binds it, so it only carries
        /// whatever Load read back out through GetStringFromData.
        /// </summary>
        public XRecordString filler;
        public XRecordString vehicleDateCode;
        public XRecordString vehicleDoorsCode;
        public XRecordString vehicleEngineCode;
        public XRecordString vehiclePaintsCode1;
        public XRecordString vehiclePaintsCode2;
        public XRecordString vehiclePaintsCode3;
        public XRecordString modelOptionCodes;
        public XRecordString vehicleAddModOpsCode01;
        public XRecordString vehicleAddModOpsDesc01;  // Actual  length in .bsf is 3, but max 2 specified in manual
        public XRecordString vehicleAddModOpsCode02;
        public XRecordString vehicleAddModOpsDesc02;  // Actual  length in .bsf is 3, but max 2 specified in manual
        /// <summary>
        /// Last one-character slice; MapDoc sets it to "2" only for full vehicles.
        /// </summary>
        public XRecordString fixedChar2;

        // helper stuff
        public string xRecord;

        // constants
        public const int MAX_MACE_CODES = 35;
        /// <summary>
        /// Marks Direct entries in MACECode_LookupArray, where eeValue is not used and the
        /// two-character code itself is the attribute value.
        /// </summary>
        public const int USECODEVALUE = -1;

        // field name length array
        int[] LengthLookup = { 2, 4, 1, 2, 2, 2, 2, 2, 2, 64, 2, 20, 2, 20, 1 };

        // MACE code array
        private static MACECodeRecord[] MACECode_LookupArray = new MACECodeRecord[]
        {
            // Direct codes (BodyCode)
            new MACECodeRecord("TA", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("TD", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("TE", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("TH", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("TJ", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("UA", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("UB", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("UC", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("UD", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("UE", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("UF", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("UG", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("VA", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("VB", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("VC", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("VD", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("VE", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            new MACECodeRecord("VF", "BodyCode", MACECodeRecord.MACECodeTypeEnum.Direct, USECODEVALUE),
            // Fuel codes
            new MACECodeRecord("TT", "Fuel", MACECodeRecord.MACECodeTypeEnum.Fuel, 1),
            new MACECodeRecord("TU", "Fuel", MACECodeRecord.MACECodeTypeEnum.Fuel, 2),
            new MACECodeRecord("ZA", "Fuel", MACECodeRecord.MACECodeTypeEnum.Fuel, 4),
            new MACECodeRecord("ZB", "Fuel", MACECodeRecord.MACECodeTypeEnum.Fuel, 3),
            new MACECodeRecord("ZC", "Fuel", MACECodeRecord.MACECodeTypeEnum.Fuel, 6),
            new MACECodeRecord("ZD", "Fuel", MACECodeRecord.MACECodeTypeEnum.Fuel, 7),
            // Weight/CV codes
            new MACECodeRecord("UT", "Weight", MACECodeRecord.MACECodeTypeEnum.CVWeight, 1),
            new MACECodeRecord("UV", "Weight", MACECodeRecord.MACECodeTypeEnum.CVWeight, 3),
            new MACECodeRecord("UU", "Weight", MACECodeRecord.MACECodeTypeEnum.CVWeight, 2),
            // Cooling codes (liquid, air)
            new MACECodeRecord("WZ", "Cooling", MACECodeRecord.MACECodeTypeEnum.Cooling, 2),
            new MACECodeRecord("WY", "Cooling", MACECodeRecord.MACECodeTypeEnum.Cooling, 1),
            // Injection
            new MACECodeRecord("TV", "Injection", MACECodeRecord.MACECodeTypeEnum.Injection, 1),
            // Turbo
            new MACECodeRecord("TW", "Turbo", MACECodeRecord.MACECodeTypeEnum.Turbo, 1),
            // Catalytic Converter
            new MACECodeRecord("TX", "Cat", MACECodeRecord.MACECodeTypeEnum.Cat, 1),
            // Fairings
            new MACECodeRecord("VT", "Fairings", MACECodeRecord.MACECodeTypeEnum.Fairings, 1),
            // Trailer
            new MACECodeRecord("VU", "Trailer", MACECodeRecord.MACECodeTypeEnum.Trailer, 1),
            // Paniers
            new MACECodeRecord("VV", "Paniers", MACECodeRecord.MACECodeTypeEnum.Paniers, 1)
        };

        #region Construction
        // default constructor
        public XRecord_PadX7()
        {
            // Each field starts as an empty XRecordString so MapDoc and GetStringFromData can run
            // before Load; m_RecPos is declared on the base class.
            recID = new XRecordString();
            filler = new XRecordString();
            m_RecPos = new XRecordString();
            vehicleDateCode = new XRecordString();
            vehicleDoorsCode = new XRecordString();
            vehicleEngineCode = new XRecordString();
            vehiclePaintsCode1 = new XRecordString();
            vehiclePaintsCode2 = new XRecordString();
            vehiclePaintsCode3 = new XRecordString();
            modelOptionCodes = new XRecordString();
            vehicleAddModOpsCode01 = new XRecordString();
            vehicleAddModOpsDesc01 = new XRecordString();
            vehicleAddModOpsCode02 = new XRecordString();
            vehicleAddModOpsDesc02 = new XRecordString();
            fixedChar2 = new XRecordString();

            xRecord = "";
        }
        #endregion

        /// <summary>
        /// One row of the MACE table: a two-character code, the model attribute it maps to, how
        /// that attribute is set, and the value used for Fuel, CVWeight and Cooling rows.
        /// </summary>
        public class MACECodeRecord
        {
            /// <summary>
            /// Picks the branch in DDX_ModelOptions: Direct stores the code string,
            /// Fuel/CVWeight/Cooling store the integer eeValue, and the remaining six store true.
            /// </summary>
            public enum MACECodeTypeEnum
            {
                Direct = 0,
                Fuel = 1,
                CVWeight = 2,
                Cooling = 3,
                Injection = 4,
                Turbo = 5,
                Cat = 6,
                Fairings = 7,
                Trailer = 8,
                Paniers = 9
            };

            private string m_code;
            private string m_eeField;
            private MACECodeTypeEnum m_MACECodeType;
            private int m_eeValue;

            public string Code { get { return m_code; } set { m_code = value; } }
            public string eeField { get { return m_eeField; } set { m_eeField = value; } }
            public MACECodeTypeEnum MACECodeType { get { return m_MACECodeType; } set { m_MACECodeType = value; } }
            public int eeValue { get { return m_eeValue; } set { m_eeValue = value; } }

            public MACECodeRecord(string code, string eeField, MACECodeTypeEnum MACECodeType, int eeValue)
            {
                m_code = code;
                m_eeField = eeField;
                m_MACECodeType = MACECodeType;
                m_eeValue = eeValue;
            }
        }

        /// <summary>
        /// Only parses the string into fields; nothing touches the model until MapDoc is called.
        /// </summary>
        public override void Load(string X7Record)
        {

            // -------------------------------
            // Try To Get all Info From string
            // -------------------------------
            GetFromString(X7Record);
        }

        #region Parsing
        // ParseXRecord32
        private void GetFromString(string XRecord)
        {
            // Get all the strings So We can Get them by name

            string stringFromDoc;
            // ReadString takes stringFromDoc by ref and shortens it as it reads, so the local copy
            // is consumed slice by slice and the caller's string is left intact.
            stringFromDoc = XRecord;

            try
            {
                // The reads must follow LengthLookup order exactly, because each one starts where
                // the previous one stopped.
                recID = XRecordString.ReadString(ref stringFromDoc, LengthLookup[0]);
                filler = XRecordString.ReadString(ref stringFromDoc, LengthLookup[1]);
                m_RecPos = XRecordString.ReadString(ref stringFromDoc, LengthLookup[2]);
                vehicleDateCode = XRecordString.ReadString(ref stringFromDoc, LengthLookup[3]);
                vehicleDoorsCode = XRecordString.ReadString(ref stringFromDoc, LengthLookup[4]);
                vehicleEngineCode = XRecordString.ReadString(ref stringFromDoc, LengthLookup[5]);
                vehiclePaintsCode1 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[6]);
                vehiclePaintsCode2 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[7]);
                vehiclePaintsCode3 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[8]);
                // The 64-character option block holds up to 32 two-character codes, which
                // DDX_ModelOptions walks in pairs.
                modelOptionCodes = XRecordString.ReadString(ref stringFromDoc, LengthLookup[9]);
                vehicleAddModOpsCode01 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[10]);
                vehicleAddModOpsDesc01 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[11]);
                vehicleAddModOpsCode02 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[12]);
                vehicleAddModOpsDesc02 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[13]);
                fixedChar2 = XRecordString.ReadString(ref stringFromDoc, LengthLookup[14]);
            }
            catch (Exception ex)
            {
                // Any failure while slicing, for example from a line shorter than expected, is
                // rethrown as XRecordMapperException with the class name and the original as inner
                // exception.
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }
        #endregion

        /// <summary>
        /// Builds the line in the same field order that GetFromString reads, padding each field to
        /// its width with spaces.
        /// </summary>
        public override string GetStringFromData()
        {
            // Local copy of the widths; it has to match the LengthLookup field so a line written
            // here reads back through Load into the same fields.
            int[] LengthLookup = new int[] { 2, 4, 1, 2, 2, 2, 2, 2, 2, 64, 2, 20, 2, 20, 1 };
            StringBuilder XRecord = new StringBuilder();

            try
            {
                // Type X7
                XRecord.Append(StringAsString(this.recID, LengthLookup[0], ' '));
                // Filler
                XRecord.Append(StringAsString(this.filler, LengthLookup[1], ' '));
                // Save AJ
                XRecord.Append(StringAsString(this.m_RecPos, LengthLookup[2], ' '));
                // ManufacturersDateCode
                XRecord.Append(StringAsString(this.vehicleDateCode, LengthLookup[3], ' '));
                // DoorsCode
                XRecord.Append(StringAsString(this.vehicleDoorsCode, LengthLookup[4], ' '));
                // EngineCode
                XRecord.Append(StringAsString(this.vehicleEngineCode, LengthLookup[5], ' '));
                // PaintCodes
                XRecord.Append(StringAsString(this.vehiclePaintsCode1, LengthLookup[6], ' '));
                XRecord.Append(StringAsString(this.vehiclePaintsCode2, LengthLookup[7], ' '));
                XRecord.Append(StringAsString(this.vehiclePaintsCode3, LengthLookup[8], ' '));
                // vehicleManufacturerSpecificCodes 64
                XRecord.Append(StringAsString(this.modelOptionCodes, LengthLookup[9], ' '));
                // FIXED
                XRecord.Append(StringAsString(this.vehicleAddModOpsCode01, LengthLookup[10], ' '));
                XRecord.Append(StringAsString(this.vehicleAddModOpsDesc01, LengthLookup[11], ' '));
                XRecord.Append(StringAsString(this.vehicleAddModOpsCode02, LengthLookup[12], ' '));
                XRecord.Append(StringAsString(this.vehicleAddModOpsDesc02, LengthLookup[13], ' '));
                // With all widths honoured the result is 128 characters, the sum of LengthLookup.
                XRecord.Append(StringAsString(this.fixedChar2, LengthLookup[14], ' '));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }

            return XRecord.ToString();
        }

        /// <summary>
        /// Binds every field to the model in one pass, with Mapper.IsReading choosing the
        /// direction; the fixed values "X7" and "2" are always applied to recID and m_RecPos.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                this.DDX(this.recID, "X7");
                this.DDX(this.m_RecPos, "2");

                // double check in case ie. not adhering to mac2v402
                this.DDX_DateCode(ref Mapper);

                // Doors and engine codes exist only for full vehicles; trim exports leave these
                // slices untouched.
                if (Mapper.IsFullVehicle)
                {
                    this.DDX(this.vehicleDoorsCode, Mapper.Model.Attributes["DoorsCode"], Mapper.IsReading);
                    this.DDX(this.vehicleEngineCode, Mapper.Model.Attributes["EngineCode"], Mapper.IsReading);
                }

                // Paint codes must be bound before model options: when reading, DDX_ModelOptions
                // appends moved paint codes to the PaintCodes value set here, and when writing, it
                // takes PaintCodes beyond the first six characters that this step placed in the
                // three paint slices.
                this.DDX_PaintCodes(ref Mapper);

                this.DDX_ModelOptions(ref Mapper);

                // The two additional option code/description pairs and the fixed trailing "2" are
                // also limited to full vehicles.
                if (Mapper.IsFullVehicle)
                {
                    this.DDX(this.vehicleAddModOpsCode01, Mapper.Model.Attributes["VehicleAddModOpsCode01"], Mapper.IsReading);
                    this.DDX(this.vehicleAddModOpsDesc01, Mapper.Model.Attributes["VehicleAddModOpsDesc01"], Mapper.IsReading);
                    this.DDX(this.vehicleAddModOpsCode02, Mapper.Model.Attributes["VehicleAddModOpsCode02"], Mapper.IsReading);
                    this.DDX(this.vehicleAddModOpsDesc02, Mapper.Model.Attributes["VehicleAddModOpsDesc02"], Mapper.IsReading);
                    this.DDX(this.fixedChar2, "2");
                }
            }
            catch (System.Exception ex)
            {
                // Wraps any mapping failure in XRecordMapperException, keeping the original as
                // inner exception.
                throw new XRecordMapperException("Mapping Document in XRec_X7.cs", ex);
            }
        }

        /// <summary>
        /// Binds vehicleDateCode to the DateCode attribute for full vehicles; a trim export only
        /// blanks the slice when writing.
        /// </summary>
        private void DDX_DateCode(ref XRecordMapper Mapper)
        {
            string dateCode = "";
            if (Mapper.IsFullVehicle)
            {
                if (Mapper.IsReading)
                {
                    // A blank date code in the line is read as "D0", so DateCode is never filled
                    // from blanks.
                    if (vehicleDateCode.IsBlank)
                    {
                        dateCode = "D0";
                        DDX(ref dateCode, Mapper.Model.Attributes["DateCode"], Mapper.IsReading);
                    }
                    else
                        DDX(vehicleDateCode, Mapper.Model.Attributes["DateCode"], Mapper.IsReading);
                }
                else
                    DDX(vehicleDateCode, Mapper.Model.Attributes["DateCode"], Mapper.IsReading);
            }
            else
            {
                // Writing a trim export stores two spaces, the full width of the date code slice.
                if (!Mapper.IsReading)
                    vehicleDateCode.Value = "  ";
            }
        }

        /// <summary>
        /// Maps the three two-character paint slices to one PaintCodes string for full vehicles, or
        /// only the middle slice to Paint for trim exports.
        /// </summary>
        private void DDX_PaintCodes(ref XRecordMapper Mapper)
        {
            string paintCodes = "";
            if (Mapper.IsFullVehicle)
            {
                if(Mapper.IsReading)
                {
                    // Joins the three slices in order, e.g. "AB", "CD" and "EF" give "ABCDEF".
                    paintCodes =
                        vehiclePaintsCode1.Value + vehiclePaintsCode2.Value + vehiclePaintsCode3.Value;

                    DDX(ref paintCodes, Mapper.Model.Attributes["PaintCodes"], Mapper.IsReading);
                }
                else
                {
                    // Writing splits PaintCodes back into two-character pieces at offsets 0, 2 and
                    // 4, filling only the slices that the text reaches; "ABCDEF12" fills all three
                    // with "AB", "CD", "EF", and "12" is left for DDX_ModelOptions.
                    if (Mapper.Model.Attributes["PaintCodes"].Text.Length > 0)
                        DDX(vehiclePaintsCode1,
                            Mapper.Model.Attributes["PaintCodes"].Text.Substring(0, 2));

                    if (Mapper.Model.Attributes["PaintCodes"].Text.Length > 2)
                        DDX(vehiclePaintsCode2,
                            Mapper.Model.Attributes["PaintCodes"].Text.Substring(2, 2));

                    if (Mapper.Model.Attributes["PaintCodes"].Text.Length > 4)
                        DDX(vehiclePaintsCode3,
                            Mapper.Model.Attributes["PaintCodes"].Text.Substring(4, 2));
                }
            }
            else
            {
                // For trim exports the Paint attribute travels in vehiclePaintsCode2, while
                // vehiclePaintsCode3 is used by the MACE body code.
                this.DDX(vehiclePaintsCode2, Mapper.Model.Attributes["Paint"], Mapper.IsReading);
            }
        }

        /// <summary>
        /// Handles the 64-character option block: for full vehicles it separates paint codes from
        /// option codes, and for trim exports it decodes or encodes MACE codes.
        /// </summary>
        private void DDX_ModelOptions(ref XRecordMapper Mapper)
        {
            if (Mapper.IsFullVehicle) // we need to look up paint here because this may contain paint as well, move paint to paintCodes if it is actual paint
            {
                if (Mapper.IsReading)
                {
                    string paintCodes = "";

                    string modelOptions = "";

                    // If the paint lookup fails for any reason, manufPaintCodes stays null and
                    // every code in the block is treated as a model option.
                    string[] manufPaintCodes = null;
                    try
                    {
                        manufPaintCodes = this.GetPaintsForManufacturer(Mapper);
                    }
                    catch
                    {
                        manufPaintCodes = null;
                    }

                    // Walks the block two characters at a time; each pair is one code.
                    for (int i = 0; i < this.modelOptionCodes.Value.Length; i += 2)
                    {
                        string code = this.modelOptionCodes.Value.Substring(i, 2);
                        bool isPaint = false;

                        // A pair counts as paint only if it equals a PaintCode returned for the
                        // manufacturer; the first match ends the search.
                        if (manufPaintCodes != null)
                        {
                            foreach (string mC in manufPaintCodes)
                            {
                                if (code == mC)
                                {
                                    isPaint = true;
                                    break;
                                }
                            }
                        }

                        // Pairs keep their order within each output, e.g. block "X1P1X2" with P1 a
                        // known paint gives paintCodes "P1" and modelOptions "X1X2".
                        if (isPaint)
                            paintCodes += code;
                        else
                            modelOptions += code;
                    }

                    // Appends to PaintCodes rather than replacing it, so the codes already read
                    // from the three paint slices stay first.
                    Mapper.Model.Attributes["PaintCodes"].Value =
                        Mapper.Model.Attributes["PaintCodes"].Value + paintCodes;

                    this.DDX(ref modelOptions, Mapper.Model.Attributes["ModelOptions"], Mapper.IsReading);
                }
                else
                {
                    // Writing builds the block as four spaces, then ModelOptions, then the
                    // PaintCodes overflow that the three paint slices could not hold.
                    string paintCodes = "";
                    string modelOptions = "    ";
                    string returnString = "";

                    // A null ModelOptions value only leaves the four-space prefix.
                    if (Mapper.Model != null)
                        if (Mapper.Model.Attributes["ModelOptions"].Value != null)
                            modelOptions += Mapper.Model.Attributes["ModelOptions"].Value;

                    paintCodes = (string)Mapper.Model.Attributes["PaintCodes"].Value;
                    // Only PaintCodes longer than six characters have overflow; anything shorter,
                    // or null, adds nothing.
                    if (paintCodes != null && paintCodes.Length > 6)
                    {
                        // Caps the overflow at 255 characters: PaintCodes of length 10 gives
                        // Substring(6, 4), while length 300 is not below 261 and gives
                        // Substring(6, 255).
                        int MIN_OUTOFBOUNDS_LENGTH = 255;
                        if (paintCodes.Length < MIN_OUTOFBOUNDS_LENGTH + 6)
                            MIN_OUTOFBOUNDS_LENGTH = paintCodes.Length - 6;
                        paintCodes =
                            paintCodes.Substring(6, MIN_OUTOFBOUNDS_LENGTH);
                    }
                    else
                        paintCodes = "";

                    // E.g. ModelOptions "X1X2" and PaintCodes "ABCDEF12" produce "    X1X2" +
                    // "12".
                    returnString = modelOptions + paintCodes;

                    this.DDX(modelOptionCodes, returnString);
                }
            }
            else // Trim Export
            {
                // Trim exports carry MACE codes instead of free options.
                if (Mapper.IsReading)
                {
                    string modelOptions = modelOptionCodes.Value;
                    // The body code sits in the third paint slice, so it is put in front of the
                    // block and decoded with the other codes.
                    modelOptions = vehiclePaintsCode3.Value + modelOptions;

                    // Each pair is compared against all 35 table rows; codes that are not in the
                    // table are ignored, and a later code for the same attribute overwrites an
                    // earlier one.
                    for (int i = 0; i < modelOptions.Length; i += 2)
                    {
                        string MACECode = modelOptions.Substring(i, 2);

                        for (int j = 0; j < MAX_MACE_CODES; j++)
                        {
                            if (MACECode == MACECode_LookupArray[j].Code)
                            {
                                switch (MACECode_LookupArray[j].MACECodeType)
                                {
                                    // Body codes store the code itself, e.g. "TA" sets BodyCode to
                                    // "TA".
                                    case MACECodeRecord.MACECodeTypeEnum.Direct:
                                        Mapper.Model.Attributes[MACECode_LookupArray[j].eeField].Value = MACECode_LookupArray[j].Code;
                                        break;
                                    // Enumerated rows store their integer, e.g. "ZA" sets Fuel to
                                    // 4 and "UV" sets Weight to 3.
                                    case MACECodeRecord.MACECodeTypeEnum.Fuel:
                                    case MACECodeRecord.MACECodeTypeEnum.CVWeight:
                                    case MACECodeRecord.MACECodeTypeEnum.Cooling:
                                        Mapper.Model.Attributes[MACECode_LookupArray[j].eeField].Value = MACECode_LookupArray[j].eeValue;
                                        break;
                                    // Equipment rows store true, e.g. "TW" sets Turbo to true.
                                    case MACECodeRecord.MACECodeTypeEnum.Injection:
                                    case MACECodeRecord.MACECodeTypeEnum.Turbo:
                                    case MACECodeRecord.MACECodeTypeEnum.Cat:
                                    case MACECodeRecord.MACECodeTypeEnum.Fairings:
                                    case MACECodeRecord.MACECodeTypeEnum.Trailer:
                                    case MACECodeRecord.MACECodeTypeEnum.Paniers:
                                        Mapper.Model.Attributes[MACECode_LookupArray[j].eeField].Value = true;
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Writing reverses the table: each row whose attribute has a value adds its
                    // code to MACECodes, in table order.
                    string MACECodes = "";
                    for (int i = 0; i < MAX_MACE_CODES; i++)
                    {
                        // Null attributes are skipped, so an unset Fuel or Turbo produces no code.
                        if (Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value != null)
                        {
                            switch (MACECode_LookupArray[i].MACECodeType)
                            {
                                case MACECodeRecord.MACECodeTypeEnum.Direct:
                                    // only get directs that are for the bodystyle being worked upon
                                    if ((string)Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value == MACECode_LookupArray[i].Code)
                                    {
                                        // Every Direct row in the table maps to BodyCode, so a
                                        // matching body code goes to vehiclePaintsCode3, which is
                                        // where reading expects it.
                                        if (MACECode_LookupArray[i].eeField.ToUpper() == "BODYCODE")
                                            this.DDX(vehiclePaintsCode3, Mapper.Model.Attributes["BodyCode"], Mapper.IsReading); 
                                        else
                                            MACECodes += Mapper.Model.Attributes[MACECode_LookupArray[i].eeField];
                                    }
                                    break;
                                // The attribute is cast to int and matched against eeValue, so
                                // Fuel 2 emits "TU" and no other fuel row matches.
                                case MACECodeRecord.MACECodeTypeEnum.Fuel:
                                case MACECodeRecord.MACECodeTypeEnum.CVWeight:
                                case MACECodeRecord.MACECodeTypeEnum.Cooling:
                                    if ((int)Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value == MACECode_LookupArray[i].eeValue)
                                        MACECodes += MACECode_LookupArray[i].Code;
                                    break;
                                // The attribute is cast to bool; only true emits the code.
                                case MACECodeRecord.MACECodeTypeEnum.Injection:
                                case MACECodeRecord.MACECodeTypeEnum.Turbo:
                                case MACECodeRecord.MACECodeTypeEnum.Cat:
                                case MACECodeRecord.MACECodeTypeEnum.Fairings:
                                case MACECodeRecord.MACECodeTypeEnum.Trailer:
                                case MACECodeRecord.MACECodeTypeEnum.Paniers:
                                    // E.g. Fuel 2 and Turbo true give "TUTW"; the body code is not
                                    // part of this string.
                                    if ((bool)Mapper.Model.Attributes[MACECode_LookupArray[i].eeField].Value)
                                        MACECodes += MACECode_LookupArray[i].Code;
                                    break;
                            }
                        }
                    }

                    // The option block is written only when at least one code was collected;
                    // otherwise it keeps its current value.
                    if (MACECodes != "")
                        this.DDX(modelOptionCodes, MACECodes);
                }
            }
        }

        /// <summary>
        /// Returns the PaintCode of every Paints_Lkp row whose DATFILE equals the model's
        /// ManufDatCode; an empty result gives an empty array.
        /// </summary>
        private string[] GetPaintsForManufacturer(XRecordMapper mapper)
        {
            string DATFILE = mapper.Model.ManufDatCode;
            EntityList paintTypes = null;
            try
            {
                // The filter names the parameter with Mapper.QueryParameterChar followed by
                // "datfile", and its value is bound separately through the name and value arrays.
                paintTypes = mapper.LookupPersistence.Search(
                    "DATFILE=" + mapper.QueryParameterChar + "datfile",
                    null,
                    typeof(Paints_Lkp),
                    new string[] { "datfile" },
                    new object[] { DATFILE },
                    0);
            }
            catch (Exception ex)
            {
                // Search failures are rethrown with the DATFILE value that was used;
                // DDX_ModelOptions catches this and goes on without paint codes.
                throw new XRecordMapperException("Trying to lookup paint types where datfile is "
                    + DATFILE, ex);
            }

            ArrayList paints = new ArrayList();
            foreach (Paints_Lkp paint in paintTypes)
                paints.Add(paint.PaintCode);

            // The ArrayList is copied into a string array so callers can compare each entry with
            // ==.
            return (string[])paints.ToArray(typeof(string));
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
