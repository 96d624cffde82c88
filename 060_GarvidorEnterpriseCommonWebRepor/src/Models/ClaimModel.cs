/*
 * Holds claim data: fee and amount figures, nullable event dates, reason texts, yes/no flags,
 * counts, and many reference and site strings. It is a plain property bag, and no property depends
 * on another.
 */
using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class ClaimModel
    {
        public double HandlingFee { get; set; }

        public double InsuredAmount { get; set; }

        public double RepairEstCost { get; set; }

        public double RepairEstDuration { get; set; }

        /// <summary>
        /// These dates are nullable, so a date that is not yet known stays null. The TBA flags
        /// further down are separate bools, and this class does not tie them to the dates.
        /// </summary>
        public DateTime? DateBookedInForRepair { get; set; }

        public DateTime? DateDocumentsVerified { get; set; }

        public DateTime? DateOfDecision { get; set; }

        public DateTime? DateOfIncident { get; set; }

        public DateTime? DateOfInspection { get; set; }

        public DateTime? DateOfNextVisit { get; set; }

        public DateTime? PartsOrderDate { get; set; }

        public DateTime? RepairCompleteDate { get; set; }

        public DateTime? RepairStartDate { get; set; }

        public string FraudInquiryReason { get; set; }

        public string IOTReference { get; set; }

        public string NonAssessmentReason { get; set; }

        public string NonRepairReason { get; set; }

        /// <summary>
        /// DateOfIncidentTBA and DateOfIncident can disagree, for example true with a date also
        /// set, because nothing here checks them together.
        /// </summary>
        public bool DateOfIncidentTBA { get; set; }

        public bool DocumentsVerified { get; set; }

        public bool DriverPolicySeen { get; set; }

        public bool FraudInquiry { get; set; }

        public bool InspectionRequest { get; set; }

        public bool InspectionSiteVehPresent { get; set; }

        public bool PartsOrdered { get; set; }

        /// <summary>
        /// RepairEstCostTBA is likewise independent of RepairEstCost, which is a double defaulting
        /// to 0.
        /// </summary>
        public bool RepairEstCostTBA { get; set; }

        public bool RepairerTBA { get; set; }

        public bool ThirdPartyClaim { get; set; }

        public int NumberOfIncidents { get; set; }

        public int NumberOfTPs { get; set; }

        public int NumberOfVisits { get; set; }

        /// <summary>
        /// RepairDuration is an int, while RepairEstDuration above is a double, so only the
        /// estimate can hold fractions.
        /// </summary>
        public int RepairDuration { get; set; }

        /// <summary>
        /// These four strings share their letters A to D with the labels in AdminDataModel, but
        /// nothing here links the two classes.
        /// </summary>
        public string AdminDataA { get; set; }

        public string AdminDataB { get; set; }

        public string AdminDataC { get; set; }

        public string AdminDataD { get; set; }

        public string AssessorCode { get; set; }

        public string AuthorizedBy { get; set; }

        public string CauseOfAccident { get; set; }

        public string ClaimAuthSite { get; set; }

        public string ClaimHandlerSite { get; set; }

        public string ClaimReferenceNumber { get; set; }

        public string CodeReference1 { get; set; }

        public string CodeReference2 { get; set; }

        public string CreatedBy { get; set; }

        public string FIRNumber { get; set; }

        public string IncidentSite { get; set; }

        public string InspectionSite { get; set; }

        public string InsuredName { get; set; }

        public string InternalReference { get; set; }

        /// <summary>
        /// These text forms are stored separately from the NonAssessmentReason and NonRepairReason
        /// strings above, and neither pair is derived from the other.
        /// </summary>
        public string NonAssessmentReasonText { get; set; }

        public string NonRepairReasonText { get; set; }

        public string OriginalManufacturer { get; set; }

        public string OriginalModel { get; set; }

        public string OtherReference { get; set; }

        public string PartnerNumber { get; set; }

        public string PreviousClaimReference { get; set; }

        public string ReferenceName { get; set; }
    }
}
