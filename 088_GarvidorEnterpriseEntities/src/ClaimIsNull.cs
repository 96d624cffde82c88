/*
 * Exposes one read-only boolean per claim attribute, telling whether the entry stored under that
 * exact key holds a null Value. The attribute table comes in through the constructor and goes to
 * the IsNullHelper base. Each getter then indexes the inherited m_Attributes with a string literal
 * equal to its own name and compares the entry's Value with null. Nothing is cached or written, so
 * callers may query the properties in any order, and each call reads the entry again. Any non-null
 * value, such as 0 or false, reads as false. Warning 1591 (missing XML comment) is switched off
 * for the file.
 */
#pragma warning disable 1591

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Marked for .NET runtime serialization; that succeeds only if the state inherited from
	/// IsNullHelper can be serialized too.
	/// </summary>
	[System.Serializable]
	public class ClaimIsNull : IsNullHelper
	{
		/// <summary>
		/// Passes the attribute table straight to the base constructor and adds no state of its
		/// own, so every property below depends entirely on what the base exposes as m_Attributes.
		/// </summary>
		public ClaimIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		/// <summary>
		/// The four AdminData keys are checked independently: with a value stored under AdminDataA
		/// and null under the other three, AdminDataA gives false while AdminDataB, AdminDataC and
		/// AdminDataD give true.
		/// </summary>
		public bool AdminDataA { get {return this.m_Attributes["AdminDataA"].Value == null;}}
		public bool AdminDataB { get {return this.m_Attributes["AdminDataB"].Value == null;}}
		public bool AdminDataC { get {return this.m_Attributes["AdminDataC"].Value == null;}}
		public bool AdminDataD { get {return this.m_Attributes["AdminDataD"].Value == null;}}
		/// <summary>
		/// The property name and its string literal are separate things; renaming one without the
		/// other changes what callers see but not which entry is read.
		/// </summary>
		public bool AssessorCode { get {return this.m_Attributes["AssessorCode"].Value == null;}}
		public bool AuthorizedBy { get {return this.m_Attributes["AuthorizedBy"].Value == null;}}
		public bool CauseOfAccident { get {return this.m_Attributes["CauseOfAccident"].Value == null;}}
		public bool ClaimAuthSite { get {return this.m_Attributes["ClaimAuthSite"].Value == null;}}
		public bool ClaimHandlerSite { get {return this.m_Attributes["ClaimHandlerSite"].Value == null;}}
		/// <summary>
		/// ClaimReferenceNumber is also checked by CofreIsNull and CofreHistoryIsNull, but each
		/// instance reads only the table it was constructed with.
		/// </summary>
		public bool ClaimReferenceNumber { get {return this.m_Attributes["ClaimReferenceNumber"].Value == null;}}
		public bool CodeReference1 { get {return this.m_Attributes["CodeReference1"].Value == null;}}
		public bool CodeReference2 { get {return this.m_Attributes["CodeReference2"].Value == null;}}
		public bool CreatedBy { get {return this.m_Attributes["CreatedBy"].Value == null;}}
		/// <summary>
		/// The date getters test only for null, so a date entry holding any value at all, even a
		/// default DateTime, makes them return false.
		/// </summary>
		public bool DateBookedInForRepair { get {return this.m_Attributes["DateBookedInForRepair"].Value == null;}}
		public bool DateDocumentsVerified { get {return this.m_Attributes["DateDocumentsVerified"].Value == null;}}
		public bool DateOfDecision { get {return this.m_Attributes["DateOfDecision"].Value == null;}}
		public bool DateOfIncident { get {return this.m_Attributes["DateOfIncident"].Value == null;}}
		/// <summary>
		/// DateOfIncidentTBA is its own key, apart from DateOfIncident, so both can be null, both
		/// set, or either one alone; nothing here ties them together.
		/// </summary>
		public bool DateOfIncidentTBA { get {return this.m_Attributes["DateOfIncidentTBA"].Value == null;}}
		public bool DateOfInspection { get {return this.m_Attributes["DateOfInspection"].Value == null;}}
		public bool DateOfNextVisit { get {return this.m_Attributes["DateOfNextVisit"].Value == null;}}
		/// <summary>
		/// DeducInFixedAmount, DeducInPcnt and DeducMinAmount are three separate lookups; a caller
		/// asking whether any of them is set must combine the three results itself.
		/// </summary>
		public bool DeducInFixedAmount { get {return this.m_Attributes["DeducInFixedAmount"].Value == null;}}
		public bool DeducInPcnt { get {return this.m_Attributes["DeducInPcnt"].Value == null;}}
		public bool DeducMinAmount { get {return this.m_Attributes["DeducMinAmount"].Value == null;}}
		/// <summary>
		/// The Discount keys come in MAN, PA and PP pairs, each pair with an InFixedAmount and an
		/// InPcnt entry, giving six independent null checks.
		/// </summary>
		public bool DiscountMANInFixedAmount { get {return this.m_Attributes["DiscountMANInFixedAmount"].Value == null;}}
		public bool DiscountMANInPcnt { get {return this.m_Attributes["DiscountMANInPcnt"].Value == null;}}
		public bool DiscountPAInFixedAmount { get {return this.m_Attributes["DiscountPAInFixedAmount"].Value == null;}}
		public bool DiscountPAInPcnt { get {return this.m_Attributes["DiscountPAInPcnt"].Value == null;}}
		public bool DiscountPPInFixedAmount { get {return this.m_Attributes["DiscountPPInFixedAmount"].Value == null;}}
		public bool DiscountPPInPcnt { get {return this.m_Attributes["DiscountPPInPcnt"].Value == null;}}
		public bool DocumentsVerified { get {return this.m_Attributes["DocumentsVerified"].Value == null;}}
		public bool DriverPolicySeen { get {return this.m_Attributes["DriverPolicySeen"].Value == null;}}
		/// <summary>
		/// Estimaticm follows the same pattern, and its key literal matches the property name
		/// exactly as written.
		/// </summary>
		public bool Estimaticm { get {return this.m_Attributes["Estimaticm"].Value == null;}}
		public bool FIRNumber { get {return this.m_Attributes["FIRNumber"].Value == null;}}
		public bool Franchise { get {return this.m_Attributes["Franchise"].Value == null;}}
		public bool FraudInquiry { get {return this.m_Attributes["FraudInquiry"].Value == null;}}
		public bool FraudInquiryReason { get {return this.m_Attributes["FraudInquiryReason"].Value == null;}}
		public bool HandlingFee { get {return this.m_Attributes["HandlingFee"].Value == null;}}
		public bool IncidentSite { get {return this.m_Attributes["IncidentSite"].Value == null;}}
		public bool InspectionRequest { get {return this.m_Attributes["InspectionRequest"].Value == null;}}
		public bool InspectionSite { get {return this.m_Attributes["InspectionSite"].Value == null;}}
		public bool InspectionSiteVehPresent { get {return this.m_Attributes["InspectionSiteVehPresent"].Value == null;}}
		public bool InsuredAmount { get {return this.m_Attributes["InsuredAmount"].Value == null;}}
		public bool InsuredName { get {return this.m_Attributes["InsuredName"].Value == null;}}
		public bool InternalReference { get {return this.m_Attributes["InternalReference"].Value == null;}}
		public bool IOTReference { get {return this.m_Attributes["IOTReference"].Value == null;}}
		/// <summary>
		/// These four IsDeduc getters check whether the flag entries are null, not what the flags
		/// say: an entry holding false still returns false here.
		/// </summary>
		public bool IsDeducAftVatInFixAmt { get {return this.m_Attributes["IsDeducAftVatInFixAmt"].Value == null;}}
		public bool IsDeducAftVatInPcnt { get {return this.m_Attributes["IsDeducAftVatInPcnt"].Value == null;}}
		public bool IsDeducBefVatInFixAmt { get {return this.m_Attributes["IsDeducBefVatInFixAmt"].Value == null;}}
		public bool IsDeducBefVatInPcnt { get {return this.m_Attributes["IsDeducBefVatInPcnt"].Value == null;}}
		public bool Malfunctions { get {return this.m_Attributes["Malfunctions"].Value == null;}}
		public bool NonAgreement { get {return this.m_Attributes["NonAgreement"].Value == null;}}
		/// <summary>
		/// Each Reason key has a matching Text key, so a reason entry and its text entry can be
		/// null independently of each other.
		/// </summary>
		public bool NonAssessmentReason { get {return this.m_Attributes["NonAssessmentReason"].Value == null;}}
		public bool NonAssessmentReasonText { get {return this.m_Attributes["NonAssessmentReasonText"].Value == null;}}
		public bool NonRepairReason { get {return this.m_Attributes["NonRepairReason"].Value == null;}}
		public bool NonRepairReasonText { get {return this.m_Attributes["NonRepairReasonText"].Value == null;}}
		/// <summary>
		/// Count entries such as NumberOfIncidents, NumberOfTPs and NumberOfVisits give false when
		/// they hold 0; only a null Value reports true.
		/// </summary>
		public bool NumberOfIncidents { get {return this.m_Attributes["NumberOfIncidents"].Value == null;}}
		public bool NumberOfTPs { get {return this.m_Attributes["NumberOfTPs"].Value == null;}}
		public bool NumberOfVisits { get {return this.m_Attributes["NumberOfVisits"].Value == null;}}
		public bool OriginalManufacturer { get {return this.m_Attributes["OriginalManufacturer"].Value == null;}}
		public bool OriginalModel { get {return this.m_Attributes["OriginalModel"].Value == null;}}
		public bool OtherReference { get {return this.m_Attributes["OtherReference"].Value == null;}}
		public bool PartnerNumber { get {return this.m_Attributes["PartnerNumber"].Value == null;}}
		public bool PartsOrderDate { get {return this.m_Attributes["PartsOrderDate"].Value == null;}}
		public bool PartsOrdered { get {return this.m_Attributes["PartsOrdered"].Value == null;}}
		/// <summary>
		/// PoliceDept, PoliceHearingDate, PoliceReg and PolicieAccidentDesc are four separate keys,
		/// and PolicieAccidentDesc is looked up with exactly that spelling.
		/// </summary>
		public bool PoliceDept { get {return this.m_Attributes["PoliceDept"].Value == null;}}
		public bool PoliceHearingDate { get {return this.m_Attributes["PoliceHearingDate"].Value == null;}}
		public bool PoliceReg { get {return this.m_Attributes["PoliceReg"].Value == null;}}
		public bool PolicieAccidentDesc { get {return this.m_Attributes["PolicieAccidentDesc"].Value == null;}}
		public bool PreviousClaimReference { get {return this.m_Attributes["PreviousClaimReference"].Value == null;}}
		public bool PreviousDamages { get {return this.m_Attributes["PreviousDamages"].Value == null;}}
		public bool ReferenceName { get {return this.m_Attributes["ReferenceName"].Value == null;}}
		public bool RemainsDesc { get {return this.m_Attributes["RemainsDesc"].Value == null;}}
		public bool RepairCompleteDate { get {return this.m_Attributes["RepairCompleteDate"].Value == null;}}
		public bool RepairDuration { get {return this.m_Attributes["RepairDuration"].Value == null;}}
		/// <summary>
		/// RepairerTBA and RepairEstCostTBA, like DateOfIncidentTBA, are keys of their own and are
		/// not derived from RepairEstCost or any other entry.
		/// </summary>
		public bool RepairerTBA { get {return this.m_Attributes["RepairerTBA"].Value == null;}}
		public bool RepairEstCost { get {return this.m_Attributes["RepairEstCost"].Value == null;}}
		public bool RepairEstCostTBA { get {return this.m_Attributes["RepairEstCostTBA"].Value == null;}}
		public bool RepairEstDuration { get {return this.m_Attributes["RepairEstDuration"].Value == null;}}
		public bool RepairStartDate { get {return this.m_Attributes["RepairStartDate"].Value == null;}}
		/// <summary>
		/// RepairUpdCompleteDate and RepairCompleteDate are distinct keys, so one may be null while
		/// the other is set.
		/// </summary>
		public bool RepairUpdCompleteDate { get {return this.m_Attributes["RepairUpdCompleteDate"].Value == null;}}
		public bool RequestNumber { get {return this.m_Attributes["RequestNumber"].Value == null;}}
		public bool ThirdPartyClaim { get {return this.m_Attributes["ThirdPartyClaim"].Value == null;}}
		/// <summary>
		/// Each getter in this class performs one lookup per call and none has a setter, so no
		/// member shown here writes to the table it inspects.
		/// </summary>
		public bool Vip { get {return this.m_Attributes["Vip"].Value == null;}}
	} // end ClaimIsNull
}

#pragma warning restore 1591
