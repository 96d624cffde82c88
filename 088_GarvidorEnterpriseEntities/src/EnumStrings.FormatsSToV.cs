#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities {
    
    
    public partial class EnumStrings {
        
        /// <summary>
        /// Two SalvageActionEnum methods open the class. Each method here is a single return with
        /// no branch, so it cannot choose among values and has no failure path of its own beyond
        /// reading the member. Because the returned member is named literally, renaming that member
        /// without editing this line stops the class from compiling.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_TargetFormat() {
            return Garvidor_Enterprise_Entities_SalvageActionEnum_Target;
        }
        
        /// <summary>
        /// Eleven of the 25 type groups here have an Uninitialised method, and this is the first.
        /// Other groups use Unknown or Undefined instead, or have neither, so nothing here
        /// guarantees an Uninitialised method for every type.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageActionEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_SalvageActionEnum_Uninitialised;
        }
        
        /// <summary>
        /// Eight SalvageCategoryEnum methods follow, Breaker through Uninitialised. Only the
        /// trailing Format is dropped to get the returned member, so the value part keeps its exact
        /// spelling. For example, RepairableConstructiveTLossFormat returns
        /// Garvidor_Enterprise_Entities_SalvageCategoryEnum_RepairableConstructiveTLoss, with TLoss
        /// kept as written.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_BreakerFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_Breaker;
        }
        
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_RepairableConstructiveTLossFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_RepairableConstructiveTLoss;
        }
        
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_RepairableTLossFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_RepairableTLoss;
        }
        
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_ScrapFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_Scrap;
        }
        
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_StolenNotRecoveredFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_StolenNotRecovered;
        }
        
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_StolenRecoveredFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_StolenRecovered;
        }
        
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_TotalLossDenotedByRepairerFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_TotalLossDenotedByRepairer;
        }
        
        public static string Garvidor_Enterprise_Entities_SalvageCategoryEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_SalvageCategoryEnum_Uninitialised;
        }
        
        /// <summary>
        /// Four SellingVehicleEnum methods. TBA recurs in the TotalLossEnum, VATStatusEnum and
        /// VehicleDriveableEnum groups below. The four TBA methods read four distinct members, so
        /// they may return different strings.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_NotReadyToSellFormat() {
            return Garvidor_Enterprise_Entities_SellingVehicleEnum_NotReadyToSell;
        }
        
        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_ReadyToSellFormat() {
            return Garvidor_Enterprise_Entities_SellingVehicleEnum_ReadyToSell;
        }
        
        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_TBAFormat() {
            return Garvidor_Enterprise_Entities_SellingVehicleEnum_TBA;
        }
        
        public static string Garvidor_Enterprise_Entities_SellingVehicleEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_SellingVehicleEnum_Uninitialised;
        }
        
        /// <summary>
        /// Three ServiceType methods. Here the type segment lacks the Enum ending used by every
        /// other group, so a search for names containing Enum_ skips Receive, Send and
        /// Uninitialised. The mapping rule still holds:
        /// Garvidor_Enterprise_Entities_ServiceType_SendFormat returns
        /// Garvidor_Enterprise_Entities_ServiceType_Send.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ServiceType_ReceiveFormat() {
            return Garvidor_Enterprise_Entities_ServiceType_Receive;
        }
        
        public static string Garvidor_Enterprise_Entities_ServiceType_SendFormat() {
            return Garvidor_Enterprise_Entities_ServiceType_Send;
        }
        
        public static string Garvidor_Enterprise_Entities_ServiceType_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_ServiceType_Uninitialised;
        }
        
        /// <summary>
        /// Four SettlementModeEnum methods: CashLoss, RepairBasis, TotalLoss and Unknown. This
        /// group uses Unknown, and no
        /// Garvidor_Enterprise_Entities_SettlementModeEnum_UninitialisedFormat method exists among
        /// these.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_CashLossFormat() {
            return Garvidor_Enterprise_Entities_SettlementModeEnum_CashLoss;
        }
        
        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_RepairBasisFormat() {
            return Garvidor_Enterprise_Entities_SettlementModeEnum_RepairBasis;
        }
        
        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_TotalLossFormat() {
            return Garvidor_Enterprise_Entities_SettlementModeEnum_TotalLoss;
        }
        
        public static string Garvidor_Enterprise_Entities_SettlementModeEnum_UnknownFormat() {
            return Garvidor_Enterprise_Entities_SettlementModeEnum_Unknown;
        }
        
        /// <summary>
        /// SiteIdStatusEnum has 21 methods, All through Unknown, and they are not in alphabetical
        /// order: All, ZendarexEnterpriseUser, GalvoVanUser, SoltarexReceiver and DefaulterUser
        /// come first. Order has no effect on results, because each method is called by its own
        /// name, so a new method may be placed anywhere in the class.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_AllFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_All;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ZendarexEnterpriseUserFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_ZendarexEnterpriseUser;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_GalvoVanUserFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_GalvoVanUser;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_SoltarexReceiverFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_SoltarexReceiver;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_DefaulterUserFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_DefaulterUser;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ExUserFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_ExUser;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_GraphicSystemUserFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_GraphicSystemUser;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_HistoricalProspectGraphicsFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_HistoricalProspectGraphics;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InsuranceBranchFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_InsuranceBranch;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternalUserFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternalUser;
        }
        
        /// <summary>
        /// InternetUserCC and InternetUserDD differ only in their last two letters, and each
        /// returns its own member. Pairing a method with the other suffix's member would still
        /// compile and would silently return the wrong string, so check both letters when editing
        /// either line.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternetUserCCFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternetUserCC;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternetUserDDFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_InternetUserDD;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_NotInterestedFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_NotInterested;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_PaperSystemUserFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_PaperSystemUser;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ProspectGraphicsFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_ProspectGraphics;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_ProspectGraphicsTriallingFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_ProspectGraphicsTrialling;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_SignedFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_Signed;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_SignedNotTrainedFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_SignedNotTrained;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_TrainedOnlyFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_TrainedOnly;
        }
        
        /// <summary>
        /// SiteIdStatusEnum has both Undefined and Unknown, as two separate methods reading two
        /// separate members; nothing here treats them as the same value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_UndefinedFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_Undefined;
        }
        
        public static string Garvidor_Enterprise_Entities_SiteIdStatusEnum_UnknownFormat() {
            return Garvidor_Enterprise_Entities_SiteIdStatusEnum_Unknown;
        }
        
        /// <summary>
        /// Two StatisticsTypeEnum methods, NewAssessmentCount and UserCount. Despite the Count
        /// wording, both return strings, as the signatures show; nothing here counts anything or
        /// returns a number.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_StatisticsTypeEnum_NewAssessmentCountFormat() {
            return Garvidor_Enterprise_Entities_StatisticsTypeEnum_NewAssessmentCount;
        }
        
        public static string Garvidor_Enterprise_Entities_StatisticsTypeEnum_UserCountFormat() {
            return Garvidor_Enterprise_Entities_StatisticsTypeEnum_UserCount;
        }
        
        /// <summary>
        /// Nine SystemEnum methods. AEMobile also names an UpdateSystemEnum method further down.
        /// This one returns Garvidor_Enterprise_Entities_SystemEnum_AEMobile, and that one returns
        /// Garvidor_Enterprise_Entities_UpdateSystemEnum_AEMobile, which are different members.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SystemEnum_AEMobileFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_AEMobile;
        }
        
        /// <summary>
        /// The value name ends in a digit, so the method name ends in 2Format. Dropping Format
        /// gives Garvidor_Enterprise_Entities_SystemEnum_ZendarexAudit2, so the 2 belongs to the
        /// value name and is not a separate part.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexAudit2Format() {
            return Garvidor_Enterprise_Entities_SystemEnum_ZendarexAudit2;
        }
        
        /// <summary>
        /// ZendarexEnterprise here is not the same value as SiteIdStatusEnum's
        /// ZendarexEnterpriseUser: the type segments differ, and so do the value names, by the User
        /// ending.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexEnterpriseFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_ZendarexEnterprise;
        }
        
        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexFNOLFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_ZendarexFNOL;
        }
        
        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexInvoiceFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_ZendarexInvoice;
        }
        
        public static string Garvidor_Enterprise_Entities_SystemEnum_ZendarexSiteFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_ZendarexSite;
        }
        
        public static string Garvidor_Enterprise_Entities_SystemEnum_ClaimsHandlerFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_ClaimsHandler;
        }
        
        public static string Garvidor_Enterprise_Entities_SystemEnum_FakeDashboardSystemFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_FakeDashboardSystem;
        }
        
        public static string Garvidor_Enterprise_Entities_SystemEnum_FakeStatementSystemFormat() {
            return Garvidor_Enterprise_Entities_SystemEnum_FakeStatementSystem;
        }
        
        /// <summary>
        /// Two SystemSettingEnum methods, ZendarexVINRegSearchOn and EnableCopyback. Each returns a
        /// string member, not whether a setting is on, since the return type is string and no
        /// condition is evaluated.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_SystemSettingEnum_ZendarexVINRegSearchOnFormat() {
            return Garvidor_Enterprise_Entities_SystemSettingEnum_ZendarexVINRegSearchOn;
        }
        
        public static string Garvidor_Enterprise_Entities_SystemSettingEnum_EnableCopybackFormat() {
            return Garvidor_Enterprise_Entities_SystemSettingEnum_EnableCopyback;
        }
        
        /// <summary>
        /// Twelve TerminalIdStatusEnum methods, ZendarexStatCode through Unknown. Like
        /// SiteIdStatusEnum, the group starts with a Zendarex-prefixed value rather than in
        /// alphabetical order, which changes nothing about what any method returns.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_ZendarexStatCodeFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_ZendarexStatCode;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_AuditCodeFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_AuditCode;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_AwaitingUpgradeFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_AwaitingUpgrade;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_LiveFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Live;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_MovedFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Moved;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_NeverUsedCancelledOrderFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_NeverUsedCancelledOrder;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_NotInUseFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_NotInUse;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_OnOrderFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_OnOrder;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_StolenFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Stolen;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_SuspendedFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Suspended;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_TerminatedFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Terminated;
        }
        
        public static string Garvidor_Enterprise_Entities_TerminalIdStatusEnum_UnknownFormat() {
            return Garvidor_Enterprise_Entities_TerminalIdStatusEnum_Unknown;
        }
        
        /// <summary>
        /// Three TextTypeEnum methods: Assessment, Comment and Uninitialised. With no parameters, a
        /// caller picks the text type by which method it calls; no method in the class turns a
        /// runtime enum value into its string.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TextTypeEnum_AssessmentFormat() {
            return Garvidor_Enterprise_Entities_TextTypeEnum_Assessment;
        }
        
        public static string Garvidor_Enterprise_Entities_TextTypeEnum_CommentFormat() {
            return Garvidor_Enterprise_Entities_TextTypeEnum_Comment;
        }
        
        public static string Garvidor_Enterprise_Entities_TextTypeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_TextTypeEnum_Uninitialised;
        }
        
        /// <summary>
        /// Four TotalLossEnum methods. IsATotalLoss, MayBeATotalLoss, TBA and Uninitialised are
        /// four distinct values with four distinct members, so no two of these methods are aliases.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TotalLossEnum_IsATotalLossFormat() {
            return Garvidor_Enterprise_Entities_TotalLossEnum_IsATotalLoss;
        }
        
        public static string Garvidor_Enterprise_Entities_TotalLossEnum_MayBeATotalLossFormat() {
            return Garvidor_Enterprise_Entities_TotalLossEnum_MayBeATotalLoss;
        }
        
        public static string Garvidor_Enterprise_Entities_TotalLossEnum_TBAFormat() {
            return Garvidor_Enterprise_Entities_TotalLossEnum_TBA;
        }
        
        public static string Garvidor_Enterprise_Entities_TotalLossEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_TotalLossEnum_Uninitialised;
        }
        
        /// <summary>
        /// TypeOfDamageEnum is the largest group, with 31 methods. In order they are six Accident,
        /// four Fire, three Flood, eight Storm and four Theft names, then Uninitialised, then five
        /// Vandalised names, so Uninitialised sorts between TheftVandalised and
        /// VandalisedBodyshell. For example, AccidentFrontFormat returns
        /// Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentFront.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentBodyshellFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentBodyshell;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentFrontFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentFront;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentNearsideFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentNearside;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentOffsideFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentOffside;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentOverturnedFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentOverturned;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentRearFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_AccidentRear;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireBurnoutFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireBurnout;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireElectricalFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireElectrical;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireInteriorFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireInterior;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireMechanicalFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_FireMechanical;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodRiverFreshFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodRiverFresh;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodSeaSalineFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodSeaSaline;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodSewageFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_FloodSewage;
        }
        
        /// <summary>
        /// The Storm run covers eight positions: Bodyshell, Front, Mechanical, Nearside, Offside,
        /// Overturned, Rear and Roof. That is two more than the Accident run, which has no
        /// Mechanical or Roof method, so an AccidentRoofFormat method does not exist to call.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormBodyshellFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormBodyshell;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormFrontFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormFront;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormMechanicalFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormMechanical;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormNearsideFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormNearside;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormOffsideFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormOffside;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormOverturnedFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormOverturned;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormRearFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormRear;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormRoofFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_StormRoof;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftPilferedFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftPilfered;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftRecoveredFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftRecovered;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftStrippedFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftStripped;
        }
        
        /// <summary>
        /// TheftVandalised belongs to the Theft run and is distinct from the five
        /// Vandalised-prefixed methods after Uninitialised; each of the six reads its own member.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftVandalisedFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_TheftVandalised;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_Uninitialised;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedBodyshellFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedBodyshell;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedElectricalFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedElectrical;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedExteriorFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedExterior;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedInteriorFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedInterior;
        }
        
        public static string Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedMechanicalFormat() {
            return Garvidor_Enterprise_Entities_TypeOfDamageEnum_VandalisedMechanical;
        }
        
        /// <summary>
        /// Six TyrePositionEnum methods: four LeftHand or RightHand, Inner or Outer positions, then
        /// two spares. This group has no Uninitialised or Unknown method.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_LeftHandInnerFormat() {
            return Garvidor_Enterprise_Entities_TyrePositionEnum_LeftHandInner;
        }
        
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_LeftHandOuterFormat() {
            return Garvidor_Enterprise_Entities_TyrePositionEnum_LeftHandOuter;
        }
        
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_RightHandInnerFormat() {
            return Garvidor_Enterprise_Entities_TyrePositionEnum_RightHandInner;
        }
        
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_RightHandOuterFormat() {
            return Garvidor_Enterprise_Entities_TyrePositionEnum_RightHandOuter;
        }
        
        /// <summary>
        /// Spare01 and Spare02 keep their zero-padded digits in the returned name, so Spare01Format
        /// returns Garvidor_Enterprise_Entities_TyrePositionEnum_Spare01, not a Spare1 member.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_Spare01Format() {
            return Garvidor_Enterprise_Entities_TyrePositionEnum_Spare01;
        }
        
        public static string Garvidor_Enterprise_Entities_TyrePositionEnum_Spare02Format() {
            return Garvidor_Enterprise_Entities_TyrePositionEnum_Spare02;
        }
        
        /// <summary>
        /// Six UpdateDataTypeEnum methods, AudafileUpdate through WorkProviderUpdate. Every value
        /// name in this group ends in Update, so each method name ends in UpdateFormat.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_AudafileUpdateFormat() {
            return Garvidor_Enterprise_Entities_UpdateDataTypeEnum_AudafileUpdate;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_BinaryFileUpdateFormat() {
            return Garvidor_Enterprise_Entities_UpdateDataTypeEnum_BinaryFileUpdate;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_CompanyDBUpdateFormat() {
            return Garvidor_Enterprise_Entities_UpdateDataTypeEnum_CompanyDBUpdate;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_LocalCacheUpdateFormat() {
            return Garvidor_Enterprise_Entities_UpdateDataTypeEnum_LocalCacheUpdate;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_ReportsUpdateFormat() {
            return Garvidor_Enterprise_Entities_UpdateDataTypeEnum_ReportsUpdate;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateDataTypeEnum_WorkProviderUpdateFormat() {
            return Garvidor_Enterprise_Entities_UpdateDataTypeEnum_WorkProviderUpdate;
        }
        
        /// <summary>
        /// Four UpdateStatusEnum methods: Deleted, Edited, Inserted and Unchanged. Despite the
        /// names, calling one records or changes nothing; it only reads a member and returns it.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_DeletedFormat() {
            return Garvidor_Enterprise_Entities_UpdateStatusEnum_Deleted;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_EditedFormat() {
            return Garvidor_Enterprise_Entities_UpdateStatusEnum_Edited;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_InsertedFormat() {
            return Garvidor_Enterprise_Entities_UpdateStatusEnum_Inserted;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateStatusEnum_UnchangedFormat() {
            return Garvidor_Enterprise_Entities_UpdateStatusEnum_Unchanged;
        }
        
        /// <summary>
        /// Two UpdateSystemEnum methods, AEMobile and Property. AEMobile here reads the
        /// UpdateSystemEnum member, not the SystemEnum one returned further up.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UpdateSystemEnum_AEMobileFormat() {
            return Garvidor_Enterprise_Entities_UpdateSystemEnum_AEMobile;
        }
        
        public static string Garvidor_Enterprise_Entities_UpdateSystemEnum_PropertyFormat() {
            return Garvidor_Enterprise_Entities_UpdateSystemEnum_Property;
        }
        
        /// <summary>
        /// Five UserCodeTypeEnum methods. SalvageAgent shares the Salvage wording of the two groups
        /// at the top of the class, but it lies under a different type segment and reads an
        /// unrelated member.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_InsurerFormat() {
            return Garvidor_Enterprise_Entities_UserCodeTypeEnum_Insurer;
        }
        
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_OtherFormat() {
            return Garvidor_Enterprise_Entities_UserCodeTypeEnum_Other;
        }
        
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_RepairerFormat() {
            return Garvidor_Enterprise_Entities_UserCodeTypeEnum_Repairer;
        }
        
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_SalvageAgentFormat() {
            return Garvidor_Enterprise_Entities_UserCodeTypeEnum_SalvageAgent;
        }
        
        public static string Garvidor_Enterprise_Entities_UserCodeTypeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_UserCodeTypeEnum_Uninitialised;
        }
        
        public static string Garvidor_Enterprise_Entities_UserStatusEnum_ActiveFormat() {
            return Garvidor_Enterprise_Entities_UserStatusEnum_Active;
        }
        
        /// <summary>
        /// This value name itself contains an underscore, so splitting the method name on
        /// underscores gives Garvidor, Enterprise, Entities, UserStatusEnum, Inactive and
        /// DeletedFormat. The type is still the fourth piece, but the value has to be rebuilt from
        /// the remaining pieces as Inactive_Deleted, and the same applies to Inactive_Disabled
        /// below.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_UserStatusEnum_Inactive_DeletedFormat() {
            return Garvidor_Enterprise_Entities_UserStatusEnum_Inactive_Deleted;
        }
        
        public static string Garvidor_Enterprise_Entities_UserStatusEnum_Inactive_DisabledFormat() {
            return Garvidor_Enterprise_Entities_UserStatusEnum_Inactive_Disabled;
        }
        
        /// <summary>
        /// Five ValuationGuideEnum methods. CAP is all capitals in both the method name and the
        /// returned name; C# names are case-sensitive, so a member spelled Cap would not match this
        /// line.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_CAPFormat() {
            return Garvidor_Enterprise_Entities_ValuationGuideEnum_CAP;
        }
        
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_GlassesFormat() {
            return Garvidor_Enterprise_Entities_ValuationGuideEnum_Glasses;
        }
        
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_ParkersFormat() {
            return Garvidor_Enterprise_Entities_ValuationGuideEnum_Parkers;
        }
        
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_SpecialistFormat() {
            return Garvidor_Enterprise_Entities_ValuationGuideEnum_Specialist;
        }
        
        public static string Garvidor_Enterprise_Entities_ValuationGuideEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_ValuationGuideEnum_Uninitialised;
        }
        
        /// <summary>
        /// Four VATRegistrationEnum methods: ChannelIsles, No, Unknown and Yes. Like
        /// SettlementModeEnum, this group has Unknown and no Uninitialised method.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_ChannelIslesFormat() {
            return Garvidor_Enterprise_Entities_VATRegistrationEnum_ChannelIsles;
        }
        
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_NoFormat() {
            return Garvidor_Enterprise_Entities_VATRegistrationEnum_No;
        }
        
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_UnknownFormat() {
            return Garvidor_Enterprise_Entities_VATRegistrationEnum_Unknown;
        }
        
        public static string Garvidor_Enterprise_Entities_VATRegistrationEnum_YesFormat() {
            return Garvidor_Enterprise_Entities_VATRegistrationEnum_Yes;
        }
        
        /// <summary>
        /// Five VATStatusEnum methods. ChannelIsles appears here and in VATRegistrationEnum, and
        /// the two methods read different members, so they need not return the same string.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_ChannelIslesFormat() {
            return Garvidor_Enterprise_Entities_VATStatusEnum_ChannelIsles;
        }
        
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_NonTaxableFormat() {
            return Garvidor_Enterprise_Entities_VATStatusEnum_NonTaxable;
        }
        
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_TaxableFormat() {
            return Garvidor_Enterprise_Entities_VATStatusEnum_Taxable;
        }
        
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_TBAFormat() {
            return Garvidor_Enterprise_Entities_VATStatusEnum_TBA;
        }
        
        public static string Garvidor_Enterprise_Entities_VATStatusEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_VATStatusEnum_Uninitialised;
        }
        
        /// <summary>
        /// Nine VehicleCheckEnum methods, each value name starting with Std, which stays in the
        /// returned name. For example, StdConditionBrakesFormat returns
        /// Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionBrakes. This group has no
        /// Uninitialised or Unknown method.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionBrakesFormat() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionBrakes;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionPreAccidentFormat() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionPreAccident;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionRemarksFormat() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionRemarks;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionSteeringFormat() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdConditionSteering;
        }
        
        /// <summary>
        /// StdDamageCondition01 and StdDamageCondition02 differ only in their zero-padded suffix,
        /// and each reads its own member.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageCondition01Format() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageCondition01;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageCondition02Format() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageCondition02;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageSeverityFormat() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdDamageSeverity;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdOverallTyreConditionFormat() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdOverallTyreCondition;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCheckEnum_StdTyresFormat() {
            return Garvidor_Enterprise_Entities_VehicleCheckEnum_StdTyres;
        }
        
        /// <summary>
        /// Three VehicleCoolingEnum methods, listed alphabetically, so Uninitialised sits between
        /// Air and Water.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleCoolingEnum_AirFormat() {
            return Garvidor_Enterprise_Entities_VehicleCoolingEnum_Air;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCoolingEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_VehicleCoolingEnum_Uninitialised;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleCoolingEnum_WaterFormat() {
            return Garvidor_Enterprise_Entities_VehicleCoolingEnum_Water;
        }
        
        /// <summary>
        /// Three VehicleDriveableEnum methods close the class: Driveable, NotDriveable and TBA.
        /// There is no Uninitialised method in this group.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_DriveableFormat() {
            return Garvidor_Enterprise_Entities_VehicleDriveableEnum_Driveable;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_NotDriveableFormat() {
            return Garvidor_Enterprise_Entities_VehicleDriveableEnum_NotDriveable;
        }
        
        public static string Garvidor_Enterprise_Entities_VehicleDriveableEnum_TBAFormat() {
            return Garvidor_Enterprise_Entities_VehicleDriveableEnum_TBA;
        }
    }
}

#pragma warning restore 1591
