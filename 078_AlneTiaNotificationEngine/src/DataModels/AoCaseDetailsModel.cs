/*
 * Holds the flat detail view of one case as settable properties without logic: vehicle data,
 * policy and claim data, third-party contact data, and the responsible users. Ids are stored as
 * strings.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.DataModels
{
    public class AoCaseDetailsModel
    {
        public string AoCaseId { get; set; }
        public string WorkProvider { get; set; }
        public string AoCaseStatus { get; set; }
        public string AssessmentType { get; set;}
        public string AssessmentTypeId { get; set; }
        /// <summary>
        /// Stored separately from AssessmentTypeId, and nothing here keeps the two in step, so
        /// whoever fills the model must set both.
        /// </summary>
        public AssessmentTypeEnum AssessmentTypeEnum { get; set; }
        public string SalesType { get; set; }
        public string CompanyId { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string VehicleVersion { get; set; }
        public string MotorType { get; set; }
        public string TransmissionType { get; set; }
        /// <summary>
        /// Non-nullable, so an unset reading comes out as 0 rather than as missing.
        /// </summary>
        public int Odometer { get; set; }
        public string VehicleColor { get; set; }
        public string VehicleType { get; set; }
        public string LicenseNumber { get; set; }
        public string VIN { get; set; }
        public string ManufactureYear { get; set; }
        public string EngineNumber { get; set; }
        public int DoorsNumber { get; set; }
        public int SeatsNumber { get; set; }
        public bool UniqueOwner { get; set; }
        public string AssessmentNumber { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicyType { get; set; }
        public string PolicyStatus { get; set; }
        /// <summary>
        /// ClaimDate, InspectionDate, CreationDate, BodyShopJoinDate and AuthorizationDate are
        /// non-nullable and default to DateTime.MinValue when unset. CalculationDate, by contrast,
        /// can be null.
        /// </summary>
        public DateTime ClaimDate { get; set; }
        public DateTime InspectionDate { get; set; }
        public string ValuationNumber { get; set; }
        public string AccidentCause { get; set; }
        public DateTime? CalculationDate { get; set; }
        /// <summary>
        /// These amounts are nullable, so a missing value is not confused with zero.
        /// </summary>
        public decimal? CalculationTotalIVA { get; set; }
        public decimal? MarketValue { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime BodyShopJoinDate { get; set; }
        public DateTime AuthorizationDate { get; set; }
        public decimal? ValueRemains { get; set; }
        public string ClaimTypeSelected { get; set; }
        public string ClaimTypeDescription { get; set; }
        public string InsuredThirdPartyName { get; set; }
        public string InsuredThirdPartyLastName { get; set; }
        public string InsuredThirdPartyHomePhone { get; set; }
        public string InsuredThirdPartyBusinessPhone { get; set; }
        public string InsuredThirdPartyCellPhone { get; set; }
        public string InsuredThirdPartyEmail { get; set; }
        /// <summary>
        /// These hold display names for the responsible users. Their ids are kept in the separate
        /// string fields that follow.
        /// </summary>
        public string InsurerUserResponsible { get; set; }
        public string AoUserResponsible { get; set; }
        public string AoUserResponsibleID { get; set; }
        public string InsurerUserResponsibleID { get; set; }
        public String AoCurrentEventCode { get; set; }
        public string UserId { get; set; }
        public string WorkProviderId { get; set; }
        /// <summary>
        /// Numeric code kept beside the string WorkProviderId. It reads 0 when unset.
        /// </summary>
        public int WorkProviderCode { get; set; }
        public string Wan { get; set; }
        public string CompanyName { get; set; }
    }
}
