/*
 * Gives each text member of EnumStrings a static method with no parameters that returns it, so the
 * text can be reached through a method call or passed as a method group, for example as a
 * Func<string>, where a method is needed instead of a member read. Each method returns the member
 * whose name is its own minus the Format suffix. The member is read at call time, with no
 * formatting, caching or checks. The methods are grouped by enum name from DocumentTypeEnum to
 * MaterialTypeEnum, in alphabetical order that ignores case, and no method calls another.
 */
namespace Garvidor.Enterprise.Entities {
    public partial class EnumStrings {
        
        /// <summary>
        /// The method name is built from the namespace with dots turned into underscores
        /// (Garvidor.Enterprise.Entities becomes Garvidor_Enterprise_Entities), then the group, the
        /// member and the suffix Format. Renaming the returned member without renaming this method,
        /// or the reverse, breaks the pairing that callers rely on.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_DocumentTypeEnum_Uninitialised;
        }
        
        /// <summary>
        /// Ten DREPStatusEnum accessors follow, from Complete to SomeRecipientsFailed. The body is
        /// a single read, so the caller gets whatever the Complete member holds at the moment of
        /// the call, including null.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_CompleteFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_Complete;
        }
        
        /// <summary>
        /// The order is alphabetical by member name, not by any processing sequence:
        /// DataTypeIgnored sits between Complete and Error because D falls between C and E.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_DataTypeIgnoredFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_DataTypeIgnored;
        }
        
        /// <summary>
        /// No arguments are taken or substituted. If the returned text holds placeholders, the
        /// caller must fill them, for instance with string.Format.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_ErrorFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_Error;
        }
        
        /// <summary>
        /// InvalidRecipientAddress comes before InvalidSourceDataKey because, after the shared
        /// Invalid prefix, R sorts before S.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_InvalidRecipientAddressFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_InvalidRecipientAddress;
        }
        
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_InvalidSourceDataKeyFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_InvalidSourceDataKey;
        }
        
        /// <summary>
        /// New sits after InvalidSourceDataKey and before Pending. A new DREPStatusEnum accessor
        /// belongs at the slot its member name takes in this sequence.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_NewFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_New;
        }
        
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_PendingFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_Pending;
        }
        
        /// <summary>
        /// PreprocessingFailed comes before Processing: compared letter by letter, the e of Pre
        /// sorts before the o of Pro.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_PreprocessingFailedFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_PreprocessingFailed;
        }
        
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_ProcessingFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_Processing;
        }
        
        /// <summary>
        /// Last of the ten DREPStatusEnum accessors. DriverLicenceEnum comes next because, ignoring
        /// case, drep sorts before driv, with e before i.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DREPStatusEnum_SomeRecipientsFailedFormat() {
            return Garvidor_Enterprise_Entities_DREPStatusEnum_SomeRecipientsFailed;
        }
        
        /// <summary>
        /// Nine DriverLicenceEnum accessors begin here, from Full to Uninitialised. Full comes
        /// before the Learning entries because F sorts before L.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_FullFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_Full;
        }
        
        /// <summary>
        /// The three Learning entries run HMV, LMV2Wheeler, LMV4Wheeler. H comes before L, and the
        /// digit 2 comes before 4, so the order matches the number in each name.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningHMVFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningHMV;
        }
        
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningLMV2WheelerFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningLMV2Wheeler;
        }
        
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningLMV4WheelerFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_LearningLMV4Wheeler;
        }
        
        /// <summary>
        /// The Permanent entries use the same three endings as the Learning entries, in the same
        /// order, so each Learning accessor has a Permanent counterpart with the same ending.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentHMVFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentHMV;
        }
        
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentLMV2WheelerFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentLMV2Wheeler;
        }
        
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentLMV4WheelerFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_PermanentLMV4Wheeler;
        }
        
        /// <summary>
        /// Provisional sorts after the Permanent entries because, at the second letter, r follows
        /// e.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_ProvisionalFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_Provisional;
        }
        
        /// <summary>
        /// Uninitialised comes last here only because U sorts after the other member names. In
        /// InspectionSiteEnum and MACELegacyCodeEnum, names with later letters follow it.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DriverLicenceEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_DriverLicenceEnum_Uninitialised;
        }
        
        /// <summary>
        /// DurationEnum has four accessors, Days, Months, Unknown and Years, and no Uninitialised
        /// member. Unknown falls between Months and Years purely by spelling.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DurationEnum_DaysFormat() {
            return Garvidor_Enterprise_Entities_DurationEnum_Days;
        }
        
        public static string Garvidor_Enterprise_Entities_DurationEnum_MonthsFormat() {
            return Garvidor_Enterprise_Entities_DurationEnum_Months;
        }
        
        public static string Garvidor_Enterprise_Entities_DurationEnum_UnknownFormat() {
            return Garvidor_Enterprise_Entities_DurationEnum_Unknown;
        }
        
        public static string Garvidor_Enterprise_Entities_DurationEnum_YearsFormat() {
            return Garvidor_Enterprise_Entities_DurationEnum_Years;
        }
        
        /// <summary>
        /// EstimateTypeEnum has three accessors. GarvidorManufacturerTimes comes before the T-named
        /// accessor by its first letter, G before T.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_EstimateTypeEnum_GarvidorManufacturerTimesFormat() {
            return Garvidor_Enterprise_Entities_EstimateTypeEnum_GarvidorManufacturerTimes;
        }
        
        public static string Garvidor_Enterprise_Entities_EstimateTypeEnum_ThatchamTimesFormat() {
            return Garvidor_Enterprise_Entities_EstimateTypeEnum_ThatchamTimes;
        }
        
        public static string Garvidor_Enterprise_Entities_EstimateTypeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_EstimateTypeEnum_Uninitialised;
        }
        
        /// <summary>
        /// Eight FuelEnum accessors start here, from Diesel to Uninitialised. DualFuel follows
        /// Diesel because, at the second letter, u sorts after i.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_DieselFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_Diesel;
        }
        
        public static string Garvidor_Enterprise_Entities_FuelEnum_DualFuelFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_DualFuel;
        }
        
        public static string Garvidor_Enterprise_Entities_FuelEnum_ElectricFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_Electric;
        }
        
        /// <summary>
        /// Gas sits between Electric and Hybrid (E, G, H), which keeps the run alphabetical.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_GasFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_Gas;
        }
        
        public static string Garvidor_Enterprise_Entities_FuelEnum_HybridFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_Hybrid;
        }
        
        /// <summary>
        /// NA is used as it stands. It sorts between Hybrid and Petrol by its first letter.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_FuelEnum_NAFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_NA;
        }
        
        public static string Garvidor_Enterprise_Entities_FuelEnum_PetrolFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_Petrol;
        }
        
        public static string Garvidor_Enterprise_Entities_FuelEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_FuelEnum_Uninitialised;
        }
        
        /// <summary>
        /// ImageTypeEnum has three accessors, AeUpload, HubReceive and Uninitialised, in
        /// first-letter order.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImageTypeEnum_AeUploadFormat() {
            return Garvidor_Enterprise_Entities_ImageTypeEnum_AeUpload;
        }
        
        public static string Garvidor_Enterprise_Entities_ImageTypeEnum_HubReceiveFormat() {
            return Garvidor_Enterprise_Entities_ImageTypeEnum_HubReceive;
        }
        
        public static string Garvidor_Enterprise_Entities_ImageTypeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_ImageTypeEnum_Uninitialised;
        }
        
        /// <summary>
        /// Sixteen ImpactAreaEnum accessors follow. The letter prefixes A to O make alphabetical
        /// order match the prefix sequence, so A_CentreFront comes first, O_NoDamage fifteenth and
        /// Uninitialised after them.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_A_CentreFrontFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_A_CentreFront;
        }
        
        /// <summary>
        /// B to D cover the RH entries in the order RHFront, RHSide, RHRear, the same order their
        /// prefix letters give.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_B_RHFrontFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_B_RHFront;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_C_RHSideFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_C_RHSide;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_D_RHRearFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_D_RHRear;
        }
        
        /// <summary>
        /// E_CentreRear sits between the RH entries and the LH entries F to H, which run LHRear,
        /// LHSide, LHFront.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_E_CentreRearFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_E_CentreRear;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_F_LHRearFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_F_LHRear;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_G_LHSideFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_G_LHSide;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_H_LHFrontFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_H_LHFront;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_I_RoofFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_I_Roof;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_J_AllFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_J_All;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_K_MechanicalFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_K_Mechanical;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_L_UnderbodyFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_L_Underbody;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_M_InteriorFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_M_Interior;
        }
        
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_N_GlassFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_N_Glass;
        }
        
        /// <summary>
        /// O_NoDamage is the last lettered entry. A new lettered accessor keeps prefix order and
        /// alphabetical order aligned only if its letter follows O.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_O_NoDamageFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_O_NoDamage;
        }
        
        /// <summary>
        /// Uninitialised follows O_NoDamage because U sorts after O.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ImpactAreaEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_ImpactAreaEnum_Uninitialised;
        }
        
        /// <summary>
        /// InspectionSiteEnum has twenty-two accessors, from AccidentManager to VehicleOperator,
        /// the largest group here. AccidentManager comes before Assessor because, at the second
        /// letter, c sorts before s.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_AccidentManagerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_AccidentManager;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_AssessorFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Assessor;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_BrokerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Broker;
        }
        
        /// <summary>
        /// Broker comes before Buyer because r sorts before u.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_BuyerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Buyer;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_ClaimantFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Claimant;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_EngineerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Engineer;
        }
        
        /// <summary>
        /// FeePayer and FleetManager share the letter F, and e before l orders them.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_FeePayerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_FeePayer;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_FleetManagerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_FleetManager;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_HomeFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Home;
        }
        
        /// <summary>
        /// Insured comes before Insurer. The names differ only in the last letter, and d sorts
        /// before r.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_InsuredFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Insured;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_InsurerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Insurer;
        }
        
        /// <summary>
        /// InvoiceTo follows Insurer because, at the third letter, v sorts after s.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_InvoiceToFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_InvoiceTo;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_OfficeFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Office;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_OwnerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Owner;
        }
        
        /// <summary>
        /// Repairer also appears under InvoiceUserTypeEnum. The two accessors return differently
        /// named members and differ only in the group segment, so choosing the wrong one returns
        /// the other group's text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_RepairerFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Repairer;
        }
        
        /// <summary>
        /// SalvageAgent and SalvageLocation share the Salvage prefix and split on A before L.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_SalvageAgentFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_SalvageAgent;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_SalvageLocationFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_SalvageLocation;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_ThirdPartyFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_ThirdParty;
        }
        
        /// <summary>
        /// Uninitialised is not last in this group. UserDriver follows it because, at the second
        /// letter, n sorts before s, and the Vehicle entries follow both.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_Uninitialised;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_UserDriverFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_UserDriver;
        }
        
        /// <summary>
        /// VehicleLocation comes before VehicleOperator, L before O.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_VehicleLocationFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_VehicleLocation;
        }
        
        public static string Garvidor_Enterprise_Entities_InspectionSiteEnum_VehicleOperatorFormat() {
            return Garvidor_Enterprise_Entities_InspectionSiteEnum_VehicleOperator;
        }
        
        /// <summary>
        /// Eight InvoiceLogTypeEnum accessors begin here. This group comes before InvoiceStatusEnum
        /// because, after the Invoice prefix, L sorts before S.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceCancelledFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceCancelled;
        }
        
        /// <summary>
        /// The Invoice-prefixed members are ordered Cancelled, Created, Seen, Updated by the
        /// letters after the shared prefix. Cancelled comes before Created because a sorts before
        /// r.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceCreatedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceCreated;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceSeenFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceSeen;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceUpdatedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_InvoiceUpdated;
        }
        
        /// <summary>
        /// Login and Logout differ at the fourth letter, i before o.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_LoginFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_Login;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_LogoutFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_Logout;
        }
        
        /// <summary>
        /// PaymentRequested also exists in InvoiceStatusEnum. This accessor returns the
        /// InvoiceLogTypeEnum member, and calling the other one returns the other group's text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_PaymentRequestedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_PaymentRequested;
        }
        
        /// <summary>
        /// PaymentStatusUpdated follows PaymentRequested, S after R.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_PaymentStatusUpdatedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceLogTypeEnum_PaymentStatusUpdated;
        }
        
        /// <summary>
        /// InvoiceStatusEnum has seven accessors and no Uninitialised member. AwaitingAuthorisation
        /// comes first because of its letter A.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_AwaitingAuthorisationFormat() {
            return Garvidor_Enterprise_Entities_InvoiceStatusEnum_AwaitingAuthorisation;
        }
        
        /// <summary>
        /// NotPayable comes before Paid and Payable, N before P.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_NotPayableFormat() {
            return Garvidor_Enterprise_Entities_InvoiceStatusEnum_NotPayable;
        }
        
        /// <summary>
        /// Paid comes before Payable because, at the third letter, i sorts before y. The Payment
        /// entries follow Payable because, at the fourth letter, m sorts after a.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_PaidFormat() {
            return Garvidor_Enterprise_Entities_InvoiceStatusEnum_Paid;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_PayableFormat() {
            return Garvidor_Enterprise_Entities_InvoiceStatusEnum_Payable;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_PaymentInProgressFormat() {
            return Garvidor_Enterprise_Entities_InvoiceStatusEnum_PaymentInProgress;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_PaymentRequestedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceStatusEnum_PaymentRequested;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceStatusEnum_PendingFormat() {
            return Garvidor_Enterprise_Entities_InvoiceStatusEnum_Pending;
        }
        
        /// <summary>
        /// InvoiceUserRoleEnum has four accessors: Admin, ReadOnly, ReadWrite and Uninitialised.
        /// ReadOnly comes before ReadWrite, O before W.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_AdminFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_Admin;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_ReadOnlyFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_ReadOnly;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_ReadWriteFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_ReadWrite;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserRoleEnum_Uninitialised;
        }
        
        /// <summary>
        /// InvoiceUserStatusEnum has three accessors, Active, Deleted and Suspended, and no
        /// Uninitialised member.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_ActiveFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_Active;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_DeletedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_Deleted;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_SuspendedFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserStatusEnum_Suspended;
        }
        
        /// <summary>
        /// InvoiceUserTypeEnum has just two accessors, Insurer and Repairer.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_InvoiceUserTypeEnum_InsurerFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserTypeEnum_Insurer;
        }
        
        public static string Garvidor_Enterprise_Entities_InvoiceUserTypeEnum_RepairerFormat() {
            return Garvidor_Enterprise_Entities_InvoiceUserTypeEnum_Repairer;
        }
        
        /// <summary>
        /// IOTReferenceEnum follows InvoiceUserTypeEnum, which shows that the group order ignores
        /// case. Compared as io against in, o sorts after n. An ordinal comparison would put
        /// capital O (code 79) before lower-case n (code 110) and move this group ahead of every
        /// Invoice group. Four accessors follow.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_InsuredFormat() {
            return Garvidor_Enterprise_Entities_IOTReferenceEnum_Insured;
        }
        
        public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_OwnerFormat() {
            return Garvidor_Enterprise_Entities_IOTReferenceEnum_Owner;
        }
        
        public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_ThirdPartyFormat() {
            return Garvidor_Enterprise_Entities_IOTReferenceEnum_ThirdParty;
        }
        
        public static string Garvidor_Enterprise_Entities_IOTReferenceEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_IOTReferenceEnum_Uninitialised;
        }
        
        /// <summary>
        /// KeyHolderEnum has five accessors: HoldingGarageOrStorageCentre, OnFile, PolicyHolder,
        /// TBA and Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_KeyHolderEnum_HoldingGarageOrStorageCentreFormat() {
            return Garvidor_Enterprise_Entities_KeyHolderEnum_HoldingGarageOrStorageCentre;
        }
        
        public static string Garvidor_Enterprise_Entities_KeyHolderEnum_OnFileFormat() {
            return Garvidor_Enterprise_Entities_KeyHolderEnum_OnFile;
        }
        
        public static string Garvidor_Enterprise_Entities_KeyHolderEnum_PolicyHolderFormat() {
            return Garvidor_Enterprise_Entities_KeyHolderEnum_PolicyHolder;
        }
        
        /// <summary>
        /// TBA is used as it stands. The same member name appears under LiabilityCodeEnum, whose
        /// accessor returns a differently named member.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_KeyHolderEnum_TBAFormat() {
            return Garvidor_Enterprise_Entities_KeyHolderEnum_TBA;
        }
        
        public static string Garvidor_Enterprise_Entities_KeyHolderEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_KeyHolderEnum_Uninitialised;
        }
        
        /// <summary>
        /// LabourTotalTypeEnum has six accessors and comes before LabourTypeEnum because, after
        /// Labour, To sorts before Ty. Total comes last, after Panel.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_CorrosionProtectionFormat() {
            return Garvidor_Enterprise_Entities_LabourTotalTypeEnum_CorrosionProtection;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_JobAllowanceFormat() {
            return Garvidor_Enterprise_Entities_LabourTotalTypeEnum_JobAllowance;
        }
        
        /// <summary>
        /// MET is used as it stands and sorts between JobAllowance and Paint by its first letter.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_METFormat() {
            return Garvidor_Enterprise_Entities_LabourTotalTypeEnum_MET;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_PaintFormat() {
            return Garvidor_Enterprise_Entities_LabourTotalTypeEnum_Paint;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_PanelFormat() {
            return Garvidor_Enterprise_Entities_LabourTotalTypeEnum_Panel;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTotalTypeEnum_TotalFormat() {
            return Garvidor_Enterprise_Entities_LabourTotalTypeEnum_Total;
        }
        
        /// <summary>
        /// LabourTypeEnum has eight accessors. CorprotType is used as it stands.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_CorprotTypeFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_CorprotType;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_JigFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_Jig;
        }
        
        /// <summary>
        /// MiscCost comes before MiscLabour, C before L.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_MiscCostFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_MiscCost;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_MiscLabourFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_MiscLabour;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_OpinionFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_Opinion;
        }
        
        /// <summary>
        /// TTS, TTSBlend and TTSPaint sort in that order because a name that is a prefix of a
        /// longer one comes first, then B comes before P.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_TTSFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_TTS;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_TTSBlendFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_TTSBlend;
        }
        
        public static string Garvidor_Enterprise_Entities_LabourTypeEnum_TTSPaintFormat() {
            return Garvidor_Enterprise_Entities_LabourTypeEnum_TTSPaint;
        }
        
        /// <summary>
        /// LiabilityCodeEnum has four accessors: Fault, NonFault, TBA and Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_FaultFormat() {
            return Garvidor_Enterprise_Entities_LiabilityCodeEnum_Fault;
        }
        
        public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_NonFaultFormat() {
            return Garvidor_Enterprise_Entities_LiabilityCodeEnum_NonFault;
        }
        
        public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_TBAFormat() {
            return Garvidor_Enterprise_Entities_LiabilityCodeEnum_TBA;
        }
        
        public static string Garvidor_Enterprise_Entities_LiabilityCodeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_LiabilityCodeEnum_Uninitialised;
        }
        
        /// <summary>
        /// LocalCache_LkpTypeEnum has an extra LocalCache segment between the namespace part and
        /// the group name, and it sorts by that segment. So Lo follows the Li of LiabilityCodeEnum
        /// and comes before LookupVehicleTypeEnum, because at the third letter c sorts before o.
        /// Three accessors follow: Colour, InspectionSite and Severity.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_ColourFormat() {
            return Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_Colour;
        }
        
        public static string Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_InspectionSiteFormat() {
            return Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_InspectionSite;
        }
        
        public static string Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_SeverityFormat() {
            return Garvidor_Enterprise_Entities_LocalCache_LkpTypeEnum_Severity;
        }
        
        /// <summary>
        /// LookupVehicleTypeEnum has four accessors: Car, Commercial, Motorbike and Uninitialised.
        /// Car comes before Commercial because, at the second letter, a sorts before o.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_CarFormat() {
            return Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Car;
        }
        
        public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_CommercialFormat() {
            return Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Commercial;
        }
        
        public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_MotorbikeFormat() {
            return Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Motorbike;
        }
        
        public static string Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_LookupVehicleTypeEnum_Uninitialised;
        }
        
        /// <summary>
        /// MACELegacyCodeEnum has four accessors, and here Uninitialised comes first because the
        /// other three names start with V. The names are used as they stand.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_MACELegacyCodeEnum_Uninitialised;
        }
        
        /// <summary>
        /// The trailing _Z8 is part of the member name, so Format is appended after it. The three
        /// VMPaint entries are ordered by the word after VMPaint_: BaseCoatClear, then
        /// TwoPackMetallic, then TwoPackStraight.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_BaseCoatClear_Z8Format() {
            return Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_BaseCoatClear_Z8;
        }
        
        public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_TwoPackMetallic_Y4Format() {
            return Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_TwoPackMetallic_Y4;
        }
        
        public static string Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_TwoPackStraight_Y2Format() {
            return Garvidor_Enterprise_Entities_MACELegacyCodeEnum_VMPaint_TwoPackStraight_Y2;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AdministrationMessageFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_AdministrationMessage;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDAAssignmentFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDAAssignment;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDAInvoiceFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDAInvoice;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDARCAFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_AIDARCA;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AuthorisationMessageFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_AuthorisationMessage;
        }
        
        /// <summary>
        /// AuthorityNote follows AuthorisationMessage. The names match through Authori and split at
        /// s before t.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_AuthorityNoteFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_AuthorityNote;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_CourtesyCarFormFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_CourtesyCarForm;
        }
        
        /// <summary>
        /// EngineersSalvageMessage sits between CourtesyCarForm and InstructionForm by its first
        /// letter. The Salvage-prefixed entries come later, under S.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_EngineersSalvageMessageFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_EngineersSalvageMessage;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_InstructionFormFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_InstructionForm;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_InterimAdviceFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_InterimAdvice;
        }
        
        /// <summary>
        /// MailConfirmation's member name repeats the Mail prefix of its group, and its accessor
        /// name follows the same pattern as the others.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_MailConfirmationFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_MailConfirmation;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_SalvageInstructionFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_SalvageInstruction;
        }
        
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_SalvageNotificationFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_SalvageNotification;
        }
        
        /// <summary>
        /// Standard follows SalvageNotification because, at the second letter, t sorts after a.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_StandardFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_Standard;
        }
        
        /// <summary>
        /// Uninitialised ends this group. MailStatusEnum comes next because, after Mail, S sorts
        /// after M.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MailMessageTypeEnum_UninitialisedFormat() {
            return Garvidor_Enterprise_Entities_MailMessageTypeEnum_Uninitialised;
        }
        
        /// <summary>
        /// MailStatusEnum has seven accessors, from Completed to Viewed, and no member spelled
        /// Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MailStatusEnum_CompletedFormat() {
            return Garvidor_Enterprise_Entities_MailStatusEnum_Completed;
        }
        
        public static string Garvidor_Enterprise_Entities_MailStatusEnum_PartialFormat() {
            return Garvidor_Enterprise_Entities_MailStatusEnum_Partial;
        }
        
        public static string Garvidor_Enterprise_Entities_MailStatusEnum_PrintedFormat() {
            return Garvidor_Enterprise_Entities_MailStatusEnum_Printed;
        }
        
        public static string Garvidor_Enterprise_Entities_MailStatusEnum_ReceivedFormat() {
            return Garvidor_Enterprise_Entities_MailStatusEnum_Received;
        }
        
        public static string Garvidor_Enterprise_Entities_MailStatusEnum_TransmittedFormat() {
            return Garvidor_Enterprise_Entities_MailStatusEnum_Transmitted;
        }
        
        /// <summary>
        /// This accessor and the member it returns are both spelled Unitialised. Keep the two
        /// spellings matched if either is renamed, and search for this spelling, not Uninitialised,
        /// to find its callers.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MailStatusEnum_UnitialisedFormat() {
            return Garvidor_Enterprise_Entities_MailStatusEnum_Unitialised;
        }
        
        public static string Garvidor_Enterprise_Entities_MailStatusEnum_ViewedFormat() {
            return Garvidor_Enterprise_Entities_MailStatusEnum_Viewed;
        }
        
        /// <summary>
        /// MaterialTypeEnum ends the range with two accessors, Fibreglass and Glass, the last group
        /// between D and M.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_FibreglassFormat() {
            return Garvidor_Enterprise_Entities_MaterialTypeEnum_Fibreglass;
        }
        
        /// <summary>
        /// Glass also appears as ImpactAreaEnum_N_Glass. The two accessors return differently named
        /// members.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_MaterialTypeEnum_GlassFormat() {
            return Garvidor_Enterprise_Entities_MaterialTypeEnum_Glass;
        }
    }
}
