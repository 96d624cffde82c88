/*
 * Maps enum values to text through parameterless public static methods, one per enum value listed
 * here. Each method is named after a namespace-qualified enum member plus a Format suffix, and
 * returns the value of the member with the same name minus that suffix. No method takes input,
 * substitutes placeholders, caches or transforms anything: a call reads the paired member at that
 * moment and returns exactly what it holds, null included. The methods share no state beyond the
 * members they read, do not call one another and need no call order. Methods are grouped by enum
 * name and, within each group, ordered by member name ignoring case.
 */
namespace Garvidor.Enterprise.Entities
{
    public partial class EnumStrings
    {
        /// <summary>
        /// First of the 17 AeeEventTypeEnum accessors here, running from MarkCompleted to
        /// UploadAssessment. The body only returns the paired member, so despite the Format suffix
        /// the caller gets the raw value and must apply any string.Format itself. Because the
        /// return type is string, the paired member must be a string or convert implicitly to one,
        /// or this body stops compiling.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_MarkCompletedFormat()
        {
            // The member is read on every call rather than captured once. If it is a property or a
            // field whose value changes at run time, each call sees the current value, and two
            // calls may return different text.
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_MarkCompleted;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ModelSearchFormat()
        {
            // Pairing is purely by identifier, and C# identifiers are case-sensitive. Renaming
            // either this method or the member it returns, without renaming the other to match,
            // breaks the build here rather than failing at run time.
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ModelSearch;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_OfflineCopyFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_OfflineCopy;
        }

        /// <summary>
        /// OfflineCopy and OfflineCreate are separate members. One never falls back to the other,
        /// so editing the text behind one leaves the other unchanged.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_OfflineCreateFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_OfflineCreate;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReassignAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReassignAssessment;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveAssessment;
        }

        /// <summary>
        /// ReceiveEmail and ReceiveMail read different members and can return different text. The
        /// same holds for SendEmail and SendMail below. Callers must pick the accessor that matches
        /// the exact enum member, because the near-identical names compile either way.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveEmailFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveEmail;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveImageFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveImage;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveMailFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_ReceiveMail;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_RejectParkedVersionFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_RejectParkedVersion;
        }

