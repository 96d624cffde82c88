/*
 * Translates values between web-service record fields and the core entity enums, in both
 * directions. The fields are single characters, short code strings or integers. Every mapper takes
 * a boolean that picks the direction: true reads web service into entity, false writes entity into
 * web service. Most mappers box both values and pass a static WSAEMap table to MapEnumGeneric,
 * which scans it in order and takes the first match. Two PerformLookup overloads dispatch on the
 * enum's type name for string and int record fields, using the XRecordMapper's IsReading flag as
 * the direction. A few mappings use hand-written switches or range tests instead of tables.
 */
using System;
using System.Text;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// This class will perform any lookups required for mapping to and from the webservice and core entities
    /// </summary>
    public class LookupMapWS
    {
        /// <summary>
        /// A Mapping between the entjity framework and the web service for some simple enums
        /// </summary>
        public class WSAEMap
        {
            /// <summary>
            /// The pair is fixed at construction and exposed read-only, and either side may be
            /// null. MapEnumGeneric treats an entry with a null web-service value as the fallback
            /// entity value for unmatched reads. Values are held as object, so matching relies on
            /// Equals of the boxed types: a boxed char 'A' never equals the string "A" or the int
            /// 65.
            /// </summary>
            private object m_AEValue;
            private object m_WSValue;

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="WSValue">web service value</param>
            /// <param name="AEValue">entity value</param>
            public WSAEMap(object WSValue, object AEValue)
            {
                this.m_WSValue = WSValue;
                this.m_AEValue = AEValue;
            }

            /// <summary>
            /// entity value
            /// </summary>
            public object AEValue
            {
                get { return m_AEValue; }
            }
            /// <summary>
            /// web service value
            /// </summary>
            public object WSValue
            {
                get { return m_WSValue; }
            }
        }

        /// <summary>
        /// Returned by GetVehicleCheckName for any check type that has no named constant below.
        /// </summary>
        private const string UNINITIALIZED = "Undefined";
        #region Std Name Constants (STD_*)
        /// <summary>
        /// Display names returned by GetVehicleCheckName, one for each standard vehicle check.
        /// </summary>
        private const string STDDAMAGECONDITION01 = "Damage Condition 01";
        private const string STDDAMAGECONDITION02 = "Damage Condition 02";
        private const string STDDAMAGESEVERITY = "Damage Severity";
        private const string STDTYRES = "Tyres";
        private const string STDCONDITIONREMARKS = "Condition Remarks";
        private const string STDCONDITIONPREACCID = "Pre-Accident Condition";
        private const string STDCONDITIONSTEERING = "Steering Condition";
        private const string STDCONDITIONBRAKES = "Brake Condition";
        private const string STDOVERALLTYRECONDIT = "Overall Tyre Condition";
        #endregion

        /// <summary>
        /// Handles record fields carried as strings. When reading, the char-based mappers see only
        /// the first character of the field, so "Manual" reads the same as "M". When writing, the
        /// whole field is replaced by a one-character string. ContactTypeEnum and RepairMethodEnum
        /// pass the full string instead. The switch compares only the enum's simple type name, and
        /// any unlisted name throws XRecordMapperException.
        /// </summary>
        internal static void PerformLookup(XRecordMapper mapper, XRecordString wsEnum, Garvidor.Common.BaseEntities.EntityAttribute eeEnum, System.Type aeEnumType)
        {
            // ' ' is the value used for an empty field when reading and the starting value when
            // writing. The char maps that list ' ' treat it as their uninitialised code, so an
            // empty gearbox field reads as VehicleGearBoxEnum.Uninitialised. Only read mode takes
            // a character from the record here.
            Char ChVal = ' ';
            if ((mapper.IsReading)&&(wsEnum.Value.Length>0))
                ChVal = wsEnum.Value[0];

            // Each case follows the same steps. It seeds a local with the enum's default and, when
            // writing with a non-null attribute, overwrites it from the entity. It then calls the
            // mapper by ref and copies the result to the entity when reading or to the record when
            // writing. A null attribute on write therefore writes the default's code.
            switch (aeEnumType.Name)
            {
                // Example of a write: with Automatic the local becomes Automatic, VehicleGearBox
                // sets ChVal to 'A', and the record value becomes "A". Reading "A" goes the other
                // way. Any first character not in VehicleGearBoxMap throws, because that map has
                // no null fallback.
                case "VehicleGearBoxEnum":
                    Garvidor.Enterprise.Entities.VehicleGearBoxEnum pVehicleGearBoxEnum
                        = Entities.VehicleGearBoxEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        &&(eeEnum.Value!=null))
                        pVehicleGearBoxEnum = (Entities.VehicleGearBoxEnum)eeEnum.Value;
                    VehicleGearBox(ref pVehicleGearBoxEnum, ref ChVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pVehicleGearBoxEnum;
                    else
                        wsEnum.Value = ChVal.ToString();
                    break;
                // Reading accepts both digit and letter codes, so '1' and 'T' both give Telephone.
                // Writing emits the first listed code for each value: Telephone becomes '1',
                // NoType '2' and Uninitialised '0'.
                case "RepairerApprovalTypeEnum":
                    Garvidor.Enterprise.Entities.RepairerApprovalTypeEnum pRepairerApprovalValue
                        = Entities.RepairerApprovalTypeEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pRepairerApprovalValue = (Entities.RepairerApprovalTypeEnum)eeEnum.Value;
                    RepairerApprovalType(ref pRepairerApprovalValue, ref ChVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pRepairerApprovalValue;
                    else
                        wsEnum.Value = ChVal.ToString();
                    break;
                // The default here is TBA rather than Uninitialised, so a null attribute on write
                // emits ' ', the code AVNewForOld produces for TBA. Reading any character other
                // than Y, N or T also yields TBA.
                case "NewForOldEnum":
                    Garvidor.Enterprise.Entities.NewForOldEnum pNewForOldVal
                        = Entities.NewForOldEnum.TBA;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pNewForOldVal = (Entities.NewForOldEnum)eeEnum.Value;
                    AVNewForOld(ref pNewForOldVal, ref ChVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pNewForOldVal;
                    else
                        wsEnum.Value = ChVal.ToString();
                    break;
                // Reading 'Y' or 'N' sets Obtained or No; anything else, including the ' ' of an
                // empty field, becomes Uninitialised. On write, an enum value outside the three
                // listed members throws.
                case "BidsObtainedEnum":
                    Garvidor.Enterprise.Entities.BidsObtainedEnum pBidsObtainedVal
                        = Entities.BidsObtainedEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pBidsObtainedVal = (Entities.BidsObtainedEnum)eeEnum.Value;
                    AVBidsObtained(ref pBidsObtainedVal, ref ChVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pBidsObtainedVal;
                    else
                        wsEnum.Value = ChVal.ToString();
                    break;
                // DriverLicenceTypeMap falls back to Provisional, so on read an unrecognised first
                // character such as 'X' becomes Provisional, while ' ' reads as Uninitialised.
                case "DriverLicenceEnum":
                    Garvidor.Enterprise.Entities.DriverLicenceEnum pDriverLicenceEnum
                        = Entities.DriverLicenceEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pDriverLicenceEnum = (Entities.DriverLicenceEnum)eeEnum.Value;
                    DriverLicenceType(ref pDriverLicenceEnum, ref ChVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pDriverLicenceEnum;
                    else
                        wsEnum.Value = ChVal.ToString();
                    break;
                // The full record string is copied before the branches, so read mode maps codes
                // like "AD27" intact. With a ContactTypeEnum local, overload resolution picks the
                // table-driven ContactType, not the int one. On read, an unlisted code throws
                // because ContactTypeMap has no null fallback. On write, an enum value with no
                // code leaves the original string in place.
                case "ContactTypeEnum":
                    string aWSVal = wsEnum.Value;
                    Garvidor.Enterprise.Entities.ContactTypeEnum pContactTypeEnum
                        = Entities.ContactTypeEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pContactTypeEnum = (Entities.ContactTypeEnum)eeEnum.Value;
                    ContactType(ref pContactTypeEnum, ref aWSVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pContactTypeEnum;
                    else
                        wsEnum.Value = aWSVal;
                    break;
                // Reading maps the letters A, B, C, D, W, X, Z and ' '. Any other first character
                // falls to the map's null entry and becomes Uninitialised rather than throwing.
                case "SalvageCategoryEnum":
                    Garvidor.Enterprise.Entities.SalvageCategoryEnum pSalvageCategoryEnum
                        = Entities.SalvageCategoryEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pSalvageCategoryEnum = (Entities.SalvageCategoryEnum)eeEnum.Value;
                    AVSalvageCategory(ref pSalvageCategoryEnum, ref ChVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pSalvageCategoryEnum;
                    else
                        wsEnum.Value = ChVal.ToString();
                    break;
                // On read, RepairMethod resets the enum to Uninitialised, so an unknown code
                // yields Uninitialised. On write, an enum value without a code leaves aWSStringVal
                // holding the current record value, which is then written back unchanged.
                // Comparison is exact, so "e" does not match "E".
                case "RepairMethodEnum":
                    Garvidor.Enterprise.Entities.RepairMethodEnum pRepairMethodEnum
                        = Entities.RepairMethodEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pRepairMethodEnum = (Entities.RepairMethodEnum)eeEnum.Value;
                    string aWSStringVal = wsEnum.Value;
                    RepairMethod(ref pRepairMethodEnum, ref aWSStringVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pRepairMethodEnum;
                    else
                        wsEnum.Value = aWSStringVal;
                    break;
                default:
                    throw new XRecordMapperException("Unmapped Enum type " + aeEnumType.Name + " (LookupMapWS)");
            }
        }
        /// <summary>
        /// Same pattern for integer record fields. The record value is read once into nVal, which
        /// serves as the input on read and as the starting value on write. A write that finds no
        /// code therefore leaves the record value as it was.
        /// </summary>
        internal static void PerformLookup(XRecordMapper mapper, XRecordInt wsEnum, Garvidor.Common.BaseEntities.EntityAttribute eeEnum, System.Type aeEnumType)
        {
            int nVal = wsEnum.Value;
            switch (aeEnumType.Name)
            {
                // DamageSeverityMap lists 0 to 3, with 0 as Uninitialised, and has no null
                // fallback, so reading 4 throws. Writing Heavy gives 3.
                case "DamageSeverityEnum":
                    Garvidor.Enterprise.Entities.DamageSeverityEnum pDamageSeverityEnum
                        = Entities.DamageSeverityEnum.Uninitialised ;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pDamageSeverityEnum = (Entities.DamageSeverityEnum)eeEnum.Value;
                    DamageSeverity(ref pDamageSeverityEnum, ref nVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pDamageSeverityEnum;
                    else
                        wsEnum.Value = nVal;
                    break;
                // On read, CalculationType ignores values other than 0, 1 and 2, which leaves the
                // default Uninitialised. On write it leaves nVal untouched for Uninitialised, so
                // the existing record integer stays.
                case "CalculationTypeEnum":
                    Garvidor.Enterprise.Entities.CalculationTypeEnum pCalculationTypeEnum
                        = Entities.CalculationTypeEnum.Uninitialised;
                    if ((!mapper.IsReading)
                        && (eeEnum.Value != null))
                        pCalculationTypeEnum = (Entities.CalculationTypeEnum)eeEnum.Value;
                    CalculationType(ref pCalculationTypeEnum, ref nVal, mapper.IsReading);
                    if (mapper.IsReading)
                        eeEnum.Value = pCalculationTypeEnum;
                    else
                        wsEnum.Value = nVal;
                    
                    break;
                default:
                    throw new XRecordMapperException("Unmapped Enum type " + aeEnumType.Name + " (LookupMapWS)");
            }

        }

        /// <summary>
        /// Calculation Type Mapping
        /// </summary>
        /// <param name="eeNum">RepairOperation.CalculationType</param>
        /// <param name="aWSVal">amend.method</param>
        /// <param name="aDirection">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void CalculationType(ref Entities.CalculationTypeEnum eeNum,
                                   ref int aWSVal, bool aDirection)
        {
            // When reading, 0 and 1 both give Normal and 2 gives Refinish; any other number leaves
            // eeNum as passed in. Writing Normal yields 1, so a record read as 0 comes back as 1
            // after a round trip.
            if (aDirection)
            {
                switch (aWSVal)
                {
                    case (0):
                        eeNum = Entities.CalculationTypeEnum.Normal;
                        break;
                    case (1):
                        eeNum = Entities.CalculationTypeEnum.Normal;
                        break;
                    case (2):
                        eeNum = Entities.CalculationTypeEnum.Refinish;
                        break;
                }
            }
            else
            {
                // AE to WS.
                switch (eeNum)
                {
                    case (Entities.CalculationTypeEnum.Normal):
                        aWSVal = 1;
                        break;
                    case (Entities.CalculationTypeEnum.Refinish):
                        aWSVal = 2;
                        break;
                    // Enum values without a code, such as Uninitialised, leave aWSVal as passed
                    // in.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Contact Type Mapping
        /// </summary>
        /// <param name="eeNum">Contact.ContactType</param>
        /// <param name="aWSVal">contact.contacttype</param>
        /// <param name="aDirection">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void ContactType(ref int eeNum,
                                   ref string aWSVal, bool aDirection)
        {
            // This overload works on a plain int and does not use ContactTypeMap. Reading parses
            // the third and fourth characters, so "AD27" gives 27 and then 7. The string must have
            // at least four characters with digits in those positions, or Substring or
            // Convert.ToInt32 throws. The first two characters are not checked, so "XX27" also
            // gives 7. Numbers outside 21 to 41 leave eeNum unchanged.
            if (aDirection)
            {
                // WS to AE
                switch (Convert.ToInt32(aWSVal.Substring(2, 2)))
                {
                    case 21: eeNum = 1; break;//Insurer
                    case 22: eeNum = 2; break; //Insured
                    case 23: eeNum = 3; break; // Owner
                    case 24: eeNum = 4; break; // Repairer
                    case 25: eeNum = 5; break; // Engineer
                    case 26: eeNum = 6; break; // Salvage Location
                    case 27: eeNum = 7; break; // Salvage Agent 
                    case 28: eeNum = 8; break; // Broker/Agent
                    case 29: eeNum = 9; break; // Claimant
                    case 30: eeNum = 10; break;// Assessor
                    case 31: eeNum = 11; break;// Third Party
                    case 32: eeNum = 12; break;// User/Driver
                    case 33: eeNum = 13; break;// Accident Manager
                    case 34: eeNum = 14; break;// Fleet manager
                    case 35: eeNum = 15; break;// Buyer
                    case 36: eeNum = 16; break;// Vehicle Operator
                    case 37: eeNum = 17; break;// Fee Payer
                    case 38: eeNum = 18; break;// Office
                    case 39: eeNum = 19; break;// Home
                    case 40: eeNum = 20; break;// Vehicle Location
                    case 41: eeNum = 21; break;// Invoice To
                }
            }
            else
            {
                // AE to WS.
                switch (eeNum)
                {
                    // Writing is the inverse: each n from 1 to 21 gives "AD" followed by n + 20,
                    // so 1 gives "AD21" and 21 gives "AD41". Other values leave aWSVal as passed
                    // in.
                    case 1: aWSVal = "AD21"; break;   //Insurer
                    case 2: aWSVal = "AD22"; break;   //Insured
                    case 3: aWSVal = "AD23"; break; // Owner
                    case 4: aWSVal = "AD24"; break; // Repairer
                    case 5: aWSVal = "AD25"; break; // Engineer
                    case 6: aWSVal = "AD26"; break;  // Salvage Location
                    case 7: aWSVal = "AD27"; break; // Salvage Agent 
                    case 8: aWSVal = "AD28"; break;//    - Broker/Agent
                    case 9: aWSVal = "AD29"; break; // Claimant
                    case 10: aWSVal = "AD30"; break; // Assessor
                    case 11: aWSVal = "AD31"; break; // Third Party
                    case 12: aWSVal = "AD32"; break; // User/Driver
                    case 13: aWSVal = "AD33"; break; // Accident Manager
                    case 14: aWSVal = "AD34"; break; // Fleet manager
                    case 15: aWSVal = "AD35"; break; // Buyer
                    case 16: aWSVal = "AD36"; break; // Vehicle Operator
                    case 17: aWSVal = "AD37"; break; // Fee Payer
                    case 18: aWSVal = "AD38"; break; // Office
                    case 19: aWSVal = "AD39"; break; // Home
                    case 20: aWSVal = "AD40"; break; // Vehicle Location
                    case 21: aWSVal = "AD41"; break; //-  Invoice To
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Repair Method Mapping
        /// </summary>
        /// <param name="eeNum">Estimate Repair.RepairMethod</param>
        /// <param name="aWSVal">estimate.repairmethod</param>
        /// <param name="aDirection">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void RepairMethod(ref Entities.RepairMethodEnum eeNum,
                                   ref string aWSVal, bool aDirection)
        {
            // Each test compares the whole string case-sensitively, so "LE1" reaches its own
            // branch rather than the one for "LE". The chain checks the strings in turn and stops
            // at the first equal one.
            if (aDirection)
            {
                // WS to AE
                eeNum = Entities.RepairMethodEnum.Uninitialised;

                // Example: "LI1" fails every test until RepairPaint_LI1. "XY" matches none and
                // keeps the Uninitialised set just above, and a null aWSVal also matches nothing
                // and yields Uninitialised.
                if (aWSVal == "E") eeNum = Entities.RepairMethodEnum.Renew_E;
                else if (aWSVal == "ET") eeNum = Entities.RepairMethodEnum.Renew_ET;
                else if (aWSVal == "I") eeNum = Entities.RepairMethodEnum.Repair_I;
                else if (aWSVal == "IT") eeNum = Entities.RepairMethodEnum.Repair_IT;
                else if (aWSVal == "IE") eeNum = Entities.RepairMethodEnum.Repair_IE;
                else if (aWSVal == "N") eeNum = Entities.RepairMethodEnum.Repair_N;
                else if (aWSVal == "NE") eeNum = Entities.RepairMethodEnum.Repair_NE;
                else if (aWSVal == "P") eeNum = Entities.RepairMethodEnum.Check_P;
                else if (aWSVal == "PE") eeNum = Entities.RepairMethodEnum.Check_PE;
                else if (aWSVal == "L") eeNum = Entities.RepairMethodEnum.SurfacePaint_L;
                else if (aWSVal == "LI") eeNum = Entities.RepairMethodEnum.RepairPaint_LI;
                else if (aWSVal == "LI1") eeNum = Entities.RepairMethodEnum.RepairPaint_LI1;
                else if (aWSVal == "LE") eeNum = Entities.RepairMethodEnum.NewPartPaint_LE;
                else if (aWSVal == "U") eeNum = Entities.RepairMethodEnum.CorrosionProtection_U;
                else if (aWSVal == "UE") eeNum = Entities.RepairMethodEnum.CorrosionProtection_UE;
                else if (aWSVal == "H") eeNum = Entities.RepairMethodEnum.CorrosionProtection_H;
                else if (aWSVal == "HE") eeNum = Entities.RepairMethodEnum.CorrosionProtection_HE;
                else if (aWSVal == "R") eeNum = Entities.RepairMethodEnum.PossibleDamage_R;
                else if (aWSVal == "S") eeNum = Entities.RepairMethodEnum.Specialist_S;
                else if (aWSVal == "V") eeNum = Entities.RepairMethodEnum.Alignment_V;
                else if (aWSVal == "LE1") eeNum = Entities.RepairMethodEnum.NewPartPaint_LE1;
                else if (aWSVal == "LE2") eeNum = Entities.RepairMethodEnum.NewPartPaint_LE2;
                else if (aWSVal == "LE3") eeNum = Entities.RepairMethodEnum.NewPartPaint_LE3;
                else if (aWSVal == "LE4") eeNum = Entities.RepairMethodEnum.NewPartPaint_LE4;
                else if (aWSVal == "TE") eeNum = Entities.RepairMethodEnum.RenewPartialPart_TE;
                else if (aWSVal == "D") eeNum = Entities.RepairMethodEnum.Dent_D;
                else if (aWSVal == "LS") eeNum = Entities.RepairMethodEnum.SpotRepair_LS;
                else if (aWSVal == "EG") eeNum = Entities.RepairMethodEnum.Renew_EG;
                else if (aWSVal == "LEE") eeNum = Entities.RepairMethodEnum.Paint_LEE;
                else if (aWSVal == "SE") eeNum = Entities.RepairMethodEnum.Specialist_SE;
                else if (aWSVal == "LV") eeNum = Entities.RepairMethodEnum.Notation_LV;
                else if (aWSVal == "EV") eeNum = Entities.RepairMethodEnum.Notation_EV;
                else if (aWSVal == "EVI") eeNum = Entities.RepairMethodEnum.Notation_EVI;
                else if (aWSVal == "EO") eeNum = Entities.RepairMethodEnum.Renew_EO;
                else if (aWSVal == "IO") eeNum = Entities.RepairMethodEnum.Repair_IO;
                else if (aWSVal == "NO") eeNum = Entities.RepairMethodEnum.Repair_NO;
                else if (aWSVal == "PO") eeNum = Entities.RepairMethodEnum.Check_PO;
                else if (aWSVal == "LEO") eeNum = Entities.RepairMethodEnum.Paint_LEO;
                else if (aWSVal == "LIO") eeNum = Entities.RepairMethodEnum.Paint_LIO;
                else if (aWSVal == "LO") eeNum = Entities.RepairMethodEnum.Paint_LO;
                else if (aWSVal == "DM") eeNum = Entities.RepairMethodEnum.NumberDents_DM;
                else if (aWSVal == "HM") eeNum = Entities.RepairMethodEnum.Watermark_HM;
                else if (aWSVal == "LC") eeNum = Entities.RepairMethodEnum.Paint_LC;
                else if (aWSVal == "I1") eeNum = Entities.RepairMethodEnum.Repair_I1;
                else if (aWSVal == "I2") eeNum = Entities.RepairMethodEnum.Repair_I2;
                else if (aWSVal == "I3") eeNum = Entities.RepairMethodEnum.Repair_I3;
                else if (aWSVal == "NL") eeNum = Entities.RepairMethodEnum.Paint_NL;
                else if (aWSVal == "M") eeNum = Entities.RepairMethodEnum.Maintenance_M;
            }
            else
            {
                // AE to WS.
                switch (eeNum)
                {
                    // Writing mirrors the read chain one-to-one, so each listed code round-trips.
                    // Uninitialised and any unlisted enum value hit the default and leave aWSVal
                    // as passed in.
                    case (Entities.RepairMethodEnum.Renew_E): aWSVal = "E"; break;
                    case (Entities.RepairMethodEnum.Renew_ET): aWSVal = "ET"; break;
                    case (Entities.RepairMethodEnum.Repair_I): aWSVal = "I"; break;
                    case (Entities.RepairMethodEnum.Repair_IT): aWSVal = "IT"; break;
                    case (Entities.RepairMethodEnum.Repair_IE): aWSVal = "IE"; break;
                    case (Entities.RepairMethodEnum.Repair_N): aWSVal = "N"; break;
                    case (Entities.RepairMethodEnum.Repair_NE): aWSVal = "NE"; break;
                    case (Entities.RepairMethodEnum.Check_P): aWSVal = "P"; break;
                    case (Entities.RepairMethodEnum.Check_PE): aWSVal = "PE"; break;
                    case (Entities.RepairMethodEnum.SurfacePaint_L): aWSVal = "L"; break;
                    case (Entities.RepairMethodEnum.RepairPaint_LI): aWSVal = "LI"; break;
                    case (Entities.RepairMethodEnum.RepairPaint_LI1): aWSVal = "LI1"; break;
                    case (Entities.RepairMethodEnum.NewPartPaint_LE): aWSVal = "LE"; break;
                    case (Entities.RepairMethodEnum.CorrosionProtection_U): aWSVal = "U"; break;
                    case (Entities.RepairMethodEnum.CorrosionProtection_UE): aWSVal = "UE"; break;
                    case (Entities.RepairMethodEnum.CorrosionProtection_H): aWSVal = "H"; break;
                    case (Entities.RepairMethodEnum.CorrosionProtection_HE): aWSVal = "HE"; break;
                    case (Entities.RepairMethodEnum.PossibleDamage_R): aWSVal = "R"; break;
                    case (Entities.RepairMethodEnum.Specialist_S): aWSVal = "S"; break;
                    case (Entities.RepairMethodEnum.Alignment_V): aWSVal = "V"; break;
                    case (Entities.RepairMethodEnum.NewPartPaint_LE1): aWSVal = "LE1"; break;
                    case (Entities.RepairMethodEnum.NewPartPaint_LE2): aWSVal = "LE2"; break;
                    case (Entities.RepairMethodEnum.NewPartPaint_LE3): aWSVal = "LE3"; break;
                    case (Entities.RepairMethodEnum.RenewPartialPart_TE): aWSVal = "TE"; break;
                    case (Entities.RepairMethodEnum.NewPartPaint_LE4): aWSVal = "LE4"; break;
                    case (Entities.RepairMethodEnum.Dent_D): aWSVal = "D"; break;
                    case (Entities.RepairMethodEnum.SpotRepair_LS): aWSVal = "LS"; break;
                    case (Entities.RepairMethodEnum.Renew_EG): aWSVal = "EG"; break;
                    case (Entities.RepairMethodEnum.Paint_LEE): aWSVal = "LEE"; break;
                    case (Entities.RepairMethodEnum.Specialist_SE): aWSVal = "SE"; break;
                    case (Entities.RepairMethodEnum.Notation_LV): aWSVal = "LV"; break;
                    case (Entities.RepairMethodEnum.Notation_EV): aWSVal = "EV"; break;
                    case (Entities.RepairMethodEnum.Notation_EVI): aWSVal = "EVI"; break;
                    case (Entities.RepairMethodEnum.Renew_EO): aWSVal = "EO"; break;
                    case (Entities.RepairMethodEnum.Repair_IO): aWSVal = "IO"; break;
                    case (Entities.RepairMethodEnum.Repair_NO): aWSVal = "NO"; break;
                    case (Entities.RepairMethodEnum.Check_PO): aWSVal = "PO"; break;
                    case (Entities.RepairMethodEnum.Paint_LEO): aWSVal = "LEO"; break;
                    case (Entities.RepairMethodEnum.Paint_LIO): aWSVal = "LIO"; break;
                    case (Entities.RepairMethodEnum.Paint_LO): aWSVal = "LO"; break;
                    case (Entities.RepairMethodEnum.NumberDents_DM): aWSVal = "DM"; break;
                    case (Entities.RepairMethodEnum.Watermark_HM): aWSVal = "HM"; break;
                    case (Entities.RepairMethodEnum.Paint_LC): aWSVal = "LC"; break;
                    case (Entities.RepairMethodEnum.Repair_I1): aWSVal = "I1"; break;
                    case (Entities.RepairMethodEnum.Repair_I2): aWSVal = "I2"; break;
                    case (Entities.RepairMethodEnum.Repair_I3): aWSVal = "I3"; break;
                    case (Entities.RepairMethodEnum.Paint_NL): aWSVal = "NL"; break;
                    case (Entities.RepairMethodEnum.Maintenance_M):aWSVal="M"; break;    
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Simple mapping for values set in the database
        /// </summary>
        /// <param name="aeeNum">mapping enum value</param>
        /// <param name="aWSVal">entity integer value</param>
        /// <param name="direction">mapping direction</param>
        /// <returns>success</returns>
        public static int AssessmentState(ref int aeeNum,
                                          ref int aWSVal, bool direction)
        {
            // iRet is never changed, so the method returns 0 whenever it does not throw; failures
            // surface only as XRecordMapperException.
            int iRet = 0;
            if (direction)
            {
                // WS to AE
                if ((aWSVal>=200)&&(aWSVal<=230))
                    aeeNum = (int)Garvidor.Enterprise.Entities.AssessmentStateEnum.Normal;
                else if (aWSVal==231) 
                    aeeNum = (int)Garvidor.Enterprise.Entities.AssessmentStateEnum.Salvage;
                else if ((aWSVal>=232)&&(aWSVal<=299))
                    aeeNum = (int)Garvidor.Enterprise.Entities.AssessmentStateEnum.Normal;
                else if (aWSVal==300)
                    aeeNum = (int)Garvidor.Enterprise.Entities.AssessmentStateEnum.Closed;
                else if ((aWSVal>=400)&&(aWSVal<=600))
                    aeeNum = (int)Garvidor.Enterprise.Entities.AssessmentStateEnum.Salvage;
                else
                    throw new XRecordMapperException("Assessment Status Value Out of Range (WS to Aee) " + aWSVal.ToString());
            }
            else
            {
                // Writing first converts the int to the enum with Enum.ToObject, which also
                // accepts integers that are not named members. Such values, like any member not
                // listed, fall to the default and throw. Each state writes one fixed code, so 231
                // read as Salvage is written back as 400.
                switch ((Entities.AssessmentStateEnum)System.Enum.ToObject(typeof(Entities.AssessmentStateEnum), aeeNum))
                {
                    case (Entities.AssessmentStateEnum.Authorised):
                        aWSVal = 100;
                        break;
                    case (Entities.AssessmentStateEnum.Normal):
                        aWSVal = 200;
                        break;
                    case (Entities.AssessmentStateEnum.Closed):
                        aWSVal = 300;
                        break;
                    case (Entities.AssessmentStateEnum.Salvage):
                        aWSVal = 400;
                        break;
                    default:
                        throw new XRecordMapperException("Assessment Status Value Out of Range (AEE to WS).");
                }
            }
            return iRet;
        }

        public static int MailHeaderState(ref int aeeNum,
                                 ref int aWSVal, bool direction)
        {
            // As in AssessmentState, iRet stays 0 and errors are reported only by throwing.
            int iRet = 0;
            if (direction)
            {
                // WS to AE
                if (aWSVal == 100)
                    aeeNum = (int)Garvidor.Enterprise.Entities.MailStatusEnum.Initialized;
                else if ((aWSVal >= 200) && (aWSVal <= 299))
                    aeeNum = (int)Garvidor.Enterprise.Entities.MailStatusEnum.Attached;
                else if (aWSVal == 300)
                    aeeNum = (int)Garvidor.Enterprise.Entities.MailStatusEnum.Transmitted;
                else if (aWSVal == 400)
                    aeeNum = (int)Garvidor.Enterprise.Entities.MailStatusEnum.Received;
                else if ((aWSVal >= 500) && (aWSVal <= 600))
                    aeeNum = (int)Garvidor.Enterprise.Entities.MailStatusEnum.Processed;
                else
                    throw new XRecordMapperException("MailStatusEnum Value Out of Range (WS to Aee) " + aWSVal.ToString());
            }
            else
            {
                // Writing converts aeeNum with Enum.ToObject and emits the base code of each
                // status. Integers outside the five statuses reach the default and throw.
                switch ((Entities.MailStatusEnum)System.Enum.ToObject(typeof(Entities.MailStatusEnum), aeeNum))
                {
                    case (Entities.MailStatusEnum.Initialized):
                        aWSVal = 100;
                        break;
                    case (Entities.MailStatusEnum.Attached):
                        aWSVal = 200;
                        break;
                    case (Entities.MailStatusEnum.Transmitted):
                        aWSVal = 300;
                        break;
                    case (Entities.MailStatusEnum.Received):
                        aWSVal = 400;
                        break;
                    case (Entities.MailStatusEnum.Processed):
                        aWSVal = 500;
                        break;
                    default:
                        throw new XRecordMapperException("Assessment Status Value Out of Range (AEE to WS).");
                }
            }
            return iRet;
        }

        /// <summary>
        /// AV Bids Obtained Mapping
        /// </summary>
        /// <param name="eeNum">AOparameters.BidsObtained</param>
        /// <param name="aWSVal">AVBidsObtained</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static int AVBidsObtained(ref Entities.BidsObtainedEnum aeeNum,
                                         ref Char aWSVal, bool direction)
        {
            // Returns 0 on every completed call. Any character other than 'Y' or 'N' reads as
            // Uninitialised, so this method never throws on read.
            int iRet = 0;
            if (direction)
            {
                // WS to AE
                switch (aWSVal)
                {
                    case 'Y':
                        aeeNum = Entities.BidsObtainedEnum.Obtained;
                        break;
                    case 'N':
                        aeeNum = Entities.BidsObtainedEnum.No;
                        break;
                    default:
                        aeeNum = Entities.BidsObtainedEnum.Uninitialised;
                        break;
                }
            }
            else
            {
                // The cast to Int32 and back through Enum.ToObject yields the same enum value.
                // Uninitialised writes ' ', and a value outside the three named members throws.
                switch ((Entities.BidsObtainedEnum)System.Enum.ToObject(typeof(Entities.BidsObtainedEnum), (Int32)aeeNum))
                {
                    case (Entities.BidsObtainedEnum.Obtained):
                        aWSVal = 'Y';
                        break;
                    case (Entities.BidsObtainedEnum.No):
                        aWSVal = 'N';
                        break;
                    case (Entities.BidsObtainedEnum.Uninitialised):
                        aWSVal = ' ';
                        break;
                    default:
                        throw new XRecordMapperException("AV Bids Obtained Value Out of Range (AEE to WS).");
                }
            }
            return iRet;
        }
        /// <summary>
        /// New for Old Prepayment Mapping
        /// </summary>
        /// <param name="eeNum">AOparameters.NewForOld</param>
        /// <param name="aWSVal">MOTORXENO</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static int AVNewForOld(ref Entities.NewForOldEnum aeeNum,
                                      ref Char aWSVal, bool direction)
        {
            // Same shape as AVBidsObtained with a third code: 'T' reads as LabourOnly. TBA is the
            // read fallback and is written as ' ', so a blank field round-trips as blank.
            int iRet = 0;
            if (direction)
            {
                // WS to AE
                switch (aWSVal)
                {
                    case 'Y':
                        aeeNum = Entities.NewForOldEnum.Yes;
                        break;
                    case 'N':
                        aeeNum = Entities.NewForOldEnum.No;
                        break;
                    case 'T':
                        aeeNum = Entities.NewForOldEnum.LabourOnly;
                        break;
                    default:
                        aeeNum = Entities.NewForOldEnum.TBA;
                        break;
                }
            }
            else
            {
                // Yes, No, LabourOnly and TBA write 'Y', 'N', 'T' and ' '; any other underlying
                // integer throws XRecordMapperException.
                switch ((Entities.NewForOldEnum)System.Enum.ToObject(typeof(Entities.NewForOldEnum), (Int32)aeeNum))
                {
                    case (Entities.NewForOldEnum.Yes):
                        aWSVal = 'Y';
                        break;
                    case (Entities.NewForOldEnum.No):
                        aWSVal = 'N';
                        break;
                    case (Entities.NewForOldEnum.LabourOnly):
                        aWSVal = 'T';
                        break;
                    case (Entities.NewForOldEnum.TBA):
                        aWSVal = ' ';
                        break;
                    default:
                        throw new XRecordMapperException("AV Bids Obtained Value Out of Range (AEE to WS).");
                }
            }
            return iRet;
        }

        /// <summary>
        /// On read, the ' ' entry lets a blank field match directly, and the final null entry gives
        /// Uninitialised for any other character. On write, Uninitialised finds the ' ' entry
        /// first, so it is written as ' ' and the char cast in AVSalvageCategory receives a
        /// character.
        /// </summary>
        private static WSAEMap[] AVSalvageCategoryMap = { 
                new WSAEMap('A', Entities.SalvageCategoryEnum.Transposed), new WSAEMap('B', Entities.SalvageCategoryEnum.Cat1),
                new WSAEMap('C', Entities.SalvageCategoryEnum.Cat2), new WSAEMap('D', Entities.SalvageCategoryEnum.Cat3),
                new WSAEMap('W',Entities.SalvageCategoryEnum.Write_Off),new WSAEMap('X', Entities.SalvageCategoryEnum.Write_OffCatA),
                new WSAEMap('Z', Entities.SalvageCategoryEnum.Write_OffCatB),new WSAEMap(' ', Entities.SalvageCategoryEnum.Uninitialised),
                new WSAEMap(null, Entities.SalvageCategoryEnum.Uninitialised)};

        /// <summary>
        /// Core of the table-driven mappers. Entries are scanned in array order and the first match
        /// wins, so duplicate codes or duplicate enum values are resolved by position. Matching
        /// uses Equals on the boxed values, so a map of chars must be queried with a boxed char,
        /// not a string or an int. The return value reports whether an entry matched, and the
        /// wrappers in this class ignore it.
        /// </summary>
        private static bool MapEnumGeneric(WSAEMap[] map, ref Object aeVal, ref Object wsVal, bool direction)
        {
            bool Found = false;
            // During a read scan this keeps the entity value of a null-coded entry. If several
            // exist, the last one visited before a match or the end of the array wins.
            Object dENull = null;
            foreach (WSAEMap mapping in map)
            {
                if (direction)
                {
                    // Null-coded entries are never compared on read, so WSValue.Equals is never
                    // called on a null reference; they only supply the fallback.
                    if (mapping.WSValue == null)
                        dENull = mapping.AEValue;
                    else if (mapping.WSValue.Equals(wsVal))
                    {
                        aeVal = mapping.AEValue;
                        Found = true;
                        break;
                    }
                }
                else
                {
                    // Writing compares entity values only, so a null-coded entry can match here
                    // and set wsVal to null. For string codes that simply becomes a null string,
                    // and several char and int wrappers test for it before unboxing. When no entry
                    // matches, wsVal keeps the boxed input and no exception is raised.
                    if (mapping.AEValue.Equals(aeVal))
                    {
                        wsVal = mapping.WSValue;
                        Found = true;
                        break;
                    }
                }
            }
            // Only reads can fail. Without a match the fallback is used if the map has one;
            // otherwise XRecordMapperException is thrown. Example: with DamageSeverityMap, reading
            // 7 finds neither an entry nor a null entry and throws, while with VATStatusMap 'Q'
            // falls back to Uninitialised.
            if ((direction) && (!Found))
            {
                if (dENull != null)
                    aeVal = dENull;
                else
                    throw new XRecordMapperException("Enum could not be mapped, value out of range (WS to AE) "
                            + wsVal.ToString() + " using map " + map.GetType().Name);
            }
            return Found;
        }
        /// <summary>
        /// Salvage Category Mapping
        /// </summary>
        /// <param name="eeNum">Salvage.Salvagecategory</param>
        /// <param name="aWSVal">AVCategory</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void AVSalvageCategory(ref Entities.SalvageCategoryEnum aeeNum,
                  ref Char aWSVal, bool direction)
        {
            // The table wrappers below follow this pattern: box both sides, map, then unbox both
            // back. The side not being mapped is therefore rewritten with its own value, which
            // lets one by-ref signature serve both directions.
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.AVSalvageCategoryMap, ref aeVal, ref wsVal, direction);
            // When writing a value that has no entry, wsVal stays the input char, so this cast
            // still succeeds and aWSVal is unchanged.
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.SalvageCategoryEnum)aeVal;
        }

        /// <summary>
        /// Fifteen letters from 'A' to 'O', one for each impact area. With no null entry, reading a
        /// blank or any other character throws.
        /// </summary>
        private static WSAEMap[] DamageAreaMap = { 
                new WSAEMap('A', Entities.ImpactAreaEnum.A_CentreFront),new WSAEMap('B', Entities.ImpactAreaEnum.B_RHFront),
                new WSAEMap('C', Entities.ImpactAreaEnum.OffsideFront),new WSAEMap('D', Entities.ImpactAreaEnum.C_RHSide),
                new WSAEMap('E', Entities.ImpactAreaEnum.OffsideRear),new WSAEMap('F', Entities.ImpactAreaEnum.D_RHRear),
                new WSAEMap('G', Entities.ImpactAreaEnum.E_CentreRear),new WSAEMap('H', Entities.ImpactAreaEnum.F_LHRear),
                new WSAEMap('I', Entities.ImpactAreaEnum.NearsideRear),new WSAEMap('J', Entities.ImpactAreaEnum.G_LHSide),
                new WSAEMap('K', Entities.ImpactAreaEnum.NearsideFront),new WSAEMap('L', Entities.ImpactAreaEnum.H_LHFront),
                new WSAEMap('M', Entities.ImpactAreaEnum.I_Roof),new WSAEMap('N', Entities.ImpactAreaEnum.L_Underbody),
                new WSAEMap('O', Entities.ImpactAreaEnum.O_NoDamage)};

        /// <summary>
        /// Damage Area Mapping
        /// </summary>
        /// <param name="eeNum">Impact.ImpactArea</param>
        /// <param name="aWSVal">DAMARE</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void DamageArea(ref Entities.ImpactAreaEnum aeeNum,
             ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: reading 'M' gives I_Roof; writing L_Underbody gives 'N'.
            MapEnumGeneric(LookupMapWS.DamageAreaMap, ref aeVal, ref wsVal, direction);
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.ImpactAreaEnum)aeVal;
        }

        /// <summary>
        /// Integer codes 0 to 9 with no fallback entry, so reading a number outside that range
        /// throws. The keys are boxed ints, matching the ref int that DamageCondition boxes.
        /// </summary>
        private static WSAEMap[] DamageConditionMap = { 
                new WSAEMap(0, Entities.DamageConditionEnum.As_New),new WSAEMap(1, Entities.DamageConditionEnum.Dirty),
                new WSAEMap(2, Entities.DamageConditionEnum.Good),new WSAEMap(3, Entities.DamageConditionEnum.Poor),
                new WSAEMap(4, Entities.DamageConditionEnum.Burnt),new WSAEMap(5, Entities.DamageConditionEnum.Corroded),
                new WSAEMap(6, Entities.DamageConditionEnum.Vandalised),new WSAEMap(7, Entities.DamageConditionEnum.StolenReturned),
                new WSAEMap(8, Entities.DamageConditionEnum.StolenNotReturned),new WSAEMap(9, Entities.DamageConditionEnum.TotaledReplaced)};
        /// <summary>
        /// Damage Condition Mapping
        /// </summary>
        /// <param name="eeNum">VehicleCheck.CheckType</param>
        /// <param name="aWSVal">Condition</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void DamageCondition(ref Entities.DamageConditionEnum aeeNum,
                                  ref int aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: reading 5 gives Corroded; writing StolenReturned gives 7.
            MapEnumGeneric(LookupMapWS.DamageConditionMap, ref aeVal, ref wsVal, direction);
            aWSVal = (int)wsVal;
            aeeNum = (Entities.DamageConditionEnum)aeVal;
        }

        /// <summary>
        /// 0 maps to Uninitialised and is listed last; since all codes and all enum values here are
        /// distinct, its position changes no result. There is no null entry, so reading 4 or -1
        /// throws.
        /// </summary>
        private static WSAEMap[] DamageSeverityMap = { 
                new WSAEMap(1, Entities.DamageSeverityEnum.Light),new WSAEMap(2, Entities.DamageSeverityEnum.Medium),
                new WSAEMap(3, Entities.DamageSeverityEnum.Heavy),new WSAEMap(0, Entities.DamageSeverityEnum.Uninitialised)};

        /// <summary>
        /// Damage Severity Mapping
        /// </summary>
        /// <param name="eeNum">Impact.DamageSeverity</param>
        /// <param name="aWSVal">ImpactSeverity</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void DamageSeverity(ref Entities.DamageSeverityEnum aeeNum,
                                   ref int aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.DamageSeverityMap, ref aeVal, ref wsVal, direction);
            aWSVal = (int)wsVal;
            aeeNum = (Entities.DamageSeverityEnum)aeVal;
        }

        /// <summary>
        /// The null entry makes Provisional the reading for any unknown character. On write,
        /// Provisional finds 'P' first, so no null code is produced for it.
        /// </summary>
        private static WSAEMap[] DriverLicenceTypeMap = { 
                new WSAEMap('F', Entities.DriverLicenceEnum.Full),new WSAEMap('P', Entities.DriverLicenceEnum.Provisional),new WSAEMap(' ', Entities.DriverLicenceEnum.Uninitialised),
                new WSAEMap(null,Entities.DriverLicenceEnum.Provisional)};

        /// <summary>
        /// Driver Licence Type Mapping
        /// </summary>
        /// <param name="eeNum">OwnerDriver.DriverLicenceType</param>
        /// <param name="aWSVal">VehicleUserLicenceStatus</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void DriverLicenceType(ref Entities.DriverLicenceEnum aeeNum,
                                    ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: reading 'F' gives Full; writing Uninitialised gives ' '.
            MapEnumGeneric(LookupMapWS.DriverLicenceTypeMap, ref aeVal, ref wsVal, direction);
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.DriverLicenceEnum)aeVal;
        }

        /// <summary>
        /// Inspection Site Vehicle Present Mapping
        /// </summary>
        public static void InspectionSiteVehiclePresent(ref Boolean aeVal, ref Char aWSVal, bool direction)
        {
            // Unlike the table mappers, this accepts only the exact uppercase letters, so 'y', ' '
            // or any other character throws. Writing always produces 'Y' or 'N', so a written
            // value always reads back.
            if (direction)
            {
                if (aWSVal == 'Y')
                    aeVal = true;
                else if (aWSVal == 'N')
                    aeVal = false;
                else
                    throw new XRecordMapperException("InspectionSiteVehiclePresent value out of range (ws to aee) " + aWSVal.ToString());
            }
            else
            {
                aWSVal = aeVal ? 'Y' : 'N';
            }

        }

        /// <summary>
        /// 'U' appears twice. Reading 'U' stops at the first entry and gives NotKnown, so
        /// Uninitialised is never produced on read, while writing either NotKnown or Uninitialised
        /// gives 'U'. With no null entry, other characters throw on read.
        /// </summary>
        private static WSAEMap[] RepairerAbleToAuthoriseMap = { 
                new WSAEMap('Y', Entities.RepairerAbleToAuthoriseEnum.Yes), new WSAEMap('N', Entities.RepairerAbleToAuthoriseEnum.No),
                new WSAEMap('U', Entities.RepairerAbleToAuthoriseEnum.NotKnown),new WSAEMap('U', Entities.RepairerAbleToAuthoriseEnum.Uninitialised)};
        /// <summary>
        /// Repairer Able To Authorise Mapping
        /// </summary>
        /// <param name="eeNum">Assessment.RepairerAbleToAuthorise</param>
        /// <param name="aWSVal">AVIsRepairerKnown</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void RepairerAbleToAuthorise(ref Entities.RepairerAbleToAuthoriseEnum aeeNum,
                ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.RepairerAbleToAuthoriseMap, ref aeVal, ref wsVal, direction);
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.RepairerAbleToAuthoriseEnum)aeVal;
        }

        /// <summary>
        /// Reading accepts two code sets: the digits '0' to '2' and the characters 'T', 'N' and '
        /// '. Unknown characters fall back to Uninitialised. Writing takes the first entry for each
        /// enum value, so the output is always a digit: Uninitialised '0', Telephone '1', NoType
        /// '2'.
        /// </summary>
        private static WSAEMap[] RepairerApprovalTypeMap = { 
                new WSAEMap('0', Entities.RepairerApprovalTypeEnum.Uninitialised), new WSAEMap('1', Entities.RepairerApprovalTypeEnum.Telephone),
                new WSAEMap('2', Entities.RepairerApprovalTypeEnum.NoType), new WSAEMap('T', Entities.RepairerApprovalTypeEnum.Telephone),
                new WSAEMap('N', Entities.RepairerApprovalTypeEnum.NoType),new WSAEMap(' ', Entities.RepairerApprovalTypeEnum.Uninitialised),
                new WSAEMap(null, Entities.RepairerApprovalTypeEnum.Uninitialised)};
        /// <summary>
        /// Repairer Approval Type Mapping
        /// </summary>
        /// <param name="eeNum">VehicleRepairing.RepairerApprovalType</param>
        /// <param name="aWSVal">repaprov</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void RepairerApprovalType(ref Entities.RepairerApprovalTypeEnum aeeNum,
                                       ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.RepairerApprovalTypeMap, ref aeVal, ref wsVal, direction);
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.RepairerApprovalTypeEnum)aeVal;
        }

        /// <summary>
        /// Reading accepts Y, N, U, 1 and 0; other characters give Uninitialised through the null
        /// entry. Because the letters come first, writing Yes gives 'Y' and No gives 'N'.
        /// Uninitialised matches only the null entry.
        /// </summary>
        private static WSAEMap[] RepairsAuthorisedMap = { 
                new WSAEMap('Y', Entities.RepairsAuthorisedEnum.Yes), new WSAEMap('N', Entities.RepairsAuthorisedEnum.No),
                new WSAEMap('U', Entities.RepairsAuthorisedEnum.TBA), new WSAEMap('1', Entities.RepairsAuthorisedEnum.Yes),
                new WSAEMap('0', Entities.RepairsAuthorisedEnum.No),new WSAEMap(null, Entities.RepairsAuthorisedEnum.Uninitialised)};
        /// <summary>
        /// Repairs Authorised Mapping
        /// </summary>
        /// <param name="eeNum">Estimate.RepairsAuthorised</param>
        /// <param name="aWSVal">repauth</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void RepairsAuthorised(ref Entities.RepairsAuthorisedEnum aeeNum,
                                     ref Char aWSVal, bool direction)
        {
            Object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.RepairsAuthorisedMap, ref aeVal, ref wsVal, direction);
            // This test is needed because writing Uninitialised returns a null code. The caller's
            // char then stays as passed in rather than being unboxed from null.
            if (wsVal != null)
                aWSVal = (Char)wsVal;
            aeeNum = (Entities.RepairsAuthorisedEnum)aeVal;
        }

        /// <summary>
        /// No null entry, so on read only 'M', 'A' and ' ' are accepted and anything else throws.
        /// PerformLookup supplies ' ' for empty record fields.
        /// </summary>
        private static WSAEMap[] VehicleGearBoxMap = { 
                new WSAEMap('M', Entities.VehicleGearBoxEnum.Manual), new WSAEMap('A', Entities.VehicleGearBoxEnum.Automatic),
                new WSAEMap(' ', Entities.VehicleGearBoxEnum.Uninitialised)};

        /// <summary>
        /// Vehicle Gearbox Mapping
        /// </summary>
        /// <param name="eeNum">Vehicle.VehicleGearBoxType</param>
        /// <param name="aWSVal">AVGearbox</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void VehicleGearBox(ref Entities.VehicleGearBoxEnum aeeNum,
                                  ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: writing Manual gives 'M'; reading ' ' gives Uninitialised.
            MapEnumGeneric(LookupMapWS.VehicleGearBoxMap, ref aeVal, ref wsVal, direction);
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.VehicleGearBoxEnum)aeVal;
        }

        /// <summary>
        /// Same codes as the int ContactType overload, but keyed by the whole string and with no
        /// fallback. Reading "ad21" or "AD42" therefore throws, while on write an unmatched enum
        /// value leaves the string as passed.
        /// </summary>
        private static WSAEMap[] ContactTypeMap = { 
                new WSAEMap("AD21", Entities.ContactTypeEnum.Insurer), new WSAEMap("AD22", Entities.ContactTypeEnum.Insured),
                new WSAEMap("AD23", Entities.ContactTypeEnum.Owner), new WSAEMap("AD24", Entities.ContactTypeEnum.Repairer),
                new WSAEMap("AD25", Entities.ContactTypeEnum.Engineer), new WSAEMap("AD26", Entities.ContactTypeEnum.SalvageLocation),
                new WSAEMap("AD27", Entities.ContactTypeEnum.SalvageAgent), new WSAEMap("AD28", Entities.ContactTypeEnum.Broker),
                new WSAEMap("AD29", Entities.ContactTypeEnum.Claimant), new WSAEMap("AD30", Entities.ContactTypeEnum.Assessor),
                new WSAEMap("AD31", Entities.ContactTypeEnum.ThirdParty), new WSAEMap("AD32", Entities.ContactTypeEnum.UserDriver),
                new WSAEMap("AD33", Entities.ContactTypeEnum.AccidentManager), new WSAEMap("AD34", Entities.ContactTypeEnum.FleetManager),
                new WSAEMap("AD35", Entities.ContactTypeEnum.Buyer), new WSAEMap("AD36", Entities.ContactTypeEnum.VehicleOperator),
                new WSAEMap("AD37", Entities.ContactTypeEnum.FeePayer), new WSAEMap("AD38", Entities.ContactTypeEnum.Office),
                new WSAEMap("AD39", Entities.ContactTypeEnum.Home), new WSAEMap("AD40", Entities.ContactTypeEnum.VehicleLocation),
                new WSAEMap("AD41", Entities.ContactTypeEnum.InvoiceTo)};
        /// <summary>
        /// Contact Type Mapping - String
        /// </summary>
        /// <param name="eeNum">Contact.ContactType</param>
        /// <param name="aWSVal">contact.contacttype</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void ContactType(ref Entities.ContactTypeEnum aeeNum,
                                          ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: reading "AD33" gives AccidentManager; writing InvoiceTo gives "AD41".
            MapEnumGeneric(LookupMapWS.ContactTypeMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.ContactTypeEnum)aeVal;
        }

        /// <summary>
        /// Integers 0 to 7 with no fallback, so reading 8 throws. The table is keyed by boxed int,
        /// matching the ref int parameter.
        /// </summary>
        private static WSAEMap[] VehicleTypeMap = { 
            new WSAEMap(0,Entities.VehicleTypeEnum.Car),new WSAEMap(1,Entities.VehicleTypeEnum.Motorcycle),
            new WSAEMap(2,Entities.VehicleTypeEnum.ThreewheeledCar),new WSAEMap(3,Entities.VehicleTypeEnum.CommercialVehicle),
            new WSAEMap(4,Entities.VehicleTypeEnum.Van),new WSAEMap(5,Entities.VehicleTypeEnum.Truck),
            new WSAEMap(6,Entities.VehicleTypeEnum.Plant),new WSAEMap(7,Entities.VehicleTypeEnum.Vintage)};
        /// <summary>
        /// Vehicle Type Mapping
        /// </summary>
        /// <param name="eeNum">Vehicle.VehicleType</param>
        /// <param name="aWSVal">vehtype</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void VehicleType(ref Entities.VehicleTypeEnum aeeNum,
                                  ref int aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: reading 3 gives CommercialVehicle; writing Van gives 4.
            MapEnumGeneric(LookupMapWS.VehicleTypeMap, ref aeVal, ref wsVal, direction);
            aWSVal = (int)wsVal;
            aeeNum = (Entities.VehicleTypeEnum)aeVal;
        }

        /// <summary>
        /// Both ' ' and the null code map to Uninitialised. Writing finds ' ' first, so
        /// Uninitialised is written as a blank character.
        /// </summary>
        private static WSAEMap[] VATStatusMap = { 
                new WSAEMap('B',Entities.VATStatusEnum.Blank),new WSAEMap('C',Entities.VATStatusEnum.CompleteSpecification),
                new WSAEMap('N',Entities.VATStatusEnum.NotVATRegistered),new WSAEMap('T',Entities.VATStatusEnum.TotalLoss),
                new WSAEMap(' ',Entities.VATStatusEnum.Uninitialised),new WSAEMap(null,Entities.VATStatusEnum.Uninitialised)};
        /// <summary>
        /// VAT Status Mapping
        /// </summary>
        /// <param name="eeNum">Assessment.VATStatus</param>
        /// <param name="aWSVal">VATType</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void VATStatus(ref Entities.VATStatusEnum aeeNum, ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: reading 'T' gives TotalLoss and 'Q' gives Uninitialised through the null
            // entry.
            MapEnumGeneric(LookupMapWS.VATStatusMap, ref aeVal, ref wsVal, direction);
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.VATStatusEnum)aeVal;
        }

        /// <summary>
        /// Two-letter string codes. "?" is the written form of Uninitialised because it comes
        /// before the null entry, and any unknown code reads as Uninitialised.
        /// </summary>
        private static WSAEMap[] VehicleCoolingMap = { 
                new WSAEMap("WY",Entities.VehicleCoolingEnum.Water),new WSAEMap("WZ",Entities.VehicleCoolingEnum.Air),
                new WSAEMap("?",Entities.VehicleCoolingEnum.Uninitialised),new WSAEMap(null,Entities.VehicleCoolingEnum.Uninitialised)};

        /// <summary>
        /// Vehicle Cooling Mapping
        /// </summary>
        /// <param name="eeNum">Vehicle.VehicleCooling</param>
        /// <param name="aWSVal">cooling code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void VehicleCooling(ref Entities.VehicleCoolingEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.VehicleCoolingMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.VehicleCoolingEnum)aeVal;
        }

        /// <summary>
        /// Same layout as VehicleCoolingMap: "UT", "UU" and "UV" for the three weights.
        /// Uninitialised is written as "?", and unknown codes read as Uninitialised.
        /// </summary>
        private static WSAEMap[] CVWeightMap = { 
                new WSAEMap("UT",Entities.CVWeightEnum.Light),new WSAEMap("UU",Entities.CVWeightEnum.Medium),
                new WSAEMap("UV",Entities.CVWeightEnum.Heavy),new WSAEMap("?",Entities.CVWeightEnum.Uninitialised),
                new WSAEMap(null,Entities.CVWeightEnum.Uninitialised)};

        /// <summary>
        /// Commercial Vehicle Weight Mapping
        /// </summary>
        /// <param name="eeNum">Vehicle.CVWeight</param>
        /// <param name="aWSVal">weight code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void CVWeight(ref Entities.CVWeightEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.CVWeightMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.CVWeightEnum)aeVal;
        }

        /// <summary>
        /// Codes 1 to 4 only, with no fallback. Reading 0 or 5 throws, and writing an enum value
        /// without an entry leaves aWSVal unchanged.
        /// </summary>
        private static WSAEMap[] ValuationGuideMap = { 
                new WSAEMap(1,Entities.ValuationGuideEnum.DispatchedAny),new WSAEMap(2,Entities.ValuationGuideEnum.DispatchedPaid),
                new WSAEMap(3,Entities.ValuationGuideEnum.RequestPrice),new WSAEMap(4,Entities.ValuationGuideEnum.GarageSale)
                };

        /// <summary>
        /// Valuation Guide Mapping
        /// </summary>
        /// <param name="eeNum">valuation guide</param>
        /// <param name="aWSVal">valuation guide code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void ValuationGuide(ref Entities.ValuationGuideEnum aeeNum, ref int aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.ValuationGuideMap, ref aeVal, ref wsVal, direction);
            aWSVal = (int)wsVal;
            aeeNum = (Entities.ValuationGuideEnum)aeVal;
        }

        /// <summary>
        /// Hundreds from 100 to 500, with a null fallback, so unknown integers read as
        /// Uninitialised. Writing Uninitialised yields null, which the test in AuthorisationStatus
        /// handles.
        /// </summary>
        private static WSAEMap[] AuthorisationStatusMap = {new WSAEMap(100,Entities.AuthorisationStatusEnum.Authorised),
            new WSAEMap(200, Entities.AuthorisationStatusEnum.AuthPending),new WSAEMap(300,Entities.AuthorisationStatusEnum.AuthRejected),
            new WSAEMap(400,Entities.AuthorisationStatusEnum.AuthorisationCancelled),new WSAEMap(500, Entities.AuthorisationStatusEnum.RequireInspection), 
            new WSAEMap(null, Entities.AuthorisationStatusEnum.Uninitialised)};
        /// <summary>
        /// Authorisation Status Mapping
        /// </summary>
        /// <param name="eeNum">authorisation status</param>
        /// <param name="aWSVal">authorisation status code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void AuthorisationStatus(ref Entities.AuthorisationStatusEnum aeeNum,
                                          ref int aWSVal, bool direction)
        {
            Object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.AuthorisationStatusMap, ref aeVal, ref wsVal, direction);
            // When writing Uninitialised, wsVal is null and aWSVal keeps its incoming integer;
            // passing 300 with Uninitialised returns 300.
            if (wsVal != null)
                aWSVal = (int)wsVal;
            aeeNum = (Entities.AuthorisationStatusEnum)aeVal;
        }

        /// <summary>
        /// Three letters and no fallback, so reading any other character throws.
        /// IOTReferenceADXXMap accepts the same letters plus contact-type codes.
        /// </summary>
        private static WSAEMap[] IOTReferenceMap = { 
                new WSAEMap('I',Entities.IOTReferenceEnum.Insured),new WSAEMap('O',Entities.IOTReferenceEnum.Owner),
                new WSAEMap('T',Entities.IOTReferenceEnum.ThirdParty)};
        /// <summary>
        /// IOT Reference Mapping
        /// </summary>
        /// <param name="eeNum">InvoiceTo.InvoiceToReference</param>
        /// <param name="aWSVal">InvoiceToRef</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void IOTReference(ref Entities.IOTReferenceEnum aeeNum, ref Char aWSVal, bool direction)
        {
            Object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.IOTReferenceMap, ref aeVal, ref wsVal, direction);
            // Example: writing ThirdParty gives 'T'; reading 'O' gives Owner.
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.IOTReferenceEnum)aeVal;
        }

        /// <summary>
        /// Reading needs the exact spelling listed, case included; anything else becomes
        /// Uninitialised. Writing Uninitialised returns a null string, since its only entry is
        /// null-coded.
        /// </summary>
        private static WSAEMap[] FuelTypeMap = { 
            new WSAEMap("Petrol",Entities.FuelEnum.Petrol),new WSAEMap("Disel",Entities.FuelEnum.Diesel),
            new WSAEMap("Electric",Entities.FuelEnum.Electric),new WSAEMap("Hybrid",Entities.FuelEnum.Hybrid),new WSAEMap("Gas",Entities.FuelEnum.Gas),
            new WSAEMap(null,Entities.FuelEnum.Uninitialised)};

        /// <summary>
        /// Fuel Type Mapping
        /// </summary>
        /// <param name="eeNum">Vehicle.Fuel</param>
        /// <param name="aWSVal">fuel type</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void FuelType(ref Entities.FuelEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.FuelTypeMap, ref aeVal, ref wsVal, direction);
            // Unlike the char wrappers, a null result here is stored as a null string without any
            // check.
            aWSVal = (string)wsVal;
            aeeNum = (Entities.FuelEnum)aeVal;
        }

        /// <summary>
        /// 'U', 'Y' and 'N' read as TBA, Yes and No, and other characters read as Uninitialised.
        /// Writing Uninitialised produces null, which AirbagsFitted skips so the char keeps its
        /// input.
        /// </summary>
        private static WSAEMap[] AirbagsFittedMap = { 
                new WSAEMap('U',Entities.AirbagsFittedEnum.TBA),new WSAEMap('Y',Entities.AirbagsFittedEnum.Yes),
                new WSAEMap('N',Entities.AirbagsFittedEnum.No),new WSAEMap(null,Entities.AirbagsFittedEnum.Uninitialised)};

        /// <summary>
        /// Airbags Fitted Mapping
        /// </summary>
        /// <param name="eeNum">Vehicle.AirbagsFitted</param>
        /// <param name="aWSVal">airbags fitted flag</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void AirbagsFitted(ref Entities.AirbagsFittedEnum aeeNum, ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.AirbagsFittedMap, ref aeVal, ref wsVal, direction);
            if (wsVal != null)
                aWSVal = (Char)wsVal;
            aeeNum = (Entities.AirbagsFittedEnum)aeVal;
        }

        /// <summary>
        /// 'Z' is listed for Other and again for TBA. Reading 'Z' always gives Other, while writing
        /// either Other or TBA gives 'Z'. The null entry makes TBA the result for unknown
        /// characters on read.
        /// </summary>
        private static WSAEMap[] AuditDetailsMap = { 
                new WSAEMap('A',Entities.AuditDetailsEnum.Garvidor),new WSAEMap('B',Entities.AuditDetailsEnum.Body),
                new WSAEMap('C',Entities.AuditDetailsEnum.Computer),new WSAEMap('Z',Entities.AuditDetailsEnum.Other),
                new WSAEMap('Z',Entities.AuditDetailsEnum.TBA),new WSAEMap(null,Entities.AuditDetailsEnum.TBA)};

        /// <summary>
        /// Audit Details Mapping
        /// </summary>
        /// <param name="eeNum">audit details</param>
        /// <param name="aWSVal">audit details code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void AuditDetails(ref Entities.AuditDetailsEnum aeeNum, ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example round trip: TBA is written as 'Z', which reads back as Other.
            MapEnumGeneric(LookupMapWS.AuditDetailsMap, ref aeVal, ref wsVal, direction);
            aWSVal = (Char)wsVal;
            aeeNum = (Entities.AuditDetailsEnum)aeVal;
        }

        /// <summary>
        /// Seven letter codes for causes, and unknown characters read as Uninitialised. Writing
        /// Uninitialised yields null, which DamageCause does not copy back.
        /// </summary>
        private static WSAEMap[] DamageCauseMap = { 
                new WSAEMap('A',Entities.DamageCauseEnum.Accident),new WSAEMap('T',Entities.DamageCauseEnum.Theft),
                new WSAEMap('F',Entities.DamageCauseEnum.Fire),new WSAEMap('S',Entities.DamageCauseEnum.FireAndTheft),
                new WSAEMap('W',Entities.DamageCauseEnum.Flood),new WSAEMap('V',Entities.DamageCauseEnum.Vandalised),
                new WSAEMap('I',Entities.DamageCauseEnum.Impact),new WSAEMap(null,Entities.DamageCauseEnum.Uninitialised)};

        /// <summary>
        /// Damage Cause Mapping
        /// </summary>
        /// <param name="eeNum">damage cause</param>
        /// <param name="aWSVal">damage cause code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void DamageCause(ref Entities.DamageCauseEnum aeeNum, ref Char aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.DamageCauseMap, ref aeVal, ref wsVal, direction);
            if (wsVal != null)
                aWSVal = (Char)wsVal;
            aeeNum = (Entities.DamageCauseEnum)aeVal;
        }

        /// <summary>
        /// Same AD codes as ContactTypeMap but for InspectionSiteEnum, plus a null entry. Unknown
        /// codes read as Uninitialised, and writing Uninitialised returns a null string.
        /// </summary>
        private static WSAEMap[] InspectionSiteMap = { 
            new WSAEMap("AD21",Entities.InspectionSiteEnum.Insurer),new WSAEMap("AD22",Entities.InspectionSiteEnum.Insured),
            new WSAEMap("AD23",Entities.InspectionSiteEnum.Owner),new WSAEMap("AD24",Entities.InspectionSiteEnum.Repairer),
            new WSAEMap("AD25",Entities.InspectionSiteEnum.Engineer),new WSAEMap("AD26",Entities.InspectionSiteEnum.SalvageLocation),
            new WSAEMap("AD27",Entities.InspectionSiteEnum.SalvageAgent),new WSAEMap("AD28",Entities.InspectionSiteEnum.Broker),
            new WSAEMap("AD29",Entities.InspectionSiteEnum.Claimant),new WSAEMap("AD30",Entities.InspectionSiteEnum.Assessor),
            new WSAEMap("AD31",Entities.InspectionSiteEnum.ThirdParty),new WSAEMap("AD32",Entities.InspectionSiteEnum.UserDriver),
            new WSAEMap("AD33",Entities.InspectionSiteEnum.AccidentManager),new WSAEMap("AD34",Entities.InspectionSiteEnum.FleetManager),                
            new WSAEMap("AD35",Entities.InspectionSiteEnum.Buyer),new WSAEMap("AD36",Entities.InspectionSiteEnum.VehicleOperator),
            new WSAEMap("AD37",Entities.InspectionSiteEnum.FeePayer),new WSAEMap("AD38",Entities.InspectionSiteEnum.Office),
            new WSAEMap("AD39",Entities.InspectionSiteEnum.Home),new WSAEMap("AD40",Entities.InspectionSiteEnum.VehicleLocation),
            new WSAEMap("AD41",Entities.InspectionSiteEnum.InvoiceTo),new WSAEMap(null,Entities.InspectionSiteEnum.Uninitialised)};

        /// <summary>
        /// Inspection Site Mapping
        /// </summary>
        /// <param name="eeNum">inspection site</param>
        /// <param name="aWSVal">inspection site code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void InspectionSite(ref Entities.InspectionSiteEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.InspectionSiteMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.InspectionSiteEnum)aeVal;
        }

        /// <summary>
        /// Pairs each AD code with a display text rather than an enum, and the null entry carries
        /// the text "Uninitialised". Used only by the string overload of InspectionSite, which
        /// scans it itself instead of calling MapEnumGeneric.
        /// </summary>
        private static WSAEMap[] InspectionSiteStringMap = {
            new WSAEMap("AD21","Insurer"), new WSAEMap("AD22","Insured"),
            new WSAEMap("AD23","Owner"),new WSAEMap("AD24","Repairer"),
            new WSAEMap("AD25","Engineer"),new WSAEMap("AD26","Salvage Location"),
            new WSAEMap("AD27","Salvage Agent"),new WSAEMap("AD28","Broker"),
            new WSAEMap("AD29","Claimant"),new WSAEMap("AD30","Assessor"),
            new WSAEMap("AD31","Third Party"),new WSAEMap("AD32","User/Driver"),
            new WSAEMap("AD33","Accident Manager"),new WSAEMap("AD34","Fleet Manager"),                
            new WSAEMap("AD35","Buyer"),new WSAEMap("AD36","Vehicle Operator"),
            new WSAEMap("AD37","Fee Payer"),new WSAEMap("AD38","Office"),
            new WSAEMap("AD39","Home"),new WSAEMap("AD40","Vehicle Location"),
            new WSAEMap("AD41","Invoice To"),new WSAEMap(null,"Uninitialised")};

        /// <summary>
        /// Inspection Site Mapping - free text; values not in the map are passed through
        /// </summary>
        /// <param name="aeVal">inspection site text</param>
        /// <param name="aWSVal">inspection site code</param>
        /// <param name="reading">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void InspectionSite(ref String aeVal, ref String aWSVal, bool reading)
        {
            // This variant never throws for unmatched values: anything outside the table is passed
            // through as free text.
            bool Found = false;
            foreach (WSAEMap mapping in InspectionSiteStringMap)
            {
                if (reading)
                {
                    // Reading skips the null-coded entry, so an unknown code never turns into the
                    // text "Uninitialised" and instead falls to the pass-through below. Example:
                    // "AD24" gives "Repairer".
                    if ((mapping.WSValue != null) && (mapping.WSValue.Equals(aWSVal)))
                    {
                        aeVal = (string)mapping.AEValue;
                        Found = true;
                        break;
                    }
                }
                else
                {
                    // Writing compares the display text exactly. "Uninitialised" matches the last
                    // entry and sets aWSVal to null, and "Repairer" gives "AD24", while "repairer"
                    // matches nothing.
                    if (mapping.AEValue.Equals(aeVal))
                    {
                        aWSVal = (string)mapping.WSValue;
                        Found = true;
                        break;
                    }
                }
            }
            if (!Found)
            {
                // Reading an unknown code copies it into the text as it is, so "AD99" becomes the
                // text "AD99".
                if (reading)
                    aeVal = aWSVal;
                else
                {
                    // Writing unknown text stores it as the code, cut to its first ten characters:
                    // "Customer yard north" becomes "Customer y". Shorter text is kept whole.
                    aWSVal = aeVal;
                    if (aWSVal.Length > 10)
                        aWSVal = aWSVal.Substring(0, 10);
                }
            }
        }

        /// <summary>
        /// Single-letter string codes, where "U" stands for TBA in both directions. Unknown codes
        /// read as Uninitialised, and writing Uninitialised returns a null string.
        /// </summary>
        private static WSAEMap[] KeyHolderMap = {
                new WSAEMap("F",Entities.KeyHolderEnum.Full),new WSAEMap("G",Entities.KeyHolderEnum.HoldingGarageOrStorageCentre),
                new WSAEMap("P",Entities.KeyHolderEnum.Partial),new WSAEMap("U",Entities.KeyHolderEnum.TBA),
                new WSAEMap(null,Entities.KeyHolderEnum.Uninitialised)};

        /// <summary>
        /// Key Holder Mapping
        /// </summary>
        /// <param name="eeNum">key holder</param>
        /// <param name="aWSVal">key holder code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void KeyHolder(ref Entities.KeyHolderEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.KeyHolderMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.KeyHolderEnum)aeVal;
        }

        /// <summary>
        /// "Y" gives Insurers, "N" Supplementaryliability and "U" TBA. Unknown codes read as
        /// Uninitialised, and Uninitialised is written as null.
        /// </summary>
        private static WSAEMap[] LiabilityCodeMap = {new WSAEMap("Y",Entities.LiabilityCodeEnum.Insurers),
            new WSAEMap("N",Entities.LiabilityCodeEnum.Supplementaryliability),new WSAEMap("U",Entities.LiabilityCodeEnum.TBA),new WSAEMap(null,Entities.LiabilityCodeEnum.Uninitialised)};

        /// <summary>
        /// Liability Code Mapping
        /// </summary>
        /// <param name="eeNum">liability code</param>
        /// <param name="aWSVal">liability code flag</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void LiabilityCode(ref Entities.LiabilityCodeEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.LiabilityCodeMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.LiabilityCodeEnum)aeVal;
        }

        /// <summary>
        /// "0" and the null code both map to Uninitialised. "0" comes first, so Uninitialised is
        /// written as "0", and unknown codes read as Uninitialised.
        /// </summary>
        private static WSAEMap[] PreferredEstimateMap = { 
            new WSAEMap("0",Entities.EstimateTypeEnum.Uninitialised),new WSAEMap("1",Entities.EstimateTypeEnum.Fork),new WSAEMap("2",Entities.EstimateTypeEnum.Refinish),new WSAEMap(null,Entities.EstimateTypeEnum.Uninitialised)};

        /// <summary>
        /// Preferred Estimate Type Mapping
        /// </summary>
        /// <param name="eeNum">estimate type</param>
        /// <param name="aWSVal">preferred estimate code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void PreferredEstimateType(ref Entities.EstimateTypeEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.PreferredEstimateMap, ref aeVal, ref wsVal, direction);
            // Example: writing Fork gives "1"; reading "2" gives Refinish.
            aWSVal = (string)wsVal;
            aeeNum = (Entities.EstimateTypeEnum)aeVal;
        }

        /// <summary>
        /// "N" and the null code both give Uninitialised. "N" is listed first, so writing
        /// Uninitialised emits "N" rather than null.
        /// </summary>
        private static WSAEMap[] SalvageActionMap = {new WSAEMap("B",Entities.SalvageActionEnum.BookedInHouse),new WSAEMap("M",Entities.SalvageActionEnum.BookedMobile),
            new WSAEMap("C",Entities.SalvageActionEnum.Cancelled),new WSAEMap("L",Entities.SalvageActionEnum.LocalRepairer),new WSAEMap("I",Entities.SalvageActionEnum.InstructedOnly),
            new WSAEMap("T",Entities.SalvageActionEnum.Told),new WSAEMap("N",Entities.SalvageActionEnum.Uninitialised),new WSAEMap(null,Entities.SalvageActionEnum.Uninitialised)};

        /// <summary>
        /// Salvage Action Mapping
        /// </summary>
        /// <param name="eeNum">salvage action</param>
        /// <param name="aWSVal">salvage action code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void SalvageAction(ref Entities.SalvageActionEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.SalvageActionMap, ref aeVal, ref wsVal, direction);
            // Example: reading "M" gives BookedMobile; writing Cancelled gives "C".
            aWSVal = (string)wsVal;
            aeeNum = (Entities.SalvageActionEnum)aeVal;
        }

        /// <summary>
        /// Codes "A", "B" and "Z". Unknown codes read as Uninitialised, and writing Uninitialised
        /// returns null.
        /// </summary>
        private static WSAEMap[] SellingVehicleMap = { 
            new WSAEMap("A",Entities.SellingVehicleEnum.SalvageAgentByAgreement),new WSAEMap("B",Entities.SellingVehicleEnum.SalvageAgentByFAV),
            new WSAEMap("Z",Entities.SellingVehicleEnum.Other),new WSAEMap(null,Entities.SellingVehicleEnum.Uninitialised)};

        /// <summary>
        /// Selling Vehicle Mapping
        /// </summary>
        /// <param name="eeNum">selling vehicle</param>
        /// <param name="aWSVal">selling vehicle code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void SellingVehicle(ref Entities.SellingVehicleEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.SellingVehicleMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.SellingVehicleEnum)aeVal;
        }

        /// <summary>
        /// Same shape: "A" gives Agreed, "B" Burnt and "Z" Other. Unknown codes read as
        /// Uninitialised, and Uninitialised is written as null.
        /// </summary>
        private static WSAEMap[] TotalLossDetailMap = { 
            new WSAEMap("A",Entities.TotalLossEnum.Agreed),new WSAEMap("B",Entities.TotalLossEnum.Burnt),
            new WSAEMap("Z",Entities.TotalLossEnum.Other),new WSAEMap(null,Entities.TotalLossEnum.Uninitialised)}; 

        /// <summary>
        /// Total Loss Details Mapping
        /// </summary>
        /// <param name="eeNum">total loss detail</param>
        /// <param name="aWSVal">total loss code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void TotalLossDetails(ref Entities.TotalLossEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.TotalLossDetailMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.TotalLossEnum)aeVal;
        }

        /// <summary>
        /// "Y", "N" and "U" give Driveable, NotDriveable and TBA. Unknown codes read as
        /// Uninitialised, which is written back as null.
        /// </summary>
        private static WSAEMap[] VehicleDriveableMap = {
            new WSAEMap("N", Entities.VehicleDriveableEnum.NotDriveable), new WSAEMap("U", Entities.VehicleDriveableEnum.TBA), 
            new WSAEMap("Y", Entities.VehicleDriveableEnum.Driveable),
            new WSAEMap(null, Entities.VehicleDriveableEnum.Uninitialised)};

        /// <summary>
        /// Vehicle Driveable Mapping
        /// </summary>
        /// <param name="eeNum">vehicle driveable</param>
        /// <param name="aWSVal">driveable flag</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void VehicleDriveable(ref Entities.VehicleDriveableEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.VehicleDriveableMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.VehicleDriveableEnum)aeVal;
        }

        /// <summary>
        /// Integer codes with gaps at 5, 13 and 15 to 19; those numbers, and any other unlisted
        /// one, read as Uninitialised through the null entry. The table is keyed by boxed int, so
        /// MailMessageType converts the string first.
        /// </summary>
        private static WSAEMap[] MailMessageTypeMap = { 
            new WSAEMap(0,Entities.MailMessageTypeEnum.Standard),new WSAEMap(1,Entities.MailMessageTypeEnum.InterimAdvice),
            new WSAEMap(2,Entities.MailMessageTypeEnum.SalvageNotification),new WSAEMap(3,Entities.MailMessageTypeEnum.InstructionForm),
            new WSAEMap(4,Entities.MailMessageTypeEnum.CourtesyCarForm),new WSAEMap(6,Entities.MailMessageTypeEnum.AuthorisationMessage),
            new WSAEMap(7,Entities.MailMessageTypeEnum.AdministrationMessage),new WSAEMap(8,Entities.MailMessageTypeEnum.AIDAAssignment),
            new WSAEMap(9,Entities.MailMessageTypeEnum.AIDARCA),new WSAEMap(10,Entities.MailMessageTypeEnum.AIDAInvoice),
            new WSAEMap(11,Entities.MailMessageTypeEnum.AuthorityNote),new WSAEMap(12,Entities.MailMessageTypeEnum.SalvageInstruction),
            new WSAEMap(14,Entities.MailMessageTypeEnum.EngineersSalvageMessage),new WSAEMap(20,Entities.MailMessageTypeEnum.AIDAReassessment),
            new WSAEMap(null,Entities.MailMessageTypeEnum.Uninitialised)};

        /// <summary>
        /// Mail Message Type Mapping
        /// </summary>
        /// <param name="eeNum">mail message type</param>
        /// <param name="aWSVal">message type number</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void MailMessageType(ref Entities.MailMessageTypeEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = null;
            try
            {
                // A string that is not an integer throws inside Convert.ToInt32, and the catch
                // turns that into null, which then reads as Uninitialised. Example: "12" reads as
                // SalvageInstruction, while "abc" and "5" both read as Uninitialised.
                wsVal = Convert.ToInt32(aWSVal);
            }
            catch (Exception)
            {
                wsVal = null;
            }
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.MailMessageTypeMap, ref aeVal, ref wsVal, direction);
            // On write, Uninitialised maps to a null code and leaves aWSVal unchanged. An enum
            // value not in the table leaves wsVal as the parsed input, which is reformatted here,
            // so "007" would come back as "7".
            if (wsVal != null)
                aWSVal = wsVal.ToString();
            aeeNum = (Entities.MailMessageTypeEnum)aeVal;
        }

        /// <summary>
        /// Two-letter damage codes. Unknown codes, including lowercase forms, read as
        /// Uninitialised, and writing Uninitialised gives a null string.
        /// </summary>
        private static WSAEMap[] TypeOfDamageMap = {
                new WSAEMap("AB",Entities.TypeOfDamageEnum.Accident),new WSAEMap("AD",Entities.TypeOfDamageEnum.AccidentTransport),
                new WSAEMap("AF",Entities.TypeOfDamageEnum.AccidentTransportFire),new WSAEMap("AN",Entities.TypeOfDamageEnum.AccidentFire),
                new WSAEMap("AO",Entities.TypeOfDamageEnum.AccidentFireVandalism),new WSAEMap("AR",Entities.TypeOfDamageEnum.AccidentVandalism),
                new WSAEMap("TP",Entities.TypeOfDamageEnum.TransportState),new WSAEMap("TR",Entities.TypeOfDamageEnum.TransportStateDamaged),
                new WSAEMap("TS",Entities.TypeOfDamageEnum.TransportStoringFire),new WSAEMap("TV",Entities.TypeOfDamageEnum.TransportVandalism),
                new WSAEMap("FE",Entities.TypeOfDamageEnum.Fire),new WSAEMap("FG",Entities.TypeOfDamageEnum.FireGlass),
                new WSAEMap("FI",Entities.TypeOfDamageEnum.FireInterior),new WSAEMap("FM",Entities.TypeOfDamageEnum.FireMelted),
                new WSAEMap("SB",Entities.TypeOfDamageEnum.StillBurning),new WSAEMap("SD",Entities.TypeOfDamageEnum.StillStolenDamaged),
                new WSAEMap("SF",Entities.TypeOfDamageEnum.StillStolenFired),new WSAEMap("SM",Entities.TypeOfDamageEnum.StillStolenMelted),
                new WSAEMap("SN",Entities.TypeOfDamageEnum.StillStolenNoWeapon),new WSAEMap("SO",Entities.TypeOfDamageEnum.StillStolenOk),
                new WSAEMap("SR",Entities.TypeOfDamageEnum.StillStolenRecovered),new WSAEMap("SZ",Entities.TypeOfDamageEnum.StillStolen),
                new WSAEMap("WR",Entities.TypeOfDamageEnum.Write),new WSAEMap("WS",Entities.TypeOfDamageEnum.WrittenStolen),
                new WSAEMap("WW",Entities.TypeOfDamageEnum.WrittenWear),new WSAEMap("VB",Entities.TypeOfDamageEnum.VandalismBurnt), 
                new WSAEMap("VE",Entities.TypeOfDamageEnum.VandalismGlass),new WSAEMap("VI",Entities.TypeOfDamageEnum.VandalismInterior),
                new WSAEMap("VM",Entities.TypeOfDamageEnum.VandalismMelted),new WSAEMap("VX",Entities.TypeOfDamageEnum.Vandalism),
                new WSAEMap(null,Entities.TypeOfDamageEnum.Uninitialised)};

        /// <summary>
        /// Type Of Damage Mapping
        /// </summary>
        /// <param name="eeNum">type of damage</param>
        /// <param name="aWSVal">type of damage code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void TypeOfDamage(ref Entities.TypeOfDamageEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.TypeOfDamageMap, ref aeVal, ref wsVal, direction);
            // Example: reading "FG" gives FireGlass; writing Vandalism gives "VX".
            aWSVal = (string)wsVal;
            aeeNum = (Entities.TypeOfDamageEnum)aeVal;
        }

        /// <summary>
        /// Airbag Options Mapping: eight Y/N flags, fitted and deployed for driver, passenger, offside and nearside
        /// </summary>
        /// <param name="vehicle">vehicle holding the airbag flags</param>
        /// <param name="aWSVal">airbag options string</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void AirbagOptions(Entities.Vehicle vehicle, ref String aWSVal, bool direction)
        {
            if (direction)
            {
                // Reading works on an uppercase copy and stores it back through the ref parameter,
                // so the caller's string is also uppercased.
                aWSVal = aWSVal.ToUpper();
                // The flags are applied only when the string has exactly eight characters; any
                // other length leaves every flag as it was. Any character other than 'Y' counts as
                // false. Example: "yNnnYyNN" becomes "YNNNYYNN": driver bag fitted but not
                // deployed, passenger bag neither, offside bag fitted and deployed, nearside bag
                // neither.
                if (aWSVal.Length == 8)
                {
                    vehicle.AirBagFittedDriver = (aWSVal[0] == 'Y');
                    vehicle.AirBagDeployedDriver = (aWSVal[1] == 'Y');
                    vehicle.AirBagFittedPassenger = (aWSVal[2] == 'Y');
                    vehicle.AirBagDeployedPassenger = (aWSVal[3] == 'Y');
                    vehicle.AirBagFittedOffside = (aWSVal[4] == 'Y');
                    vehicle.AirBagDeployedOffside = (aWSVal[5] == 'Y');
                    vehicle.AirBagFittedNearside = (aWSVal[6] == 'Y');
                    vehicle.AirBagDeployedNearside = (aWSVal[7] == 'Y');
                }
            }
            else
            {
                // Writing emits the same eight positions in the same order, always exactly eight
                // 'Y' or 'N' characters, so a written string read back restores all flags.
                StringBuilder airbags = new StringBuilder();
                airbags.Append(vehicle.AirBagFittedDriver ? 'Y' : 'N');
                airbags.Append(vehicle.AirBagDeployedDriver ? 'Y' : 'N');
                airbags.Append(vehicle.AirBagFittedPassenger ? 'Y' : 'N');
                airbags.Append(vehicle.AirBagDeployedPassenger ? 'Y' : 'N');
                airbags.Append(vehicle.AirBagFittedOffside ? 'Y' : 'N');
                airbags.Append(vehicle.AirBagDeployedOffside ? 'Y' : 'N');
                airbags.Append(vehicle.AirBagFittedNearside ? 'Y' : 'N');
                airbags.Append(vehicle.AirBagDeployedNearside ? 'Y' : 'N');
                aWSVal = airbags.ToString();
            }
        }

        /// <summary>
        /// "T" maps to NotWaived and "N" to None. Unknown codes read as UnInitialised, which is
        /// written as null.
        /// </summary>
        private static WSAEMap[] ChargesWaivedMap = { 
            new WSAEMap("T",Entities.ChargesWaivedEnum.NotWaived),
            new WSAEMap("Y",Entities.ChargesWaivedEnum.Invoice),new WSAEMap("R",Entities.ChargesWaivedEnum.Repairer),
            new WSAEMap("S",Entities.ChargesWaivedEnum.Salvage),new WSAEMap("A",Entities.ChargesWaivedEnum.All),
            new WSAEMap("N",Entities.ChargesWaivedEnum.None),new WSAEMap(null,Entities.ChargesWaivedEnum.UnInitialised)};

        /// <summary>
        /// Charges Waived Mapping
        /// </summary>
        /// <param name="eeNum">charges waived</param>
        /// <param name="aWSVal">charges waived code</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void ChargesWaived(ref Entities.ChargesWaivedEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            // Example: reading "A" gives All, and reading "X" gives UnInitialised through the null
            // entry.
            MapEnumGeneric(LookupMapWS.ChargesWaivedMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.ChargesWaivedEnum)aeVal;
        }

        /// <summary>
        /// Reading accepts both AD contact codes and the single letters I, O and T; unknown codes
        /// give Uninitialised. Writing picks the AD entry, listed first, so Owner becomes "AD23"
        /// even if it was read from "O", and Uninitialised becomes null.
        /// </summary>
        private static WSAEMap[] IOTReferenceADXXMap = { 
            new WSAEMap("AD22",Entities.IOTReferenceEnum.Insured),
            new WSAEMap("AD23",Entities.IOTReferenceEnum.Owner),new WSAEMap("AD31",Entities.IOTReferenceEnum.ThirdParty),
            new WSAEMap("I",Entities.IOTReferenceEnum.Insured), new WSAEMap("O",Entities.IOTReferenceEnum.Owner),
            new WSAEMap("T",Entities.IOTReferenceEnum.ThirdParty),
            new WSAEMap(null,Entities.IOTReferenceEnum.Uninitialised)
        };

        /// <summary>
        /// IOT Reference Mapping - contact type codes
        /// </summary>
        /// <param name="eeNum">InvoiceTo.InvoiceToReference</param>
        /// <param name="aWSVal">InvoiceToRef</param>
        /// <param name="direction">Direction of mapping (true=Web Service-to-AE, false = AE-to-Web Service)</param>
        public static void IOTReferenceADXX(ref Entities.IOTReferenceEnum aeeNum, ref String aWSVal, bool direction)
        {
            object wsVal = aWSVal;
            Object aeVal = aeeNum;
            MapEnumGeneric(LookupMapWS.IOTReferenceADXXMap, ref aeVal, ref wsVal, direction);
            aWSVal = (string)wsVal;
            aeeNum = (Entities.IOTReferenceEnum)aeVal;
        }

        /// <summary>
        /// Create a WSX tyreposition name from an Aee position
        /// </summary>
        /// <param name="ePos">Tyreposition</param>
        /// <returns>Web service name</returns>
        public static String LookupTyrePosition(Garvidor.Enterprise.Entities.TyrePositionEnum ePos)
        {
            // Six positions have codes, and any other value throws XRecordMapperException.
            switch (ePos)
            {
                case (Garvidor.Enterprise.Entities.TyrePositionEnum.LeftHandOuter):
                    return "LHO";
                case (Garvidor.Enterprise.Entities.TyrePositionEnum.LeftHandInner):
                    return "LHI";
                case (Garvidor.Enterprise.Entities.TyrePositionEnum.RightHandInner):
                    return "RHI";
                case (Garvidor.Enterprise.Entities.TyrePositionEnum.RightHandOuter):
                    return "RHO";
                case (Garvidor.Enterprise.Entities.TyrePositionEnum.Spare01):
                    return "SP1";
                case (Garvidor.Enterprise.Entities.TyrePositionEnum.Spare02):
                    return "SP2";
                default:
                    throw new XRecordMapperException("Invalid tyreposition name");
            }
        }

        /// <summary>
        /// Get a Description for a MessageType
        /// </summary>
        /// <param name="inMessageType">Message Type</param>
        /// <returns>Description</returns>
        public static String MailMessageTypeDesc(Garvidor.Enterprise.Entities.MailMessageTypeEnum inMessageType)
        {
            // Description lookup only, with no mapping. Values without a case, such as
            // AIDAReassessment, return "Unknown" instead of throwing.
            switch (inMessageType)
            {
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.Uninitialised):
                    return "Uninitialised";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.Standard):
                    return "Standard";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.InterimAdvice):
                    return "Interim Advice";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.SalvageNotification):
                    return "Salvage Notification";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.InstructionForm):
                    return "Instruction Form";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.CourtesyCarForm):
                    return "Courtesy Car Form";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.AuthorisationMessage):
                    return "Authorisation Message";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.AuthorityNote):
                    return "Authority Note";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.SalvageInstruction):
                    return "Salvage Instruction";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.EngineersSalvageMessage):
                    return "Engineers Salvage Message";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.AdministrationMessage):
                    return "Administration Message";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.AIDAAssignment):
                    return "AIDA Assignment";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.AIDARCA):
                    return "AIDA RCA";
                case(Garvidor.Enterprise.Entities.MailMessageTypeEnum.AIDAInvoice):
                    return "AIDA Invoice";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Map an enum onto an XProcessVehicle Type name
        /// </summary>
        /// <param name="vehicleType">Enum for Vehicle Type</param>
        /// <returns>A string for the XProcessVehicle Type</returns>
        public static String GetVehicleCheckName(Entities.VehicleCheckEnum vehicleType)
        {
            // This must be lockstepped with the AEE constants
            switch (vehicleType)
            {
                // Each listed check type maps to one STD constant, and every other value falls to
                // UNINITIALIZED, so the result is never null.
                case Entities.VehicleCheckEnum.StdDamageCondition01:
                    return STDDAMAGECONDITION01;
                case Entities.VehicleCheckEnum.StdDamageCondition02:
                    return STDDAMAGECONDITION02;
                case Entities.VehicleCheckEnum.StdDamageSeverity:
                    return STDDAMAGESEVERITY;
                case Entities.VehicleCheckEnum.StdTyres:
                    return STDTYRES;
                case Entities.VehicleCheckEnum.StdConditionRemarks:
                    return STDCONDITIONREMARKS;
                case Entities.VehicleCheckEnum.StdConditionPreAccident:
                    return STDCONDITIONPREACCID;
                case Entities.VehicleCheckEnum.StdConditionSteering:
                    return STDCONDITIONSTEERING;
                case Entities.VehicleCheckEnum.StdConditionBrakes:
                    return STDCONDITIONBRAKES;
                case Entities.VehicleCheckEnum.StdOverallTyreCondition:
                    return STDOVERALLTYRECONDIT;
                default:
                    return UNINITIALIZED;
            }
        }
    }
}
