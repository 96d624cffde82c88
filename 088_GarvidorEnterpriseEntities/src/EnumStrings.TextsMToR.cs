/*
 * Supplies localized display strings for enum members in the Garvidor.Enterprise.Entities
 * namespace, each as a static read-only property on the partial EnumStrings class. Every getter
 * passes one fixed key to ResourceManager.GetString along with the shared _resourceCulture field
 * and returns that result unchanged. The key is the namespace, the enum name and the member name
 * joined by dots. Nothing is cached, so each read does a fresh lookup and follows whatever
 * _resourceCulture holds at that moment. The properties share no state apart from ResourceManager
 * and _resourceCulture, and they can be read in any order.
 */
namespace Garvidor.Enterprise.Entities {
    public partial class EnumStrings {
        
        /// <summary>
        /// Each property name is its resource key with every dot replaced by an underscore. For
        /// example, the key Garvidor.Enterprise.Entities.MethodOpEnum.ApplyAdhesive becomes the
        /// name Garvidor_Enterprise_Entities_MethodOpEnum_ApplyAdhesive. The text users see lives
        /// in the resource data, not in this code.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MethodOpEnum_ApplyAdhesive {
            // Only a get accessor is declared, so callers can read the string but not assign it.
            // The returned value changes only when the resource data or _resourceCulture changes.
            get {
                // The key is a string literal and is not derived from the enum member, for example
                // with nameof. Renaming MethodOpEnum.ApplyAdhesive therefore leaves this key as it
                // is. The literal, the resource entry and the property name have to be edited
                // together to stay in step.
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MethodOpEnum.ApplyAdhesive", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Words run together in a member name, as in CutSlotMigBraze, are carried into the key
        /// exactly as written. No separators are added between them.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MethodOpEnum_CutSlotMigBraze {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MethodOpEnum.CutSlotMigBraze", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Capital runs inside a member name, as in DrillOutUHSS, stay verbatim in the key. The
        /// literal is passed as written, so its exact spelling decides which resource entry is
        /// read.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MethodOpEnum_DrillOutUHSS {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MethodOpEnum.DrillOutUHSS", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read calls GetString again, because the getter stores nothing. A caller that reads
        /// this property repeatedly repeats the lookup every time.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MethodOpEnum_GrindLaser {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MethodOpEnum.GrindLaser", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key uses the member name SeperateAfterGrind exactly as it is spelled. Changing the
        /// spelling only here, or only in the resource entry, would make the lookup reach a
        /// different entry or none.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MethodOpEnum_SeperateAfterGrind {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MethodOpEnum.SeperateAfterGrind", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The MonitoringStatisticTypeEnum group follows the same pattern with a different enum
        /// segment. Here the key
        /// Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.HandleCount maps to this
        /// property. The getters in this group return label text only and read no statistic value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_HandleCount {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.HandleCount", _resourceCulture);
            }
        }
        