        /// <summary>
        /// SaveMigratedAssessment follows the same one-line pattern. No migration logic lives here;
        /// the method only returns the paired member's value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_SaveMigratedAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_SaveMigratedAssessment;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendAssessment;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendEmailFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendEmail;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendImageFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendImage;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendMailFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_SendMail;
        }

        /// <summary>
        /// Unknown sits among the event types purely by name order. It gets no special handling and
        /// is not used as a default for any other accessor; it returns its paired member like the
        /// rest.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_UnknownFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_Unknown;
        }

        public static string Garvidor_Enterprise_Entities_AeeEventTypeEnum_UploadAssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_AeeEventTypeEnum_UploadAssessment;
        }

        /// <summary>
        /// Four AeeFilterTypeEnum accessors follow. Their text is independent of the
        /// AeeEventTypeEnum group above, even where words such as Search appear in both
        /// (ModelSearch there, Search here).
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeFilterTypeEnum_AdministrativeFormat()
        {
            return Garvidor_Enterprise_Entities_AeeFilterTypeEnum_Administrative;
        }

        /// <summary>
        /// The enum-member segment here is Advanced_Search, with its own underscore. Any code that
        /// derives the member from the accessor name by splitting on underscores would see an extra
        /// segment. Both the method name and the returned identifier carry the underscore, so the
        /// pairing rule still holds.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeFilterTypeEnum_Advanced_SearchFormat()
        {
            return Garvidor_Enterprise_Entities_AeeFilterTypeEnum_Advanced_Search;
        }

        public static string Garvidor_Enterprise_Entities_AeeFilterTypeEnum_SearchFormat()
        {
            return Garvidor_Enterprise_Entities_AeeFilterTypeEnum_Search;
        }

        public static string Garvidor_Enterprise_Entities_AeeFilterTypeEnum_UserFormat()
        {
            return Garvidor_Enterprise_Entities_AeeFilterTypeEnum_User;
        }

        /// <summary>
        /// Four AeeParameterTypeEnum accessors. DateTime, Number, OBID and String are segments of
        /// longer identifiers, so DateTime and String here are neither System.DateTime nor
        /// System.String, and the methods return plain text rather than typed values.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeParameterTypeEnum_DateTimeFormat()
        {
            return Garvidor_Enterprise_Entities_AeeParameterTypeEnum_DateTime;
        }

        public static string Garvidor_Enterprise_Entities_AeeParameterTypeEnum_NumberFormat()
        {
            return Garvidor_Enterprise_Entities_AeeParameterTypeEnum_Number;
        }

        public static string Garvidor_Enterprise_Entities_AeeParameterTypeEnum_OBIDFormat()
        {
            return Garvidor_Enterprise_Entities_AeeParameterTypeEnum_OBID;
        }

        public static string Garvidor_Enterprise_Entities_AeeParameterTypeEnum_StringFormat()
        {
            return Garvidor_Enterprise_Entities_AeeParameterTypeEnum_String;
        }

        /// <summary>
        /// Three AeeScheduleStatusEnum accessors: Completed, Failed and Processing. The text behind
        /// Completed is separate from the members read by AssessmentSummaryStateEnum_Completed and
        /// AeeEventTypeEnum_MarkCompleted.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AeeScheduleStatusEnum_CompletedFormat()
        {
            return Garvidor_Enterprise_Entities_AeeScheduleStatusEnum_Completed;
        }

        public static string Garvidor_Enterprise_Entities_AeeScheduleStatusEnum_FailedFormat()
        {
            return Garvidor_Enterprise_Entities_AeeScheduleStatusEnum_Failed;
        }

        public static string Garvidor_Enterprise_Entities_AeeScheduleStatusEnum_ProcessingFormat()
        {
            return Garvidor_Enterprise_Entities_AeeScheduleStatusEnum_Processing;
        }

        /// <summary>
        /// Four AirbagsFittedEnum accessors, including Uninitialised and TBA alongside Yes and No.
        /// Uninitialised also appears in many later groups, each as its own member, so changing one
        /// group's text does not change another's.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AirbagsFittedEnum_NoFormat()
        {
            return Garvidor_Enterprise_Entities_AirbagsFittedEnum_No;
        }

        public static string Garvidor_Enterprise_Entities_AirbagsFittedEnum_TBAFormat()
        {
            return Garvidor_Enterprise_Entities_AirbagsFittedEnum_TBA;
        }

        public static string Garvidor_Enterprise_Entities_AirbagsFittedEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_AirbagsFittedEnum_Uninitialised;
        }

        public static string Garvidor_Enterprise_Entities_AirbagsFittedEnum_YesFormat()
        {
            return Garvidor_Enterprise_Entities_AirbagsFittedEnum_Yes;
        }

        /// <summary>
        /// Three ArchiveStatusEnum accessors. The method name keeps the member name ArchivedOK
        /// exactly as written, capital OK included, because the pairing depends on exact spelling.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ArchiveStatusEnum_ArchivedOKFormat()
        {
            return Garvidor_Enterprise_Entities_ArchiveStatusEnum_ArchivedOK;
        }

        public static string Garvidor_Enterprise_Entities_ArchiveStatusEnum_ErrorFormat()
        {
            return Garvidor_Enterprise_Entities_ArchiveStatusEnum_Error;
        }

        public static string Garvidor_Enterprise_Entities_ArchiveStatusEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_ArchiveStatusEnum_Uninitialised;
        }

        /// <summary>
        /// Five AssessmentStateEnum accessors. Their order here is by name only and does not imply
        /// any sequence between the states Entered, Partial, Received and Transmitted.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AssessmentStateEnum_EnteredFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentStateEnum_Entered;
        }

        public static string Garvidor_Enterprise_Entities_AssessmentStateEnum_PartialFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentStateEnum_Partial;
        }

        public static string Garvidor_Enterprise_Entities_AssessmentStateEnum_ReceivedFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentStateEnum_Received;
        }

        public static string Garvidor_Enterprise_Entities_AssessmentStateEnum_TransmittedFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentStateEnum_Transmitted;
        }

        public static string Garvidor_Enterprise_Entities_AssessmentStateEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentStateEnum_Uninitialised;
        }

        /// <summary>
        /// Three AssessmentSummaryStateEnum accessors: Active, Archived and Completed. They are
        /// distinct from the AssessmentStateEnum group just above even though both describe
        /// assessments.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AssessmentSummaryStateEnum_ActiveFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentSummaryStateEnum_Active;
        }

        public static string Garvidor_Enterprise_Entities_AssessmentSummaryStateEnum_ArchivedFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentSummaryStateEnum_Archived;
        }

        public static string Garvidor_Enterprise_Entities_AssessmentSummaryStateEnum_CompletedFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentSummaryStateEnum_Completed;
        }

        /// <summary>
        /// Two AssessmentTypeEnum accessors, Garvidor and Thatcham, each returning its own member's
        /// value.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AssessmentTypeEnum_GarvidorFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentTypeEnum_Garvidor;
        }

        public static string Garvidor_Enterprise_Entities_AssessmentTypeEnum_ThatchamFormat()
        {
            return Garvidor_Enterprise_Entities_AssessmentTypeEnum_Thatcham;
        }

        /// <summary>
        /// Five ZendarexSourceFilterResultEnum accessors. The group sits here by its position in
        /// the class, not by name order, and position has no effect because each method is reached
        /// by name. DontSubstitute and Substitute read separate members, so their texts need not be
        /// phrased as opposites.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_DontSubstituteFormat()
        {
            return Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_DontSubstitute;
        }

        /// <summary>
        /// The member name DontUseZendarexSource repeats the enum's own word. The accessor name
        /// therefore contains it twice, and both copies must stay in step with the member's
        /// spelling.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_DontUseZendarexSourceFormat()
        {
            return Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_DontUseZendarexSource;
        }

        public static string Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_ExportOnlyFormat()
        {
            return Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_ExportOnly;
        }

        public static string Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_SubstituteFormat()
        {
            return Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_Substitute;
        }

        public static string Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_ZendarexSourceFilterResultEnum_Uninitialised;
        }

        /// <summary>
        /// Five AuditDetailsEnum accessors. Complete, NotComplete and Successful read three
        /// separate members, so the text for NotComplete is not built from the text for Complete.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AuditDetailsEnum_CompleteFormat()
        {
            return Garvidor_Enterprise_Entities_AuditDetailsEnum_Complete;
        }

        public static string Garvidor_Enterprise_Entities_AuditDetailsEnum_NotCompleteFormat()
        {
            return Garvidor_Enterprise_Entities_AuditDetailsEnum_NotComplete;
        }

        public static string Garvidor_Enterprise_Entities_AuditDetailsEnum_SuccessfulFormat()
        {
            return Garvidor_Enterprise_Entities_AuditDetailsEnum_Successful;
        }

        public static string Garvidor_Enterprise_Entities_AuditDetailsEnum_TBAFormat()
        {
            return Garvidor_Enterprise_Entities_AuditDetailsEnum_TBA;
        }

        public static string Garvidor_Enterprise_Entities_AuditDetailsEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_AuditDetailsEnum_Uninitialised;
        }

        /// <summary>
        /// Six AuthorisationStatusEnum accessors, from Authorised to Uninitialised. Each returns
        /// its own member, and TotalLoss is handled no differently from Initial or Interim here.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_AuthorisationStatusEnum_AuthorisedFormat()
        {
            return Garvidor_Enterprise_Entities_AuthorisationStatusEnum_Authorised;
        }

        public static string Garvidor_Enterprise_Entities_AuthorisationStatusEnum_InitialFormat()
        {
            return Garvidor_Enterprise_Entities_AuthorisationStatusEnum_Initial;
        }

        public static string Garvidor_Enterprise_Entities_AuthorisationStatusEnum_InterimFormat()
        {
            return Garvidor_Enterprise_Entities_AuthorisationStatusEnum_Interim;
        }

        public static string Garvidor_Enterprise_Entities_AuthorisationStatusEnum_SupplementaryFormat()
        {
            return Garvidor_Enterprise_Entities_AuthorisationStatusEnum_Supplementary;
        }

        public static string Garvidor_Enterprise_Entities_AuthorisationStatusEnum_TotalLossFormat()
        {
            return Garvidor_Enterprise_Entities_AuthorisationStatusEnum_TotalLoss;
        }

        public static string Garvidor_Enterprise_Entities_AuthorisationStatusEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_AuthorisationStatusEnum_Uninitialised;
        }

        /// <summary>
        /// Three BidsObtainedEnum accessors: Obtained, Required and Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_BidsObtainedEnum_ObtainedFormat()
        {
            return Garvidor_Enterprise_Entities_BidsObtainedEnum_Obtained;
        }

        public static string Garvidor_Enterprise_Entities_BidsObtainedEnum_RequiredFormat()
        {
            return Garvidor_Enterprise_Entities_BidsObtainedEnum_Required;
        }

        public static string Garvidor_Enterprise_Entities_BidsObtainedEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_BidsObtainedEnum_Uninitialised;
        }

        /// <summary>
        /// Four BoxCodeUnitTypeEnum accessors. Percentage, Price and WorkUnits return only a label
        /// value; no number is formatted or scaled here, whatever the names suggest.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_PercentageFormat()
        {
            return Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_Percentage;
        }

        public static string Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_PriceFormat()
        {
            return Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_Price;
        }

        public static string Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_UnknownFormat()
        {
            return Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_Unknown;
        }

        public static string Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_WorkUnitsFormat()
        {
            return Garvidor_Enterprise_Entities_BoxCodeUnitTypeEnum_WorkUnits;
        }

        /// <summary>
        /// Three BusCategoryEnum accessors. Insurer and Repairer also occur in ContactTypeEnum
        /// below, but each accessor reads its own fully qualified member, so the two groups' texts
        /// can differ and are edited separately.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_BusCategoryEnum_InsurerFormat()
        {
            return Garvidor_Enterprise_Entities_BusCategoryEnum_Insurer;
        }

        public static string Garvidor_Enterprise_Entities_BusCategoryEnum_OtherFormat()
        {
            return Garvidor_Enterprise_Entities_BusCategoryEnum_Other;
        }

        public static string Garvidor_Enterprise_Entities_BusCategoryEnum_RepairerFormat()
        {
            return Garvidor_Enterprise_Entities_BusCategoryEnum_Repairer;
        }

        /// <summary>
        /// Three CalculationTypeEnum accessors: Normal, Optimised and Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CalculationTypeEnum_NormalFormat()
        {
            return Garvidor_Enterprise_Entities_CalculationTypeEnum_Normal;
        }

        public static string Garvidor_Enterprise_Entities_CalculationTypeEnum_OptimisedFormat()
        {
            return Garvidor_Enterprise_Entities_CalculationTypeEnum_Optimised;
        }

        public static string Garvidor_Enterprise_Entities_CalculationTypeEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_CalculationTypeEnum_Uninitialised;
        }

        /// <summary>
        /// Seven ChargesWaivedEnum accessors. RecoveryAndStorage is its own member, not a join of
        /// the RecoveryOnly and StorageOnly texts.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_GrossOfferFormat()
        {
            return Garvidor_Enterprise_Entities_ChargesWaivedEnum_GrossOffer;
        }

        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_RecoveryAndStorageFormat()
        {
            return Garvidor_Enterprise_Entities_ChargesWaivedEnum_RecoveryAndStorage;
        }

        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_RecoveryOnlyFormat()
        {
            return Garvidor_Enterprise_Entities_ChargesWaivedEnum_RecoveryOnly;
        }

        /// <summary>
        /// SeeComments also appears in DamageCauseEnum as a separate member, so each group supplies
        /// its own text for it.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_SeeCommentsFormat()
        {
            return Garvidor_Enterprise_Entities_ChargesWaivedEnum_SeeComments;
        }

        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_StorageOnlyFormat()
        {
            return Garvidor_Enterprise_Entities_ChargesWaivedEnum_StorageOnly;
        }

        /// <summary>
        /// This group spells the member UnInitialised with a capital I, unlike the Uninitialised
        /// used elsewhere. Since identifiers are case-sensitive, the method and returned names must
        /// keep this exact casing; writing Uninitialised would not compile against this member.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_UnInitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_ChargesWaivedEnum_UnInitialised;
        }

        public static string Garvidor_Enterprise_Entities_ChargesWaivedEnum_WaivingChargesFormat()
        {
            return Garvidor_Enterprise_Entities_ChargesWaivedEnum_WaivingCharges;
        }

        /// <summary>
        /// Four CompanyTypeEnum accessors. StdRepairer and StdMultiSiteRepairer are distinct
        /// members, and neither name is a prefix match that code here resolves.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_CustomisedFormat()
        {
            return Garvidor_Enterprise_Entities_CompanyTypeEnum_Customised;
        }

        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_StdMultiSiteRepairerFormat()
        {
            return Garvidor_Enterprise_Entities_CompanyTypeEnum_StdMultiSiteRepairer;
        }

        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_StdRepairerFormat()
        {
            return Garvidor_Enterprise_Entities_CompanyTypeEnum_StdRepairer;
        }

        public static string Garvidor_Enterprise_Entities_CompanyTypeEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_CompanyTypeEnum_Uninitialised;
        }

        /// <summary>
        /// Four ConditionEnum accessors: AsNew, Good, Poor and Satisfactory. The name ordering puts
        /// Satisfactory after Poor, so this order is not a ranking of condition.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ConditionEnum_AsNewFormat()
        {
            return Garvidor_Enterprise_Entities_ConditionEnum_AsNew;
        }

        public static string Garvidor_Enterprise_Entities_ConditionEnum_GoodFormat()
        {
            return Garvidor_Enterprise_Entities_ConditionEnum_Good;
        }

        public static string Garvidor_Enterprise_Entities_ConditionEnum_PoorFormat()
        {
            return Garvidor_Enterprise_Entities_ConditionEnum_Poor;
        }

        public static string Garvidor_Enterprise_Entities_ConditionEnum_SatisfactoryFormat()
        {
            return Garvidor_Enterprise_Entities_ConditionEnum_Satisfactory;
        }

        /// <summary>
        /// Twenty-four ContactTypeEnum accessors, from AccidentManager to VehicleOperator, making
        /// this the largest group here. Each still only returns its paired member, so adding a
        /// contact type means adding one matching method.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_AccidentManagerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_AccidentManager;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_AssessorFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Assessor;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_BrokerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Broker;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_BuyerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Buyer;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_ClaimantFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Claimant;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_EngineerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Engineer;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_FeePayerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_FeePayer;
        }

        /// <summary>
        /// FirstSale and SecondSale are independent members; no numbering or ordinal text is
        /// generated here.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_FirstSaleFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_FirstSale;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_FleetManagerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_FleetManager;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_HomeFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Home;
        }

        /// <summary>
        /// Insured and Insurer differ by one letter and read different members. Calling the wrong
        /// one compiles and silently returns the other party's text.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_InsuredFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Insured;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_InsurerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Insurer;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_InvoiceToFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_InvoiceTo;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_OfficeFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Office;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_OwnerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Owner;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_RepairerFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Repairer;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_SalvageAgentFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_SalvageAgent;
        }

        /// <summary>
        /// SalvageAgent and SalvageLocation, like VehicleLocation and VehicleOperator further down,
        /// are separate members despite the shared prefixes.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_SalvageLocationFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_SalvageLocation;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_SecondSaleFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_SecondSale;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_ThirdPartyFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_ThirdParty;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_Uninitialised;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_UserDriverFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_UserDriver;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_VehicleLocationFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_VehicleLocation;
        }

        public static string Garvidor_Enterprise_Entities_ContactTypeEnum_VehicleOperatorFormat()
        {
            return Garvidor_Enterprise_Entities_ContactTypeEnum_VehicleOperator;
        }

        /// <summary>
        /// Four CorProtEnum accessors. CW, UV and UW are used exactly as written in both the method
        /// and the returned identifier. None is an ordinary member here, and nothing treats it as
        /// empty or missing.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CorProtEnum_CWFormat()
        {
            return Garvidor_Enterprise_Entities_CorProtEnum_CW;
        }

        public static string Garvidor_Enterprise_Entities_CorProtEnum_NoneFormat()
        {
            return Garvidor_Enterprise_Entities_CorProtEnum_None;
        }

        public static string Garvidor_Enterprise_Entities_CorProtEnum_UVFormat()
        {
            return Garvidor_Enterprise_Entities_CorProtEnum_UV;
        }

        public static string Garvidor_Enterprise_Entities_CorProtEnum_UWFormat()
        {
            return Garvidor_Enterprise_Entities_CorProtEnum_UW;
        }

        /// <summary>
        /// Four CVWeightEnum accessors. GCW, GTW and GVW return their members' text only; no weight
        /// value is computed or formatted.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_CVWeightEnum_GCWFormat()
        {
            return Garvidor_Enterprise_Entities_CVWeightEnum_GCW;
        }

        public static string Garvidor_Enterprise_Entities_CVWeightEnum_GTWFormat()
        {
            return Garvidor_Enterprise_Entities_CVWeightEnum_GTW;
        }

        public static string Garvidor_Enterprise_Entities_CVWeightEnum_GVWFormat()
        {
            return Garvidor_Enterprise_Entities_CVWeightEnum_GVW;
        }

        public static string Garvidor_Enterprise_Entities_CVWeightEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_CVWeightEnum_Uninitialised;
        }

        /// <summary>
        /// Eight DamageCauseEnum accessors, from Accident to Vandalised, including SeeComments and
        /// Uninitialised.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_AccidentFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_Accident;
        }

        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_FireFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_Fire;
        }

        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_FloodFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_Flood;
        }

        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_SeeCommentsFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_SeeComments;
        }

        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_StormFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_Storm;
        }

        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_TheftFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_Theft;
        }

        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_Uninitialised;
        }

        /// <summary>
        /// Vandalised also exists in DamageConditionEnum as a separate member. Changing this text
        /// leaves the DamageConditionEnum_Vandalised text as it was.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageCauseEnum_VandalisedFormat()
        {
            return Garvidor_Enterprise_Entities_DamageCauseEnum_Vandalised;
        }

        /// <summary>
        /// Ten DamageConditionEnum accessors. Roadworthy and Unroadworthy, and Repaired and
        /// PartlyRepaired, are separate members; none is derived from another.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_DismantledFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_Dismantled;
        }

        /// <summary>
        /// FireDamage and TheftDamage here are different members from Fire and Theft in
        /// DamageCauseEnum, so the two groups' wording is kept apart.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_FireDamageFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_FireDamage;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_MobileFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_Mobile;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_PartlyRepairedFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_PartlyRepaired;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_RepairedFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_Repaired;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_RoadworthyFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_Roadworthy;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_TheftDamageFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_TheftDamage;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_Uninitialised;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_UnroadworthyFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_Unroadworthy;
        }

        public static string Garvidor_Enterprise_Entities_DamageConditionEnum_VandalisedFormat()
        {
            return Garvidor_Enterprise_Entities_DamageConditionEnum_Vandalised;
        }

        /// <summary>
        /// Thirteen DamageSeverityEnum accessors. Name ordering interleaves them
        /// (AdvancedStructural, Cosmetic, Heavy, HeavyPanel...), so their order here does not rank
        /// severity.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_AdvancedStructuralFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_AdvancedStructural;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_CosmeticFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_Cosmetic;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_HeavyFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_Heavy;
        }

        /// <summary>
        /// Heavy, HeavyPanel and HeavyStructural are three members with three texts. No suffix is
        /// appended to a base text, and the Light variants below follow the same rule.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_HeavyPanelFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_HeavyPanel;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_HeavyStructuralFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_HeavyStructural;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_LightFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_Light;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_LightPanelFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_LightPanel;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_LightStructuralFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_LightStructural;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_MajorStructuralFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_MajorStructural;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_MediumFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_Medium;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_MinorStructuralFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_MinorStructural;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_OtherFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_Other;
        }

        public static string Garvidor_Enterprise_Entities_DamageSeverityEnum_UninitialisedFormat()
        {
            return Garvidor_Enterprise_Entities_DamageSeverityEnum_Uninitialised;
        }

        /// <summary>
        /// Six DataFlagsEnum accessors. Each returns the text for one member only; nothing here
        /// combines several values into one string, so text for a combination has to be built by
        /// the caller.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_PanelSizeFormat()
        {
            return Garvidor_Enterprise_Entities_DataFlagsEnum_PanelSize;
        }

        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_TTS2PaintFormat()
        {
            return Garvidor_Enterprise_Entities_DataFlagsEnum_TTS2Paint;
        }

        /// <summary>
        /// TTSandTPS uses a lower-case and inside the member name. Ignoring case, this is why it
        /// sorts between TTS2Paint and TTSCorProt.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_TTSandTPSFormat()
        {
            return Garvidor_Enterprise_Entities_DataFlagsEnum_TTSandTPS;
        }

        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_TTSCorProtFormat()
        {
            return Garvidor_Enterprise_Entities_DataFlagsEnum_TTSCorProt;
        }

        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_UsesCompositeFormat()
        {
            return Garvidor_Enterprise_Entities_DataFlagsEnum_UsesComposite;
        }

        public static string Garvidor_Enterprise_Entities_DataFlagsEnum_UsesSimilarFormat()
        {
            return Garvidor_Enterprise_Entities_DataFlagsEnum_UsesSimilar;
        }

        /// <summary>
        /// Four DataSourceEnum accessors. CarCalc, Opinion, TTD and TTS are used exactly as written
        /// and return only their members' values.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DataSourceEnum_CarCalcFormat()
        {
            return Garvidor_Enterprise_Entities_DataSourceEnum_CarCalc;
        }

        public static string Garvidor_Enterprise_Entities_DataSourceEnum_OpinionFormat()
        {
            return Garvidor_Enterprise_Entities_DataSourceEnum_Opinion;
        }

        public static string Garvidor_Enterprise_Entities_DataSourceEnum_TTDFormat()
        {
            return Garvidor_Enterprise_Entities_DataSourceEnum_TTD;
        }

        public static string Garvidor_Enterprise_Entities_DataSourceEnum_TTSFormat()
        {
            return Garvidor_Enterprise_Entities_DataSourceEnum_TTS;
        }

        /// <summary>
        /// Three DocumentTypeEnum accessors: Assessment, Image and Mail. They are separate from the
        /// AeeEventTypeEnum members that contain the same words, such as SendImage or ReceiveMail.
        /// </summary>
        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_AssessmentFormat()
        {
            return Garvidor_Enterprise_Entities_DocumentTypeEnum_Assessment;
        }

        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_ImageFormat()
        {
            return Garvidor_Enterprise_Entities_DocumentTypeEnum_Image;
        }

        public static string Garvidor_Enterprise_Entities_DocumentTypeEnum_MailFormat()
        {
            return Garvidor_Enterprise_Entities_DocumentTypeEnum_Mail;
        }
    }
}
