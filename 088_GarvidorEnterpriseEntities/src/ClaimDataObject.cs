/*
 * Holds a flat, serializable snapshot of a Claim's values in plain fields and moves data both
 * ways. The Claim constructor reads OBID and then each claim property, copying a value only when
 * the Claim's IsNull flag for it is false. CopyBack later assigns every field, identifier
 * included, onto a target Claim without checking any flag. Between the two, callers read and
 * change values through pass-through properties that hold no logic. A property that is
 * null-flagged on the way in therefore goes back out as its field's type default, so a round trip
 * can replace a null with a default value.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Serializable lets formatters that honour this attribute write the private m_ fields directly,
  /// so renaming or retyping a backing field changes the serialized shape even when the public
  /// property stays the same.
  /// </summary>
  [Serializable]
  public class ClaimDataObject
  {
    // of type Entity
    public Guid OBID
    {
      get { return (m_OBID);	} 
      set { m_OBID = value;	} 
    }
    /// <summary>
    /// Starts as Guid.Empty. The Claim constructor overwrites it from copyFrom.OBID
    /// unconditionally, because no IsNull flag guards the identifier; the parameterless constructor
    /// leaves it empty.
    /// </summary>
    private Guid m_OBID = Guid.Empty;

    // standard constructor
    public ClaimDataObject(Claim copyFrom)
    {
      // A null copyFrom throws NullReferenceException here, before any field is set. The
      // identifier is read from copyFrom.OBID, whereas CopyBack writes it to copyTo.OID.OBID, so
      // the two directions go through different members of Claim for this value.
      m_OBID = copyFrom.OBID;
      // Each line below follows one pattern: check the Claim's per-property IsNull flag and copy
      // only a non-null value, otherwise leave the field at its initial default. For example, with
      // AdminDataA flagged null, m_AdminDataA stays null; with a value present, that string is
      // stored. Adding a claim property means adding a line here, a line in CopyBack and a
      // property with its backing field, or the value is silently dropped in one direction.
      if (!copyFrom.IsNull.AdminDataA) m_AdminDataA = copyFrom.AdminDataA;
      if (!copyFrom.IsNull.AdminDataB) m_AdminDataB = copyFrom.AdminDataB;
      if (!copyFrom.IsNull.AdminDataC) m_AdminDataC = copyFrom.AdminDataC;
      if (!copyFrom.IsNull.AdminDataD) m_AdminDataD = copyFrom.AdminDataD;
      if (!copyFrom.IsNull.AssessorCode) m_AssessorCode = copyFrom.AssessorCode;
      if (!copyFrom.IsNull.AuthorizedBy) m_AuthorizedBy = copyFrom.AuthorizedBy;
      if (!copyFrom.IsNull.CauseOfAccident) m_CauseOfAccident = copyFrom.CauseOfAccident;
      if (!copyFrom.IsNull.ClaimAuthSite) m_ClaimAuthSite = copyFrom.ClaimAuthSite;
      if (!copyFrom.IsNull.ClaimHandlerSite) m_ClaimHandlerSite = copyFrom.ClaimHandlerSite;
      if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
      if (!copyFrom.IsNull.CodeReference1) m_CodeReference1 = copyFrom.CodeReference1;
      if (!copyFrom.IsNull.CodeReference2) m_CodeReference2 = copyFrom.CodeReference2;
      if (!copyFrom.IsNull.CreatedBy) m_CreatedBy = copyFrom.CreatedBy;
      // For DateTime fields a skipped copy leaves DateTime.MinValue, and CopyBack later assigns
      // that to the Claim like any other date.
      if (!copyFrom.IsNull.DateBookedInForRepair) m_DateBookedInForRepair = copyFrom.DateBookedInForRepair;
      if (!copyFrom.IsNull.DateDocumentsVerified) m_DateDocumentsVerified = copyFrom.DateDocumentsVerified;
      if (!copyFrom.IsNull.DateOfDecision) m_DateOfDecision = copyFrom.DateOfDecision;
      if (!copyFrom.IsNull.DateOfIncident) m_DateOfIncident = copyFrom.DateOfIncident;
      // DateOfIncidentTBA is copied under its own IsNull flag, independently of DateOfIncident, so
      // either one can be present without the other.
      if (!copyFrom.IsNull.DateOfIncidentTBA) m_DateOfIncidentTBA = copyFrom.DateOfIncidentTBA;
      if (!copyFrom.IsNull.DateOfInspection) m_DateOfInspection = copyFrom.DateOfInspection;
      if (!copyFrom.IsNull.DateOfNextVisit) m_DateOfNextVisit = copyFrom.DateOfNextVisit;
      // Currency amounts follow the same rule; a null-flagged DeducInFixedAmount leaves
      // m_DeducInFixedAmount at default(Currency), whatever that type defines.
      if (!copyFrom.IsNull.DeducInFixedAmount) m_DeducInFixedAmount = copyFrom.DeducInFixedAmount;
      // Percentage fields are double, so a skipped copy leaves 0.0, which after CopyBack cannot be
      // told apart from an explicit zero percent.
      if (!copyFrom.IsNull.DeducInPcnt) m_DeducInPcnt = copyFrom.DeducInPcnt;
      if (!copyFrom.IsNull.DeducMinAmount) m_DeducMinAmount = copyFrom.DeducMinAmount;
      if (!copyFrom.IsNull.DiscountMANInFixedAmount) m_DiscountMANInFixedAmount = copyFrom.DiscountMANInFixedAmount;
      if (!copyFrom.IsNull.DiscountMANInPcnt) m_DiscountMANInPcnt = copyFrom.DiscountMANInPcnt;
      if (!copyFrom.IsNull.DiscountPAInFixedAmount) m_DiscountPAInFixedAmount = copyFrom.DiscountPAInFixedAmount;
      if (!copyFrom.IsNull.DiscountPAInPcnt) m_DiscountPAInPcnt = copyFrom.DiscountPAInPcnt;
      if (!copyFrom.IsNull.DiscountPPInFixedAmount) m_DiscountPPInFixedAmount = copyFrom.DiscountPPInFixedAmount;
      if (!copyFrom.IsNull.DiscountPPInPcnt) m_DiscountPPInPcnt = copyFrom.DiscountPPInPcnt;
      if (!copyFrom.IsNull.DocumentsVerified) m_DocumentsVerified = copyFrom.DocumentsVerified;
      if (!copyFrom.IsNull.DriverPolicySeen) m_DriverPolicySeen = copyFrom.DriverPolicySeen;
      if (!copyFrom.IsNull.Estimaticm) m_Estimaticm = copyFrom.Estimaticm;
      if (!copyFrom.IsNull.FIRNumber) m_FIRNumber = copyFrom.FIRNumber;
      if (!copyFrom.IsNull.Franchise) m_Franchise = copyFrom.Franchise;
      if (!copyFrom.IsNull.FraudInquiry) m_FraudInquiry = copyFrom.FraudInquiry;
      // Enum fields that are skipped keep their zero value, so a null FraudInquiryReason comes
      // back from CopyBack as the FraudInquiryReasonEnum member numbered 0.
      if (!copyFrom.IsNull.FraudInquiryReason) m_FraudInquiryReason = copyFrom.FraudInquiryReason;
      if (!copyFrom.IsNull.HandlingFee) m_HandlingFee = copyFrom.HandlingFee;
      if (!copyFrom.IsNull.IncidentSite) m_IncidentSite = copyFrom.IncidentSite;
      if (!copyFrom.IsNull.InspectionRequest) m_InspectionRequest = copyFrom.InspectionRequest;
      if (!copyFrom.IsNull.InspectionSite) m_InspectionSite = copyFrom.InspectionSite;
      if (!copyFrom.IsNull.InspectionSiteVehPresent) m_InspectionSiteVehPresent = copyFrom.InspectionSiteVehPresent;
      if (!copyFrom.IsNull.InsuredAmount) m_InsuredAmount = copyFrom.InsuredAmount;
      if (!copyFrom.IsNull.InsuredName) m_InsuredName = copyFrom.InsuredName;
      if (!copyFrom.IsNull.InternalReference) m_InternalReference = copyFrom.InternalReference;
      if (!copyFrom.IsNull.IOTReference) m_IOTReference = copyFrom.IOTReference;
      if (!copyFrom.IsNull.IsDeducAftVatInFixAmt) m_IsDeducAftVatInFixAmt = copyFrom.IsDeducAftVatInFixAmt;
      if (!copyFrom.IsNull.IsDeducAftVatInPcnt) m_IsDeducAftVatInPcnt = copyFrom.IsDeducAftVatInPcnt;
      if (!copyFrom.IsNull.IsDeducBefVatInFixAmt) m_IsDeducBefVatInFixAmt = copyFrom.IsDeducBefVatInFixAmt;
      if (!copyFrom.IsNull.IsDeducBefVatInPcnt) m_IsDeducBefVatInPcnt = copyFrom.IsDeducBefVatInPcnt;
      if (!copyFrom.IsNull.Malfunctions) m_Malfunctions = copyFrom.Malfunctions;
      if (!copyFrom.IsNull.NonAgreement) m_NonAgreement = copyFrom.NonAgreement;
      if (!copyFrom.IsNull.NonAssessmentReason) m_NonAssessmentReason = copyFrom.NonAssessmentReason;
      if (!copyFrom.IsNull.NonAssessmentReasonText) m_NonAssessmentReasonText = copyFrom.NonAssessmentReasonText;
      if (!copyFrom.IsNull.NonRepairReason) m_NonRepairReason = copyFrom.NonRepairReason;
      if (!copyFrom.IsNull.NonRepairReasonText) m_NonRepairReasonText = copyFrom.NonRepairReasonText;
      // Counts are int; a null-flagged count stays 0. For example, a Claim with no NumberOfTPs
      // value is written back by CopyBack as NumberOfTPs = 0.
      if (!copyFrom.IsNull.NumberOfIncidents) m_NumberOfIncidents = copyFrom.NumberOfIncidents;
      if (!copyFrom.IsNull.NumberOfTPs) m_NumberOfTPs = copyFrom.NumberOfTPs;
      if (!copyFrom.IsNull.NumberOfVisits) m_NumberOfVisits = copyFrom.NumberOfVisits;
      if (!copyFrom.IsNull.OriginalManufacturer) m_OriginalManufacturer = copyFrom.OriginalManufacturer;
      if (!copyFrom.IsNull.OriginalModel) m_OriginalModel = copyFrom.OriginalModel;
      if (!copyFrom.IsNull.OtherReference) m_OtherReference = copyFrom.OtherReference;
      if (!copyFrom.IsNull.PartnerNumber) m_PartnerNumber = copyFrom.PartnerNumber;
      if (!copyFrom.IsNull.PartsOrderDate) m_PartsOrderDate = copyFrom.PartsOrderDate;
      if (!copyFrom.IsNull.PartsOrdered) m_PartsOrdered = copyFrom.PartsOrdered;
      if (!copyFrom.IsNull.PoliceDept) m_PoliceDept = copyFrom.PoliceDept;
      if (!copyFrom.IsNull.PoliceReg) m_PoliceReg = copyFrom.PoliceReg;
      if (!copyFrom.IsNull.PolicieAccidentDesc) m_PolicieAccidentDesc = copyFrom.PolicieAccidentDesc;
      if (!copyFrom.IsNull.PreviousClaimReference) m_PreviousClaimReference = copyFrom.PreviousClaimReference;
      if (!copyFrom.IsNull.PreviousDamages) m_PreviousDamages = copyFrom.PreviousDamages;
      if (!copyFrom.IsNull.ReferenceName) m_ReferenceName = copyFrom.ReferenceName;
      if (!copyFrom.IsNull.RemainsDesc) m_RemainsDesc = copyFrom.RemainsDesc;
      if (!copyFrom.IsNull.RepairCompleteDate) m_RepairCompleteDate = copyFrom.RepairCompleteDate;
      if (!copyFrom.IsNull.RepairDuration) m_RepairDuration = copyFrom.RepairDuration;
      if (!copyFrom.IsNull.RepairerTBA) m_RepairerTBA = copyFrom.RepairerTBA;
      if (!copyFrom.IsNull.RepairEstCost) m_RepairEstCost = copyFrom.RepairEstCost;
      if (!copyFrom.IsNull.RepairEstCostTBA) m_RepairEstCostTBA = copyFrom.RepairEstCostTBA;
      if (!copyFrom.IsNull.RepairEstDuration) m_RepairEstDuration = copyFrom.RepairEstDuration;
      if (!copyFrom.IsNull.RepairStartDate) m_RepairStartDate = copyFrom.RepairStartDate;
      if (!copyFrom.IsNull.RepairUpdCompleteDate) m_RepairUpdCompleteDate = copyFrom.RepairUpdCompleteDate;
      if (!copyFrom.IsNull.RequestNumber) m_RequestNumber = copyFrom.RequestNumber;
      if (!copyFrom.IsNull.ThirdPartyClaim) m_ThirdPartyClaim = copyFrom.ThirdPartyClaim;
      // PoliceHearingDate and Vip are copied after the alphabetical run rather than within it.
      // Order does not matter here, because each step writes only its own field.
      if (!copyFrom.IsNull.PoliceHearingDate) m_PoliceHearingDate = copyFrom.PoliceHearingDate;
      if (!copyFrom.IsNull.Vip) m_Vip = copyFrom.Vip;
    }

    // standard constructor
    public ClaimDataObject()
    {
    }

    /// <summary>
    /// Writes every field onto copyTo unconditionally: the reverse of the Claim constructor, but
    /// without its IsNull guards. Because nothing is skipped, each listed Claim property is
    /// overwritten, including with null strings, DateTime.MinValue, false, 0 or zero-valued enums
    /// for fields that were never set. A null copyTo throws NullReferenceException at the first
    /// assignment.
    /// </summary>
    public void CopyBack(Claim copyTo)
    {
      // The identifier goes into copyTo.OID.OBID, so copyTo.OID must already be non-null. An
      // instance from the parameterless constructor writes Guid.Empty here.
      copyTo.OID.OBID = m_OBID;
      // Each assignment passes the field as it is now stored, so edits made through the properties
      // since construction reach the Claim. Strings are assigned by reference, which is harmless
      // because strings are immutable.
      copyTo.AdminDataA = m_AdminDataA;
	    copyTo.AdminDataB = m_AdminDataB;
	    copyTo.AdminDataC = m_AdminDataC;
	    copyTo.AdminDataD = m_AdminDataD;
	    copyTo.AssessorCode = m_AssessorCode;
	    copyTo.AuthorizedBy = m_AuthorizedBy;
	    copyTo.CauseOfAccident = m_CauseOfAccident;
	    copyTo.ClaimAuthSite = m_ClaimAuthSite;
	    copyTo.ClaimHandlerSite = m_ClaimHandlerSite;	    
	    copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
	    copyTo.CodeReference1 = m_CodeReference1;
	    copyTo.CodeReference2 = m_CodeReference2;
	    copyTo.CreatedBy = m_CreatedBy;
	    copyTo.DateBookedInForRepair = m_DateBookedInForRepair;
	    copyTo.DateDocumentsVerified = m_DateDocumentsVerified;
	    copyTo.DateOfDecision = m_DateOfDecision;
	    copyTo.DateOfIncident = m_DateOfIncident;
	    copyTo.DateOfIncidentTBA = m_DateOfIncidentTBA;
	    copyTo.DateOfInspection = m_DateOfInspection;
	    copyTo.DateOfNextVisit = m_DateOfNextVisit;
	    copyTo.DeducInFixedAmount = m_DeducInFixedAmount;
	    copyTo.DeducInPcnt = m_DeducInPcnt;
	    copyTo.DeducMinAmount = m_DeducMinAmount;
	    copyTo.DiscountMANInFixedAmount = m_DiscountMANInFixedAmount;
	    copyTo.DiscountMANInPcnt = m_DiscountMANInPcnt;
	    copyTo.DiscountPAInFixedAmount = m_DiscountPAInFixedAmount;
	    copyTo.DiscountPAInPcnt = m_DiscountPAInPcnt;
	    copyTo.DiscountPPInFixedAmount = m_DiscountPPInFixedAmount;
	    copyTo.DiscountPPInPcnt = m_DiscountPPInPcnt;
	    copyTo.DocumentsVerified = m_DocumentsVerified;
	    copyTo.DriverPolicySeen = m_DriverPolicySeen;
	    copyTo.Estimaticm = m_Estimaticm;
	    copyTo.FIRNumber = m_FIRNumber;
	    copyTo.Franchise = m_Franchise;
	    copyTo.FraudInquiry = m_FraudInquiry;
	    copyTo.FraudInquiryReason = m_FraudInquiryReason;
	    copyTo.HandlingFee = m_HandlingFee;
	    copyTo.IncidentSite = m_IncidentSite;
	    copyTo.InspectionRequest = m_InspectionRequest;
	    copyTo.InspectionSite = m_InspectionSite;
	    copyTo.InspectionSiteVehPresent = m_InspectionSiteVehPresent;
	    copyTo.InsuredAmount = m_InsuredAmount;
	    copyTo.InsuredName = m_InsuredName;
	    copyTo.InternalReference = m_InternalReference;
	    copyTo.IOTReference = m_IOTReference;
	    copyTo.IsDeducAftVatInFixAmt = m_IsDeducAftVatInFixAmt;
	    copyTo.IsDeducAftVatInPcnt = m_IsDeducAftVatInPcnt;
	    copyTo.IsDeducBefVatInFixAmt = m_IsDeducBefVatInFixAmt;
	    copyTo.IsDeducBefVatInPcnt = m_IsDeducBefVatInPcnt;
	    copyTo.Malfunctions = m_Malfunctions;
	    copyTo.NonAgreement = m_NonAgreement;
	    copyTo.NonAssessmentReason = m_NonAssessmentReason;
	    copyTo.NonAssessmentReasonText = m_NonAssessmentReasonText;
	    copyTo.NonRepairReason = m_NonRepairReason;
	    copyTo.NonRepairReasonText = m_NonRepairReasonText;
	    copyTo.NumberOfIncidents = m_NumberOfIncidents;
	    copyTo.NumberOfTPs = m_NumberOfTPs;
	    copyTo.NumberOfVisits = m_NumberOfVisits;
	    copyTo.OriginalManufacturer = m_OriginalManufacturer;
	    copyTo.OriginalModel = m_OriginalModel;
	    copyTo.OtherReference = m_OtherReference;
	    copyTo.PartnerNumber = m_PartnerNumber;
	    copyTo.PartsOrderDate = m_PartsOrderDate;
	    copyTo.PartsOrdered = m_PartsOrdered;
	    copyTo.PoliceDept = m_PoliceDept;
	    copyTo.PoliceReg = m_PoliceReg;
	    copyTo.PolicieAccidentDesc = m_PolicieAccidentDesc;
	    copyTo.PreviousClaimReference = m_PreviousClaimReference;
	    copyTo.PreviousDamages = m_PreviousDamages;
	    copyTo.ReferenceName = m_ReferenceName;
	    copyTo.RemainsDesc = m_RemainsDesc;
	    copyTo.RepairCompleteDate = m_RepairCompleteDate;
	    copyTo.RepairDuration = m_RepairDuration;
	    copyTo.RepairerTBA = m_RepairerTBA;
	    copyTo.RepairEstCost = m_RepairEstCost;
	    copyTo.RepairEstCostTBA = m_RepairEstCostTBA;
	    copyTo.RepairEstDuration = m_RepairEstDuration;
	    copyTo.RepairStartDate = m_RepairStartDate;
	    copyTo.RepairUpdCompleteDate = m_RepairUpdCompleteDate;
	    copyTo.RequestNumber = m_RequestNumber;
	    copyTo.ThirdPartyClaim = m_ThirdPartyClaim;
	    
	    // PoliceHearingDate is written after the alphabetical block, matching where the
	    // constructor reads it.
	    copyTo.PoliceHearingDate = m_PoliceHearingDate;
	    
	    // Vip is the last assignment, again matching the constructor's order.
	    copyTo.Vip = m_Vip;
  }


    // ------------------------------------------------------------------------
    // data properties


    public string AdminDataA
    {
      // Every data property below is a plain pass-through to its m_ backing field, with no
      // validation, change notification or null tracking. Setting a value here affects a Claim
      // only once CopyBack runs.
      get { return m_AdminDataA;	} 
      set { m_AdminDataA = value;	} 
    }
    /// <summary>
    /// Null until the Claim constructor finds a non-null AdminDataA or a caller sets the property.
    /// </summary>
    private string m_AdminDataA;


    public string AdminDataB
    {
      get { return m_AdminDataB;	} 
      set { m_AdminDataB = value;	} 
    }
    private string m_AdminDataB;


    public string AdminDataC
    {
      get { return m_AdminDataC;	} 
      set { m_AdminDataC = value;	} 
    }
    private string m_AdminDataC;


    public string AdminDataD
    {
      get { return m_AdminDataD;	} 
      set { m_AdminDataD = value;	} 
    }
    private string m_AdminDataD;


    public string AssessorCode
    {
      get { return m_AssessorCode;	} 
      set { m_AssessorCode = value;	} 
    }
    private string m_AssessorCode;


    public string AuthorizedBy
    {
      get { return m_AuthorizedBy;	} 
      set { m_AuthorizedBy = value;	} 
    }
    private string m_AuthorizedBy;


    public string CauseOfAccident
    {
      get { return m_CauseOfAccident;	} 
      set { m_CauseOfAccident = value;	} 
    }
    private string m_CauseOfAccident;


    public string ClaimAuthSite
    {
      get { return m_ClaimAuthSite;	} 
      set { m_ClaimAuthSite = value;	} 
    }
    private string m_ClaimAuthSite;


    public string ClaimHandlerSite
    {
      get { return m_ClaimHandlerSite;	} 
      set { m_ClaimHandlerSite = value;	} 
    }
    private string m_ClaimHandlerSite;


    public string ClaimReferenceNumber
    {
      get { return m_ClaimReferenceNumber;	} 
      set { m_ClaimReferenceNumber = value;	} 
    }
    private string m_ClaimReferenceNumber;


    public string CodeReference1
    {
      get { return m_CodeReference1;	} 
      set { m_CodeReference1 = value;	} 
    }
    private string m_CodeReference1;


    public string CodeReference2
    {
      get { return m_CodeReference2;	} 
      set { m_CodeReference2 = value;	} 
    }
    private string m_CodeReference2;


    public string CreatedBy
    {
      get { return m_CreatedBy;	} 
      set { m_CreatedBy = value;	} 
    }
    private string m_CreatedBy;


    /// <summary>
    /// DateTime is a value type, so this property cannot report a missing date; an unset field
    /// reads as DateTime.MinValue.
    /// </summary>
    public DateTime DateBookedInForRepair
    {
      get { return m_DateBookedInForRepair;	} 
      set { m_DateBookedInForRepair = value;	} 
    }
    private DateTime m_DateBookedInForRepair;


    public DateTime DateDocumentsVerified
    {
      get { return m_DateDocumentsVerified;	} 
      set { m_DateDocumentsVerified = value;	} 
    }
    private DateTime m_DateDocumentsVerified;


    public DateTime DateOfDecision
    {
      get { return m_DateOfDecision;	} 
      set { m_DateOfDecision = value;	} 
    }
    private DateTime m_DateOfDecision;


    public DateTime DateOfIncident
    {
      get { return m_DateOfIncident;	} 
      set { m_DateOfIncident = value;	} 
    }
    private DateTime m_DateOfIncident;


    /// <summary>
    /// A bool kept separately from DateOfIncident; false is both its default and the value left
    /// when the Claim's flag for it is null.
    /// </summary>
    public bool DateOfIncidentTBA
    {
      get { return m_DateOfIncidentTBA;	} 
      set { m_DateOfIncidentTBA = value;	} 
    }
    private bool m_DateOfIncidentTBA;


    public DateTime DateOfInspection
    {
      get { return m_DateOfInspection;	} 
      set { m_DateOfInspection = value;	} 
    }
    private DateTime m_DateOfInspection;


    public DateTime DateOfNextVisit
    {
      get { return m_DateOfNextVisit;	} 
      set { m_DateOfNextVisit = value;	} 
    }
    private DateTime m_DateOfNextVisit;


    /// <summary>
    /// Amounts use the Currency type from the referenced common libraries, while their percentage
    /// siblings such as DeducInPcnt are double.
    /// </summary>
    public Currency DeducInFixedAmount
    {
      get { return m_DeducInFixedAmount;	} 
      set { m_DeducInFixedAmount = value;	} 
    }
    private Currency m_DeducInFixedAmount;


    /// <summary>
    /// A double percentage with no range check here, so any double, including negatives or NaN,
    /// passes through to the Claim.
    /// </summary>
    public double DeducInPcnt
    {
      get { return m_DeducInPcnt;	} 
      set { m_DeducInPcnt = value;	} 
    }
    private double m_DeducInPcnt;


    public Currency DeducMinAmount
    {
      get { return m_DeducMinAmount;	} 
      set { m_DeducMinAmount = value;	} 
    }
    private Currency m_DeducMinAmount;


    public Currency DiscountMANInFixedAmount
    {
      get { return m_DiscountMANInFixedAmount;	} 
      set { m_DiscountMANInFixedAmount = value;	} 
    }
    private Currency m_DiscountMANInFixedAmount;


    public double DiscountMANInPcnt
    {
      get { return m_DiscountMANInPcnt;	} 
      set { m_DiscountMANInPcnt = value;	} 
    }
    private double m_DiscountMANInPcnt;


    public Currency DiscountPAInFixedAmount
    {
      get { return m_DiscountPAInFixedAmount;	} 
      set { m_DiscountPAInFixedAmount = value;	} 
    }
    private Currency m_DiscountPAInFixedAmount;


    public double DiscountPAInPcnt
    {
      get { return m_DiscountPAInPcnt;	} 
      set { m_DiscountPAInPcnt = value;	} 
    }
    private double m_DiscountPAInPcnt;


    public Currency DiscountPPInFixedAmount
    {
      get { return m_DiscountPPInFixedAmount;	} 
      set { m_DiscountPPInFixedAmount = value;	} 
    }
    private Currency m_DiscountPPInFixedAmount;


    public double DiscountPPInPcnt
    {
      get { return m_DiscountPPInPcnt;	} 
      set { m_DiscountPPInPcnt = value;	} 
    }
    private double m_DiscountPPInPcnt;


    /// <summary>
    /// Stored independently of DateDocumentsVerified; nothing in this class keeps the flag and the
    /// date consistent with each other.
    /// </summary>
    public bool DocumentsVerified
    {
      get { return m_DocumentsVerified;	} 
      set { m_DocumentsVerified = value;	} 
    }
    private bool m_DocumentsVerified;


    public bool DriverPolicySeen
    {
      get { return m_DriverPolicySeen;	} 
      set { m_DriverPolicySeen = value;	} 
    }
    private bool m_DriverPolicySeen;


    public Currency Estimaticm
    {
      get { return m_Estimaticm;	} 
      set { m_Estimaticm = value;	} 
    }
    private Currency m_Estimaticm;


    public string FIRNumber
    {
      get { return m_FIRNumber;	} 
      set { m_FIRNumber = value;	} 
    }
    private string m_FIRNumber;


    public Currency Franchise
    {
      get { return m_Franchise;	} 
      set { m_Franchise = value;	} 
    }
    private Currency m_Franchise;


    public bool FraudInquiry
    {
      get { return m_FraudInquiry;	} 
      set { m_FraudInquiry = value;	} 
    }
    private bool m_FraudInquiry;


    /// <summary>
    /// An enum field left unset holds the enum's zero value, which CopyBack passes to the Claim
    /// like any chosen reason.
    /// </summary>
    public FraudInquiryReasonEnum FraudInquiryReason
    {
      get { return m_FraudInquiryReason;	} 
      set { m_FraudInquiryReason = value;	} 
    }
    private FraudInquiryReasonEnum m_FraudInquiryReason;


    public Currency HandlingFee
    {
      get { return m_HandlingFee;	} 
      set { m_HandlingFee = value;	} 
    }
    private Currency m_HandlingFee;


    public string IncidentSite
    {
      get { return m_IncidentSite;	} 
      set { m_IncidentSite = value;	} 
    }
    private string m_IncidentSite;


    public bool InspectionRequest
    {
      get { return m_InspectionRequest;	} 
      set { m_InspectionRequest = value;	} 
    }
    private bool m_InspectionRequest;


    public string InspectionSite
    {
      get { return m_InspectionSite;	} 
      set { m_InspectionSite = value;	} 
    }
    private string m_InspectionSite;


    public bool InspectionSiteVehPresent
    {
      get { return m_InspectionSiteVehPresent;	} 
      set { m_InspectionSiteVehPresent = value;	} 
    }
    private bool m_InspectionSiteVehPresent;


    public Currency InsuredAmount
    {
      get { return m_InsuredAmount;	} 
      set { m_InsuredAmount = value;	} 
    }
    private Currency m_InsuredAmount;


    public string InsuredName
    {
      get { return m_InsuredName;	} 
      set { m_InsuredName = value;	} 
    }
    private string m_InsuredName;


    public string InternalReference
    {
      get { return m_InternalReference;	} 
      set { m_InternalReference = value;	} 
    }
    private string m_InternalReference;


    public IOTReferenceEnum IOTReference
    {
      get { return m_IOTReference;	} 
      set { m_IOTReference = value;	} 
    }
    private IOTReferenceEnum m_IOTReference;


    /// <summary>
    /// The four IsDeduc flags are independent bools; this class does not enforce that only one of
    /// them is true.
    /// </summary>
    public bool IsDeducAftVatInFixAmt
    {
      get { return m_IsDeducAftVatInFixAmt;	} 
      set { m_IsDeducAftVatInFixAmt = value;	} 
    }
    private bool m_IsDeducAftVatInFixAmt;


    public bool IsDeducAftVatInPcnt
    {
      get { return m_IsDeducAftVatInPcnt;	} 
      set { m_IsDeducAftVatInPcnt = value;	} 
    }
    private bool m_IsDeducAftVatInPcnt;


    public bool IsDeducBefVatInFixAmt
    {
      get { return m_IsDeducBefVatInFixAmt;	} 
      set { m_IsDeducBefVatInFixAmt = value;	} 
    }
    private bool m_IsDeducBefVatInFixAmt;


    public bool IsDeducBefVatInPcnt
    {
      get { return m_IsDeducBefVatInPcnt;	} 
      set { m_IsDeducBefVatInPcnt = value;	} 
    }
    private bool m_IsDeducBefVatInPcnt;


    public Currency Malfunctions
    {
      get { return m_Malfunctions;	} 
      set { m_Malfunctions = value;	} 
    }
    private Currency m_Malfunctions;


    public Currency NonAgreement
    {
      get { return m_NonAgreement;	} 
      set { m_NonAgreement = value;	} 
    }
    private Currency m_NonAgreement;


    public NonAssessmentReasonEnum NonAssessmentReason
    {
      get { return m_NonAssessmentReason;	} 
      set { m_NonAssessmentReason = value;	} 
    }
    private NonAssessmentReasonEnum m_NonAssessmentReason;


    public string NonAssessmentReasonText
    {
      get { return m_NonAssessmentReasonText;	} 
      set { m_NonAssessmentReasonText = value;	} 
    }
    private string m_NonAssessmentReasonText;


    public NonRepairReasonEnum NonRepairReason
    {
      get { return m_NonRepairReason;	} 
      set { m_NonRepairReason = value;	} 
    }
    private NonRepairReasonEnum m_NonRepairReason;


    public string NonRepairReasonText
    {
      get { return m_NonRepairReasonText;	} 
      set { m_NonRepairReasonText = value;	} 
    }
    private string m_NonRepairReasonText;


    /// <summary>
    /// Counts are plain int with no lower bound here; 0 is both the default and what a null-flagged
    /// source count becomes.
    /// </summary>
    public int NumberOfIncidents
    {
      get { return m_NumberOfIncidents;	} 
      set { m_NumberOfIncidents = value;	} 
    }
    private int m_NumberOfIncidents;


    public int NumberOfTPs
    {
      get { return m_NumberOfTPs;	} 
      set { m_NumberOfTPs = value;	} 
    }
    private int m_NumberOfTPs;


    public int NumberOfVisits
    {
      get { return m_NumberOfVisits;	} 
      set { m_NumberOfVisits = value;	} 
    }
    private int m_NumberOfVisits;


    public string OriginalManufacturer
    {
      get { return m_OriginalManufacturer;	} 
      set { m_OriginalManufacturer = value;	} 
    }
    private string m_OriginalManufacturer;


    public string OriginalModel
    {
      get { return m_OriginalModel;	} 
      set { m_OriginalModel = value;	} 
    }
    private string m_OriginalModel;


    public string OtherReference
    {
      get { return m_OtherReference;	} 
      set { m_OtherReference = value;	} 
    }
    private string m_OtherReference;


    public string PartnerNumber
    {
      get { return m_PartnerNumber;	} 
      set { m_PartnerNumber = value;	} 
    }
    private string m_PartnerNumber;


    public DateTime PartsOrderDate
    {
      get { return m_PartsOrderDate;	} 
      set { m_PartsOrderDate = value;	} 
    }
    private DateTime m_PartsOrderDate;


    public bool PartsOrdered
    {
      get { return m_PartsOrdered;	} 
      set { m_PartsOrdered = value;	} 
    }
    private bool m_PartsOrdered;


    public string PoliceDept
    {
      get { return m_PoliceDept;	} 
      set { m_PoliceDept = value;	} 
    }
    private string m_PoliceDept;


    /// <summary>
    /// Declared in alphabetical position, although the constructor and CopyBack handle it after
    /// ThirdPartyClaim.
    /// </summary>
    public DateTime PoliceHearingDate
    {
      get { return m_PoliceHearingDate;	} 
      set { m_PoliceHearingDate = value;	} 
    }
    private DateTime m_PoliceHearingDate;


    public bool PoliceReg
    {
      get { return m_PoliceReg;	} 
      set { m_PoliceReg = value;	} 
    }
    private bool m_PoliceReg;


    public string PolicieAccidentDesc
    {
      get { return m_PolicieAccidentDesc;	} 
      set { m_PolicieAccidentDesc = value;	} 
    }
    private string m_PolicieAccidentDesc;


    public string PreviousClaimReference
    {
      get { return m_PreviousClaimReference;	} 
      set { m_PreviousClaimReference = value;	} 
    }
    private string m_PreviousClaimReference;


    public Currency PreviousDamages
    {
      get { return m_PreviousDamages;	} 
      set { m_PreviousDamages = value;	} 
    }
    private Currency m_PreviousDamages;


    public string ReferenceName
    {
      get { return m_ReferenceName;	} 
      set { m_ReferenceName = value;	} 
    }
    private string m_ReferenceName;


    public string RemainsDesc
    {
      get { return m_RemainsDesc;	} 
      set { m_RemainsDesc = value;	} 
    }
    private string m_RemainsDesc;


    public DateTime RepairCompleteDate
    {
      get { return m_RepairCompleteDate;	} 
      set { m_RepairCompleteDate = value;	} 
    }
    private DateTime m_RepairCompleteDate;


    /// <summary>
    /// RepairDuration is an int while RepairEstDuration is a double. Assigning the estimate to it
    /// needs an explicit cast, which truncates the fraction, so 2.7 becomes 2.
    /// </summary>
    public int RepairDuration
    {
      get { return m_RepairDuration;	} 
      set { m_RepairDuration = value;	} 
    }
    private int m_RepairDuration;


    public bool RepairerTBA
    {
      get { return m_RepairerTBA;	} 
      set { m_RepairerTBA = value;	} 
    }
    private bool m_RepairerTBA;


    public Currency RepairEstCost
    {
      get { return m_RepairEstCost;	} 
      set { m_RepairEstCost = value;	} 
    }
    private Currency m_RepairEstCost;


    /// <summary>
    /// RepairEstCostTBA is stored separately from RepairEstCost, so both can hold values at once;
    /// no rule between them is kept here.
    /// </summary>
    public bool RepairEstCostTBA
    {
      get { return m_RepairEstCostTBA;	} 
      set { m_RepairEstCostTBA = value;	} 
    }
    private bool m_RepairEstCostTBA;


    public double RepairEstDuration
    {
      get { return m_RepairEstDuration;	} 
      set { m_RepairEstDuration = value;	} 
    }
    private double m_RepairEstDuration;


    public DateTime RepairStartDate
    {
      get { return m_RepairStartDate;	} 
      set { m_RepairStartDate = value;	} 
    }
    private DateTime m_RepairStartDate;


    public DateTime RepairUpdCompleteDate
    {
      get { return m_RepairUpdCompleteDate;	} 
      set { m_RepairUpdCompleteDate = value;	} 
    }
    private DateTime m_RepairUpdCompleteDate;


    public string RequestNumber
    {
      get { return m_RequestNumber;	} 
      set { m_RequestNumber = value;	} 
    }
    private string m_RequestNumber;


    public bool ThirdPartyClaim
    {
      get { return m_ThirdPartyClaim;	} 
      set { m_ThirdPartyClaim = value;	} 
    }
    private bool m_ThirdPartyClaim;


    /// <summary>
    /// Like the other properties, this only reads and writes m_Vip, and its value reaches a Claim
    /// only through CopyBack.
    /// </summary>
    public bool Vip
    {
      get { return (m_Vip);	} 
      set { m_Vip = value;	} 
    }
    /// <summary>
    /// False by default and after a null-flagged copy, so a Claim with no Vip value comes back from
    /// CopyBack as false.
    /// </summary>
    private bool m_Vip;
  }
}