        /// <summary>
        /// NonpageSystemMemorySize is spelled the same way in the property name and in the key.
        /// Both must keep that form for the lookup to reach its entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_NonpageSystemMemorySize {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.NonpageSystemMemorySize", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_NumberOfLoggedInUsers {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.NumberOfLoggedInUsers", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PagedMemorySize, PrivateMemorySize, VirtualMemorySize and WorkingSet are label keys
        /// only. These getters attach no unit, scale or conversion, so any byte count shown beside
        /// them is formatted outside these properties.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_PagedMemorySize {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.PagedMemorySize", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_PrivateMemorySize {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.PrivateMemorySize", _resourceCulture);
            }
        }
        
        /// <summary>
        /// StartTime returns a label and performs no date or time formatting. _resourceCulture only
        /// selects which localized label is returned; it has no effect on any time value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_StartTime {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.StartTime", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_ThreadCount {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.ThreadCount", _resourceCulture);
            }
        }
        
        /// <summary>
        /// TotalProcessorTime and UserProcessorTime are separate literals with separate resource
        /// entries. Neither label is built from the other.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_TotalProcessorTime {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.TotalProcessorTime", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_UserProcessorTime {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.UserProcessorTime", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_VirtualMemorySize {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.VirtualMemorySize", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_WorkingSet {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.MonitoringStatisticTypeEnum.WorkingSet", _resourceCulture);
            }
        }
        
        /// <summary>
        /// NewForOldEnum has four keys here: No, TBA, Uninitialised and Yes. Each has its own
        /// property, so the Uninitialised member also has text to display, like the others.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_NewForOldEnum_No {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.NewForOldEnum.No", _resourceCulture);
            }
        }
        
        /// <summary>
        /// The key segment TBA keeps its capitals exactly as in the member name. Changing the case
        /// in the literal alone could stop the lookup from matching its entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_NewForOldEnum_TBA {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.NewForOldEnum.TBA", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_NewForOldEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.NewForOldEnum.Uninitialised", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_NewForOldEnum_Yes {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.NewForOldEnum.Yes", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Only single members have properties here. The six OpinionFlagsEnum keys cover Corprot,
        /// MET, Paint, Panel, PanelSize and Price. No key names a combination of them.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_Corprot {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.OpinionFlagsEnum.Corprot", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_MET {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.OpinionFlagsEnum.MET", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_Paint {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.OpinionFlagsEnum.Paint", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_Panel {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.OpinionFlagsEnum.Panel", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PanelSize is a complete literal of its own and is not formed by extending the Panel key.
        /// The two are looked up independently and can carry unrelated text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_PanelSize {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.OpinionFlagsEnum.PanelSize", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_Price {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.OpinionFlagsEnum.Price", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PaintFinishEnum has eight keys here. Digits inside member names, as in Metallic2Coat,
        /// are plain key text. The getter never parses them or treats them as numbers.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_ClearOverBase {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.ClearOverBase", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_Metallic2Coat {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.Metallic2Coat", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_Pearlescent {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.Pearlescent", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_SolidColour {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.SolidColour", _resourceCulture);
            }
        }
        
        /// <summary>
        /// TTS22SolidCOB and TTS2DirectGloss differ in the digits after TTS. Each key is matched as
        /// a whole string, so each reaches its own entry, and the shorter text is not treated as a
        /// prefix of the longer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS22SolidCOB {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.TTS22SolidCOB", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2DirectGloss {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.TTS2DirectGloss", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2MetallicCOB {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.TTS2MetallicCOB", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2PearlCOB {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintFinishEnum.TTS2PearlCOB", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PaintTypeEnum has three keys. Two of them, PaintMethod and PaintType, repeat the word
        /// Paint from the enum name, so a key reads
        /// Garvidor.Enterprise.Entities.PaintTypeEnum.PaintType with Paint twice. That repetition
        /// is part of the literal.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PaintTypeEnum_Miscellaneous {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintTypeEnum.Miscellaneous", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintTypeEnum_PaintMethod {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintTypeEnum.PaintMethod", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaintTypeEnum_PaintType {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaintTypeEnum.PaintType", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PartTypeEnum has five keys. Within this group the properties are not in alphabetical
        /// order, because ZendarexSalvage comes before Exchange, so find a member by its name
        /// rather than by its position.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PartTypeEnum_ZendarexSalvage {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartTypeEnum.ZendarexSalvage", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PartTypeEnum_Exchange {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartTypeEnum.Exchange", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PartTypeEnum_Parallel {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartTypeEnum.Parallel", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SecondHand and Parallel are separate literals in the PartTypeEnum segment. Adding a new
        /// part type needs its own property and its own resource entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PartTypeEnum_SecondHand {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartTypeEnum.SecondHand", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PartTypeEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartTypeEnum.Uninitialised", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PartyEnum has three keys. Occupant and ThirdParty are looked up the same way as every
        /// other member, with no party-specific logic in the getter.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PartyEnum_Occupant {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartyEnum.Occupant", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PartyEnum_ThirdParty {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartyEnum.ThirdParty", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This member is spelled Uninitialized, with a z, and the key repeats that spelling. The
        /// Uninitialised members of NewForOldEnum, PartTypeEnum and later enums use an s. Each key
        /// also contains its own enum name, so they are separate entries either way.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PartyEnum_Uninitialized {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PartyEnum.Uninitialized", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PaymentStatusEnum has seven keys. The getters return a label for each status only and do
        /// not check or enforce any order between statuses such as Pending, Payable and Paid.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_AwaitingAuthorisation {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaymentStatusEnum.AwaitingAuthorisation", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_NotPayable {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaymentStatusEnum.NotPayable", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_Paid {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaymentStatusEnum.Paid", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_Payable {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaymentStatusEnum.Payable", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PaymentInProgress and PaymentRequested share the Payment prefix but are unrelated
        /// literals. Each returns only the text stored under its own key.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_PaymentInProgress {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaymentStatusEnum.PaymentInProgress", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_PaymentRequested {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaymentStatusEnum.PaymentRequested", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_Pending {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PaymentStatusEnum.Pending", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PermissionTypeEnum has twenty-two keys here. Reading one of these properties only
        /// fetches a label. It neither grants nor tests any permission.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_AdministerUsers {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.AdministerUsers", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Members that start with a lower-case prefix, as in aeHasFenvivexMessaging, keep that
        /// lower-case start in both the property name and the key. The mixed case is part of the
        /// literal that must match the resource entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasFenvivexMessaging {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.aeHasFenvivexMessaging", _resourceCulture);
            }
        }
        
        /// <summary>
        /// aeHasAccess, chHasAccess and fnHasAccess share the ending HasAccess but are three
        /// separate keys. The prefix is part of each literal, so each one returns its own text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasAccess {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.aeHasAccess", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasZendarexSalvage {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.aeHasZendarexSalvage", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasLiteOnly {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.aeHasLiteOnly", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasMobileAccess {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.aeHasMobileAccess", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasReverseQuote {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.aeHasReverseQuote", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chAssessmentHistory {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chAssessmentHistory", _resourceCulture);
            }
        }
        
        /// <summary>
        /// chAuthorisationMailDetails and chMailDetails are distinct keys. The longer one is not
        /// composed from the shorter, and each has its own resource entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chAuthorisationMailDetails {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chAuthorisationMailDetails", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chFullReport {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chFullReport", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chHasAccess {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chHasAccess", _resourceCulture);
            }
        }
        
        /// <summary>
        /// chImageComments and chImages are looked up independently. Removing or renaming one key
        /// leaves the other lookup unaffected.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chImageComments {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chImageComments", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chImages {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chImages", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chLocalNotes {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chLocalNotes", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chMailDetails {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chMailDetails", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chRepairInformation {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chRepairInformation", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chTotalLoss {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.chTotalLoss", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_fnHasAccess {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.fnHasAccess", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Invoice, ManufacturerAssessments, MotorbikeAssessments and TTSAssessments have no
        /// lower-case prefix. They still sit in the same PermissionTypeEnum key space as the
        /// prefixed members, with the same key format.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_Invoice {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.Invoice", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_ManufacturerAssessments {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.ManufacturerAssessments", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_MotorbikeAssessments {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.MotorbikeAssessments", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_TTSAssessments {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermissionTypeEnum.TTSAssessments", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PermitTypeEnum has three keys. PermitTypeEnum, PropertyTypeEnum and RegistrationTypeEnum
        /// each have an Unknown member. Each key contains its enum name, so the three Unknown
        /// labels are separate entries and can hold different text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PermitTypeEnum_National {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermitTypeEnum.National", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermitTypeEnum_State {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermitTypeEnum.State", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PermitTypeEnum_Unknown {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PermitTypeEnum.Unknown", _resourceCulture);
            }
        }
        
        /// <summary>
        /// PropertyTypeEnum has five keys: Building, Farm, Machine, Unknown and Vehicle. Each is
        /// fetched by its own literal, with no shared fallback between them.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_Building {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PropertyTypeEnum.Building", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_Farm {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PropertyTypeEnum.Farm", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_Machine {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PropertyTypeEnum.Machine", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_Unknown {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PropertyTypeEnum.Unknown", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_Vehicle {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.PropertyTypeEnum.Vehicle", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RegistrationTypeEnum has three keys. NonCommercial is a literal of its own; it is not
        /// produced by negating or prefixing the Commercial text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RegistrationTypeEnum_Commercial {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RegistrationTypeEnum.Commercial", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RegistrationTypeEnum_NonCommercial {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RegistrationTypeEnum.NonCommercial", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RegistrationTypeEnum_Unknown {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RegistrationTypeEnum.Unknown", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepairActionEnum has six keys. Its Paint key differs from the Paint key of
        /// OpinionFlagsEnum because the enum segment differs, so the two labels can differ.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairActionEnum_Blend {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairActionEnum.Blend", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairActionEnum_Other {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairActionEnum.Other", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairActionEnum_Paint {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairActionEnum.Paint", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Renew and RenewPart are distinct keys. The getter does no prefix matching, so a lookup
        /// for one never returns the other's text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairActionEnum_Renew {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairActionEnum.Renew", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairActionEnum_RenewPart {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairActionEnum.RenewPart", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairActionEnum_Repair {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairActionEnum.Repair", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepairerAbleToAuthoriseEnum uses the same member names as NewForOldEnum: No, TBA,
        /// Uninitialised and Yes. The enum segment in each key keeps the two sets of labels apart.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_No {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairerAbleToAuthoriseEnum.No", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_TBA {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairerAbleToAuthoriseEnum.TBA", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairerAbleToAuthoriseEnum.Uninitialised", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_Yes {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairerAbleToAuthoriseEnum.Yes", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepairerApprovalTypeEnum has three keys: Approved, NonApproved and Uninitialised. Each
        /// returns its label without any approval logic.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_Approved {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairerApprovalTypeEnum.Approved", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_NonApproved {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairerApprovalTypeEnum.NonApproved", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairerApprovalTypeEnum.Uninitialised", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepairMethodEnum has twenty-eight keys, the largest group here. Its member names contain
        /// underscores, so a property name cannot be turned back into its key by replacing every
        /// underscore with a dot. Doing that to ..._RepairMethodEnum_Alignment_V gives
        /// ...RepairMethodEnum.Alignment.V, but the key is ...RepairMethodEnum.Alignment_V.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Alignment_V {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Alignment_V", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Check_P {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Check_P", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Check_P and Check_PE differ only in the suffix after the underscore. Each literal is
        /// looked up whole, so Check_P never matches the Check_PE entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Check_PE {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Check_PE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// CorrosionProtection has four keys here, with the suffixes H, HE, U and UE. Each suffix
        /// is kept verbatim after the underscore and selects its own entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_H {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.CorrosionProtection_H", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_HE {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.CorrosionProtection_HE", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_U {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.CorrosionProtection_U", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_UE {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.CorrosionProtection_UE", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Dent_D {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Dent_D", _resourceCulture);
            }
        }
        
        /// <summary>
        /// NewPartPaint_LE through NewPartPaint_LE4 are five separate literals. The trailing digit
        /// is plain text and is not a computed index, so adding another such member needs its own
        /// property and resource entry.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.NewPartPaint_LE", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE1 {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.NewPartPaint_LE1", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE2 {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.NewPartPaint_LE2", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE3 {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.NewPartPaint_LE3", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE4 {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.NewPartPaint_LE4", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_PossibleDamage_R {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.PossibleDamage_R", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Renew_E and Renew_ET share the Renew_E start. They are still two complete keys with
        /// independent resource entries.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Renew_E {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Renew_E", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Renew_ET {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Renew_ET", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_RenewPartialPart_TE {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.RenewPartialPart_TE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// Repair_I, Repair_IE, Repair_IT, Repair_N and Repair_NE are five distinct keys. All of
        /// them share the Repair segment, and only the text after the underscore tells them apart.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_I {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Repair_I", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_IE {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Repair_IE", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_IT {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Repair_IT", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_N {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Repair_N", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_NE {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Repair_NE", _resourceCulture);
            }
        }
        
        /// <summary>
        /// RepairPaint_LI and RepairPaint_LI1 differ by a trailing digit. That digit is part of the
        /// key text, so the two keys return separate strings.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_RepairPaint_LI {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.RepairPaint_LI", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_RepairPaint_LI1 {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.RepairPaint_LI1", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Specialist_S {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Specialist_S", _resourceCulture);
            }
        }
        
        /// <summary>
        /// SpotRepair_LS and SurfacePaint_L both carry suffixes that begin with L. The full member
        /// name before the underscore still differs, so the keys never collide.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_SpotRepair_LS {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.SpotRepair_LS", _resourceCulture);
            }
        }
        
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_SurfacePaint_L {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.SurfacePaint_L", _resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last property in the class. Like the other Uninitialised members, it returns
        /// only a label string and does not itself signal whether any value is unset.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Uninitialised {
            get {
                return ResourceManager.GetString("Garvidor.Enterprise.Entities.RepairMethodEnum.Uninitialised", _resourceCulture);
            }
        }
    }
}
