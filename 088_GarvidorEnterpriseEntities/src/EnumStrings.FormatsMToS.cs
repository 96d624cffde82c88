/*
 * Exposes one public static, parameterless method per enumeration value, and each returns the
 * string held by the class member whose name is the method's name without the trailing Format.
 * Apart from reading that one member, a method does nothing else, and no method calls another, so
 * they can be called in any order and from any number of places. Because each is a static method
 * returning string, it can also be passed as a Func<string> method group where a delegate is
 * needed instead of a value. The methods cover enumeration families from MaterialTypeEnum through
 * SalvageActionEnum, and each family's values sit together.
 */
namespace Garvidor.Enterprise.Entities
{
    public partial class EnumStrings
    {
		
					/// <summary>
					/// The name is built from three pieces: the namespace with its dots turned into
					/// underscores (Garvidor_Enterprise_Entities), then _MaterialTypeEnum_Metal,
					/// then Format. Dropping that final Format gives
					/// Garvidor_Enterprise_Entities_MaterialTypeEnum_Metal, which is the member
					/// returned. Every method below follows this rule, so renaming either the
					/// method or the member means renaming the other to match.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_MetalFormat()
					{
						// No argument is taken and nothing is added to the member's text. The
						// result is whatever that member yields at the moment of the call.
						return Garvidor_Enterprise_Entities_MaterialTypeEnum_Metal;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_PlasticFormat()
					{
						return Garvidor_Enterprise_Entities_MaterialTypeEnum_Plastic;
					}
				
		
					/// <summary>
					/// Unknown also appears in PermitTypeEnum, PropertyTypeEnum and
					/// RegistrationTypeEnum. Each family's method returns only its own member, so
					/// calling another family's Unknown method reads a different member, even if
					/// the texts happen to be equal.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_UnknownFormat()
					{
						return Garvidor_Enterprise_Entities_MaterialTypeEnum_Unknown;
					}
				
		
					/// <summary>
					/// MessageTypeIdentifierEnum members are upper case, and some contain
					/// underscores. The method copies them exactly and attaches Format with no
					/// separator, so INSTR_CONF becomes ..._INSTR_CONFFormat. Splitting that name
					/// on underscores gives CONFFormat as the last piece, not CONF.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_ANYFormat()
					{
						return Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_ANY;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_ASSESSMENTFormat()
					{
						return Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_ASSESSMENT;
					}
				
		
					/// <summary>
					/// INSTR_CONF and INSTR_MAIL share the INSTR_ part and differ only after it. A
					/// lookup that matches on the start of a name would find both methods.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_INSTR_CONFFormat()
					{
						return Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_INSTR_CONF;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_INSTR_MAILFormat()
					{
						return Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_INSTR_MAIL;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_PINGFormat()
					{
						return Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_PING;
					}
				
		
					/// <summary>
					/// REVERSE_QUOTE holds an underscore inside the value's own name. Counting
					/// underscores therefore cannot reliably separate the family name from the
					/// value name in these method names. Removing the known prefix and the Format
					/// suffix can.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_REVERSE_QUOTEFormat()
					{
						return Garvidor_Enterprise_Entities_MessageTypeIdentifierEnum_REVERSE_QUOTE;
					}
				
		
					/// <summary>
					/// The MethodOpEnum methods return text only. They take no part in ordering or
					/// combining the operations their names list.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MethodOpEnum_ApplyAdhesiveFormat()
					{
						return Garvidor_Enterprise_Entities_MethodOpEnum_ApplyAdhesive;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MethodOpEnum_CutSlotMigBrazeFormat()
					{
						return Garvidor_Enterprise_Entities_MethodOpEnum_CutSlotMigBraze;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MethodOpEnum_DrillOutUHSSFormat()
					{
						return Garvidor_Enterprise_Entities_MethodOpEnum_DrillOutUHSS;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MethodOpEnum_GrindLaserFormat()
					{
						return Garvidor_Enterprise_Entities_MethodOpEnum_GrindLaser;
					}
				
		
					/// <summary>
					/// The method name copies the member name letter for letter, including the
					/// spelling SeperateAfterGrind. A search using any other spelling will not find
					/// this method or its member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MethodOpEnum_SeperateAfterGrindFormat()
					{
						return Garvidor_Enterprise_Entities_MethodOpEnum_SeperateAfterGrind;
					}
				
		
					/// <summary>
					/// The eleven methods from here to WorkingSetFormat each return a string,
					/// whatever their names suggest. A start time, a memory size or a processor
					/// time arrives as text, not as a date, number or duration, and parsing is up
					/// to the caller.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_HandleCountFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_HandleCount;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_NonpageSystemMemorySizeFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_NonpageSystemMemorySize;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_NumberOfLoggedInUsersFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_NumberOfLoggedInUsers;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_PagedMemorySizeFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_PagedMemorySize;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_PrivateMemorySizeFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_PrivateMemorySize;
					}
				
		
					/// <summary>
					/// StartTimeFormat returns only the member's text and takes no time value. No
					/// date or time formatting happens here, despite the Format in the name.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_StartTimeFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_StartTime;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_ThreadCountFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_ThreadCount;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_TotalProcessorTimeFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_TotalProcessorTime;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_UserProcessorTimeFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_UserProcessorTime;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_VirtualMemorySizeFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_VirtualMemorySize;
					}
				
		
					public static string Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_WorkingSetFormat()
					{
						return Garvidor_Enterprise_Entities_MonitoringStatisticTypeEnum_WorkingSet;
					}
				
		
					/// <summary>
					/// NewForOldEnum has four values: No, TBA, Uninitialised and Yes.
					/// RepairerAbleToAuthoriseEnum and RepairsAuthorisedEnum use the same four
					/// names. Each method returns its own family's member, so a call copied from
					/// one family to another must have its family segment changed too, or it reads
					/// the wrong member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_NewForOldEnum_NoFormat()
					{
						return Garvidor_Enterprise_Entities_NewForOldEnum_No;
					}
				
		
					public static string Garvidor_Enterprise_Entities_NewForOldEnum_TBAFormat()
					{
						return Garvidor_Enterprise_Entities_NewForOldEnum_TBA;
					}
				
		
					/// <summary>
					/// Uninitialised is spelled with an s here, as in PartTypeEnum,
					/// RepairerApprovalTypeEnum, RepairMethodEnum and RulesTypeEnum. The PartyEnum
					/// method further down uses the z spelling, so a name search for one spelling
					/// misses the other.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_NewForOldEnum_UninitialisedFormat()
					{
						return Garvidor_Enterprise_Entities_NewForOldEnum_Uninitialised;
					}
				
		
					public static string Garvidor_Enterprise_Entities_NewForOldEnum_YesFormat()
					{
						return Garvidor_Enterprise_Entities_NewForOldEnum_Yes;
					}
				
		
					/// <summary>
					/// Each of the six OpinionFlagsEnum methods maps one single member name to its
					/// text. None takes an argument, so no method here produces text for several of
					/// these flags at once.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_CorprotFormat()
					{
						return Garvidor_Enterprise_Entities_OpinionFlagsEnum_Corprot;
					}
				
		
					public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_METFormat()
					{
						return Garvidor_Enterprise_Entities_OpinionFlagsEnum_MET;
					}
				
		
					public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_PaintFormat()
					{
						return Garvidor_Enterprise_Entities_OpinionFlagsEnum_Paint;
					}
				
		
					public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_PanelFormat()
					{
						return Garvidor_Enterprise_Entities_OpinionFlagsEnum_Panel;
					}
				
		
					/// <summary>
					/// PanelFormat and PanelSizeFormat are separate methods that read separate
					/// members. A lookup that matches on the start of a name would hit both.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_PanelSizeFormat()
					{
						return Garvidor_Enterprise_Entities_OpinionFlagsEnum_PanelSize;
					}
				
		
					public static string Garvidor_Enterprise_Entities_OpinionFlagsEnum_PriceFormat()
					{
						return Garvidor_Enterprise_Entities_OpinionFlagsEnum_Price;
					}
				
		
					/// <summary>
					/// PaintFinishEnum has eight methods. Four of them start with TTS followed by
					/// digits, and those digits are part of the member name that each method copies
					/// exactly.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_ClearOverBaseFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_ClearOverBase;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_Metallic2CoatFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_Metallic2Coat;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_PearlescentFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_Pearlescent;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_SolidColourFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_SolidColour;
					}
				
		
					/// <summary>
					/// TTS22SolidCOB has two 2s, while the three methods after it have one. When
					/// copying one of these methods to add a value, check the digits after TTS as
					/// well as the words, or the method will read the wrong member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS22SolidCOBFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_TTS22SolidCOB;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2DirectGlossFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2DirectGloss;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2MetallicCOBFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2MetallicCOB;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2PearlCOBFormat()
					{
						return Garvidor_Enterprise_Entities_PaintFinishEnum_TTS2PearlCOB;
					}
				
		
					/// <summary>
					/// The PaintTypeEnum methods return text only, and none is tied to the
					/// PaintFinishEnum methods above. The two families are separate member sets.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PaintTypeEnum_MiscellaneousFormat()
					{
						return Garvidor_Enterprise_Entities_PaintTypeEnum_Miscellaneous;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaintTypeEnum_PaintMethodFormat()
					{
						return Garvidor_Enterprise_Entities_PaintTypeEnum_PaintMethod;
					}
				
		
					/// <summary>
					/// The member name PaintType repeats the family word, which gives
					/// ..._PaintTypeEnum_PaintTypeFormat. Strip only the trailing Format to get the
					/// member name; removing any other occurrence of PaintType breaks the match.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PaintTypeEnum_PaintTypeFormat()
					{
						return Garvidor_Enterprise_Entities_PaintTypeEnum_PaintType;
					}
				
		
					/// <summary>
					/// PartTypeEnum includes Uninitialised beside its four part kinds. Like every
					/// other value, it has its own method and member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PartTypeEnum_ZendarexSalvageFormat()
					{
						return Garvidor_Enterprise_Entities_PartTypeEnum_ZendarexSalvage;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PartTypeEnum_ExchangeFormat()
					{
						return Garvidor_Enterprise_Entities_PartTypeEnum_Exchange;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PartTypeEnum_ParallelFormat()
					{
						return Garvidor_Enterprise_Entities_PartTypeEnum_Parallel;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PartTypeEnum_SecondHandFormat()
					{
						return Garvidor_Enterprise_Entities_PartTypeEnum_SecondHand;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PartTypeEnum_UninitialisedFormat()
					{
						return Garvidor_Enterprise_Entities_PartTypeEnum_Uninitialised;
					}
				
		
					/// <summary>
					/// PartyEnum has three methods: Occupant, ThirdParty and Uninitialized.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PartyEnum_OccupantFormat()
					{
						return Garvidor_Enterprise_Entities_PartyEnum_Occupant;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PartyEnum_ThirdPartyFormat()
					{
						return Garvidor_Enterprise_Entities_PartyEnum_ThirdParty;
					}
				
		
					/// <summary>
					/// Uninitialized is spelled with a z here, unlike the s used by the other
					/// families in this class. The method keeps its member's spelling, so code that
					/// builds these names from one fixed spelling would not match this pair.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PartyEnum_UninitializedFormat()
					{
						return Garvidor_Enterprise_Entities_PartyEnum_Uninitialized;
					}
				
		
					/// <summary>
					/// The seven PaymentStatusEnum methods return text only. Nothing here expresses
					/// which status follows which, and nothing stops a caller asking for any status
					/// text at any time.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_AwaitingAuthorisationFormat()
					{
						return Garvidor_Enterprise_Entities_PaymentStatusEnum_AwaitingAuthorisation;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_NotPayableFormat()
					{
						return Garvidor_Enterprise_Entities_PaymentStatusEnum_NotPayable;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_PaidFormat()
					{
						return Garvidor_Enterprise_Entities_PaymentStatusEnum_Paid;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_PayableFormat()
					{
						return Garvidor_Enterprise_Entities_PaymentStatusEnum_Payable;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_PaymentInProgressFormat()
					{
						return Garvidor_Enterprise_Entities_PaymentStatusEnum_PaymentInProgress;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_PaymentRequestedFormat()
					{
						return Garvidor_Enterprise_Entities_PaymentStatusEnum_PaymentRequested;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PaymentStatusEnum_PendingFormat()
					{
						return Garvidor_Enterprise_Entities_PaymentStatusEnum_Pending;
					}
				
		
					/// <summary>
					/// PermissionTypeEnum member names mix unprefixed words with lower-case
					/// prefixes such as ae, ch and fn. Those prefixes stay lower case inside the
					/// method name, as in ..._PermissionTypeEnum_aeHasAccessFormat, so a
					/// case-sensitive lookup must match them exactly.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_AdministerUsersFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_AdministerUsers;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasFenvivexMessagingFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasFenvivexMessaging;
					}
				
		
					/// <summary>
					/// aeHasAccess, chHasAccess and fnHasAccess differ only in their two-letter
					/// prefix. Each has its own method and member, and a call written with the
					/// wrong prefix still compiles but reads another member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasAccessFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasAccess;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasZendarexSalvageFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasZendarexSalvage;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasLiteOnlyFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasLiteOnly;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasMobileAccessFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasMobileAccess;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasReverseQuoteFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_aeHasReverseQuote;
					}
				
		
					/// <summary>
					/// The ch-prefixed methods run from chAssessmentHistory to chTotalLoss. Like
					/// the rest, each reads exactly one member and does not check any permission
					/// itself.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chAssessmentHistoryFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chAssessmentHistory;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chAuthorisationMailDetailsFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chAuthorisationMailDetails;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chFullReportFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chFullReport;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chHasAccessFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chHasAccess;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chImageCommentsFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chImageComments;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chImagesFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chImages;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chLocalNotesFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chLocalNotes;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chMailDetailsFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chMailDetails;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chRepairInformationFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chRepairInformation;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_chTotalLossFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_chTotalLoss;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_fnHasAccessFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_fnHasAccess;
					}
				
		
					/// <summary>
					/// Invoice and the three ...Assessments values have no lower-case prefix. They
					/// take the same name shape as AdministerUsers at the top of this family.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_InvoiceFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_Invoice;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_ManufacturerAssessmentsFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_ManufacturerAssessments;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_MotorbikeAssessmentsFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_MotorbikeAssessments;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermissionTypeEnum_TTSAssessmentsFormat()
					{
						return Garvidor_Enterprise_Entities_PermissionTypeEnum_TTSAssessments;
					}
				
		
					/// <summary>
					/// PermitTypeEnum has three methods: National, State and Unknown. Each returns
					/// only its own member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PermitTypeEnum_NationalFormat()
					{
						return Garvidor_Enterprise_Entities_PermitTypeEnum_National;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermitTypeEnum_StateFormat()
					{
						return Garvidor_Enterprise_Entities_PermitTypeEnum_State;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PermitTypeEnum_UnknownFormat()
					{
						return Garvidor_Enterprise_Entities_PermitTypeEnum_Unknown;
					}
				
		
					/// <summary>
					/// The five PropertyTypeEnum methods return their members' text only. Unknown
					/// here is a separate member from the Unknown values of MaterialTypeEnum,
					/// PermitTypeEnum and RegistrationTypeEnum.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_BuildingFormat()
					{
						return Garvidor_Enterprise_Entities_PropertyTypeEnum_Building;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_FarmFormat()
					{
						return Garvidor_Enterprise_Entities_PropertyTypeEnum_Farm;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_MachineFormat()
					{
						return Garvidor_Enterprise_Entities_PropertyTypeEnum_Machine;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_UnknownFormat()
					{
						return Garvidor_Enterprise_Entities_PropertyTypeEnum_Unknown;
					}
				
		
					public static string Garvidor_Enterprise_Entities_PropertyTypeEnum_VehicleFormat()
					{
						return Garvidor_Enterprise_Entities_PropertyTypeEnum_Vehicle;
					}
				
		
					/// <summary>
					/// RegistrationTypeEnum has three methods: Commercial, NonCommercial and
					/// Unknown. Commercial is the ending of NonCommercial, so a lookup that matches
					/// on the end of a name before Format would find both.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RegistrationTypeEnum_CommercialFormat()
					{
						return Garvidor_Enterprise_Entities_RegistrationTypeEnum_Commercial;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RegistrationTypeEnum_NonCommercialFormat()
					{
						return Garvidor_Enterprise_Entities_RegistrationTypeEnum_NonCommercial;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RegistrationTypeEnum_UnknownFormat()
					{
						return Garvidor_Enterprise_Entities_RegistrationTypeEnum_Unknown;
					}
				
		
					/// <summary>
					/// RepairActionEnum has six methods. Their names do not overlap with those of
					/// RepairMethodEnum, which appears further down.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairActionEnum_BlendFormat()
					{
						return Garvidor_Enterprise_Entities_RepairActionEnum_Blend;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairActionEnum_OtherFormat()
					{
						return Garvidor_Enterprise_Entities_RepairActionEnum_Other;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairActionEnum_PaintFormat()
					{
						return Garvidor_Enterprise_Entities_RepairActionEnum_Paint;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairActionEnum_RenewFormat()
					{
						return Garvidor_Enterprise_Entities_RepairActionEnum_Renew;
					}
				
		
					/// <summary>
					/// RenewPart and Renew are separate members with separate methods. A match on
					/// the start of the value name would return both, so lookups must compare the
					/// full name.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairActionEnum_RenewPartFormat()
					{
						return Garvidor_Enterprise_Entities_RepairActionEnum_RenewPart;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairActionEnum_RepairFormat()
					{
						return Garvidor_Enterprise_Entities_RepairActionEnum_Repair;
					}
				
		
					/// <summary>
					/// RepairerAbleToAuthoriseEnum repeats the No, TBA, Uninitialised and Yes set
					/// of NewForOldEnum. Only the family segment in the method name tells these
					/// methods apart.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_NoFormat()
					{
						return Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_No;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_TBAFormat()
					{
						return Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_TBA;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_UninitialisedFormat()
					{
						return Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_Uninitialised;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_YesFormat()
					{
						return Garvidor_Enterprise_Entities_RepairerAbleToAuthoriseEnum_Yes;
					}
				
		
					/// <summary>
					/// RepairerApprovalTypeEnum has three methods: Approved, NonApproved and
					/// Uninitialised. As with Commercial and NonCommercial above, Approved is the
					/// ending of NonApproved.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_ApprovedFormat()
					{
						return Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_Approved;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_NonApprovedFormat()
					{
						return Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_NonApproved;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_UninitialisedFormat()
					{
						return Garvidor_Enterprise_Entities_RepairerApprovalTypeEnum_Uninitialised;
					}
				
		
					/// <summary>
					/// RepairMethodEnum names end in one to three capital letters after an
					/// underscore, sometimes followed by a digit. Format is attached straight after
					/// them, so Alignment_V becomes ..._Alignment_VFormat. Removing the six letters
					/// of Format, and nothing more, recovers the member name.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Alignment_VFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Alignment_V;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Check_PFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Check_P;
					}
				
		
					/// <summary>
					/// Check_P and Check_PE are distinct members. Removing Format from
					/// ..._Check_PEFormat gives ..._Check_PE, not ..._Check_P.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Check_PEFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Check_PE;
					}
				
		
					/// <summary>
					/// The four CorrosionProtection methods differ only in the letters after the
					/// underscore: H, HE, U and UE. Each of them reads its own member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_HFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_H;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_HEFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_HE;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_UFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_U;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_UEFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_CorrosionProtection_UE;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Dent_DFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Dent_D;
					}
				
		
					/// <summary>
					/// NewPartPaint_LE and LE1 to LE4 are five separate methods. For example,
					/// ..._NewPartPaint_LE3Format minus Format gives ..._NewPartPaint_LE3, so the
					/// digit belongs to the member name and is not part of the suffix.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LEFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE1Format()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE1;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE2Format()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE2;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE3Format()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE3;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE4Format()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_NewPartPaint_LE4;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_PossibleDamage_RFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_PossibleDamage_R;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Renew_EFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Renew_E;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Renew_ETFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Renew_ET;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_RenewPartialPart_TEFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_RenewPartialPart_TE;
					}
				
		
					/// <summary>
					/// Repair_I, Repair_IE, Repair_IT, Repair_N and Repair_NE share the Repair_
					/// stem. Each suffix selects a different member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_IFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_I;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_IEFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_IE;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_ITFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_IT;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_NFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_N;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_NEFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Repair_NE;
					}
				
		
					/// <summary>
					/// RepairPaint_LI and RepairPaint_LI1 are separate methods, and the trailing 1
					/// is part of the member name.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_RepairPaint_LIFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_RepairPaint_LI;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_RepairPaint_LI1Format()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_RepairPaint_LI1;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_Specialist_SFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Specialist_S;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_SpotRepair_LSFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_SpotRepair_LS;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_SurfacePaint_LFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_SurfacePaint_L;
					}
				
		
					/// <summary>
					/// Uninitialised closes the RepairMethodEnum family. It has no underscore code
					/// after it, unlike the other values in this family.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairMethodEnum_UninitialisedFormat()
					{
						return Garvidor_Enterprise_Entities_RepairMethodEnum_Uninitialised;
					}
				
		
					/// <summary>
					/// RepairsAuthorisedEnum is the third family with the No, TBA, Uninitialised
					/// and Yes set. It is distinguished from RepairerAbleToAuthoriseEnum and
					/// NewForOldEnum only by its family segment.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_NoFormat()
					{
						return Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_No;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_TBAFormat()
					{
						return Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_TBA;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_UninitialisedFormat()
					{
						return Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_Uninitialised;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_YesFormat()
					{
						return Garvidor_Enterprise_Entities_RepairsAuthorisedEnum_Yes;
					}
				
		
					/// <summary>
					/// ReportTypeEnum has eight methods, and none of them produces a report. Each
					/// returns only the text of its member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_AssessmentFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_Assessment;
					}
				
		
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_CyriTorCalculationFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_CyriTorCalculation;
					}
				
		
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_ImageFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_Image;
					}
				
		
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_MailFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_Mail;
					}
				
		
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_PrintInstructionFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_PrintInstruction;
					}
				
		
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_VersionCompareFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_VersionCompare;
					}
				
		
					/// <summary>
					/// VersionedAssessment and VersionedMail are separate members from Assessment
					/// and Mail. A match on the end of a name would find both the plain and the
					/// versioned method.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_VersionedAssessmentFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_VersionedAssessment;
					}
				
		
					public static string Garvidor_Enterprise_Entities_ReportTypeEnum_VersionedMailFormat()
					{
						return Garvidor_Enterprise_Entities_ReportTypeEnum_VersionedMail;
					}
				
		
					/// <summary>
					/// RulesTypeEnum has eight methods, including Uninitialised. The two Validation
					/// values, UniversalValidation and WorkProviderValidation, each read their own
					/// member.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ZendarexSourceFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_ZendarexSource;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ClientActionAvailableFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_ClientActionAvailable;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_DocumentExportFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_DocumentExport;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ImageExportFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_ImageExport;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_ReportVisibilityFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_ReportVisibility;
					}
				
		
					/// <summary>
					/// Uninitialised sits among the other values in alphabetical position rather
					/// than at the end of its family. Its method still follows the same naming
					/// rule.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_UninitialisedFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_Uninitialised;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_UniversalValidationFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_UniversalValidation;
					}
				
		
					public static string Garvidor_Enterprise_Entities_RulesTypeEnum_WorkProviderValidationFormat()
					{
						return Garvidor_Enterprise_Entities_RulesTypeEnum_WorkProviderValidation;
					}
				
		
					/// <summary>
					/// SalvageActionEnum has five methods, from Circularise to OwnerRetains. They
					/// return text only and carry out no salvage action.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_SalvageActionEnum_CirculariseFormat()
					{
						return Garvidor_Enterprise_Entities_SalvageActionEnum_Circularise;
					}
				
		
					public static string Garvidor_Enterprise_Entities_SalvageActionEnum_InformationOnlyFormat()
					{
						return Garvidor_Enterprise_Entities_SalvageActionEnum_InformationOnly;
					}
				
		
					/// <summary>
					/// MoveAndCircularise is one member, not Circularise and MoveVehicle combined.
					/// Each of the three has its own method.
					/// </summary>
					public static string Garvidor_Enterprise_Entities_SalvageActionEnum_MoveAndCirculariseFormat()
					{
						return Garvidor_Enterprise_Entities_SalvageActionEnum_MoveAndCircularise;
					}
				
		
					public static string Garvidor_Enterprise_Entities_SalvageActionEnum_MoveVehicleFormat()
					{
						return Garvidor_Enterprise_Entities_SalvageActionEnum_MoveVehicle;
					}
				
		
					public static string Garvidor_Enterprise_Entities_SalvageActionEnum_OwnerRetainsFormat()
					{
						// OwnerRetains is the last value in this class. A new value is added by
						// writing another method of the same shape whose name is the member's name
						// plus Format.
						return Garvidor_Enterprise_Entities_SalvageActionEnum_OwnerRetains;
					}
			}
}
