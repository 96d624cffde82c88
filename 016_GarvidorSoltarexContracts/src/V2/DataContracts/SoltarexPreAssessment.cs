/*
 * Describes a claim's pre-assessment as a WCF data contract of 52 members, whose element sequence
 * is fixed by Order 0 through 51. Seven members are marked required: assessment number, WAN, claim
 * reference, creator, policy number, VIN and registration. A message missing any of those elements
 * fails to deserialize with a SerializationException. Most values, including money amounts and
 * years, travel as plain text, while dates are non-nullable DateTime values and three members are
 * enum-typed. The type does no validation or conversion, so each property value is exactly what
 * goes on the wire.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.DataContracts.V1;
using System;


namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{

    /// <summary>
    /// To add a member without breaking existing senders, give it an Order above 51 and leave it
    /// optional. Inserting a member into the middle of the sequence, or marking one required,
    /// changes what every sender must produce.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexPreAssessment")]
    public class SoltarexPreAssessment
    {

        /// <summary>
        /// Required: a message without this element fails to deserialize.
        /// SoltarexPreAssessmentDataKeyInfo carries the same element name, but there it is optional.
        /// </summary>
        private string pAssessmentNumber;

        [DataMember(Name = "PAssessmentNumber", IsRequired = true, Order = 0)]
        public string PAssessmentNumber
        {
            get { return pAssessmentNumber; }
            set { pAssessmentNumber = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unset date is DateTime.MinValue rather than null. The
        /// serializer still writes that value, and a receiver sees the minimum date, not an absent
        /// element. This holds for every DateTime member in this type.
        /// </summary>
        private DateTime pCreationDate;

        [DataMember(Name = "PCreationDate", IsRequired = false, Order = 1)]
        public DateTime PCreationDate
        {
            get { return pCreationDate; }
            set { pCreationDate = value; }
        }

        /// <summary>
        /// Required means only that the element must be present. The property itself accepts any
        /// string, and a null value is written as a nil element.
        /// </summary>
        private string pWAN;

        [DataMember(Name = "PWAN", IsRequired = true, Order = 2)]
        public string PWAN
        {
            get { return pWAN; }
            set { pWAN = value; }
        }

        private DateTime pDateOfIncident;

        /// <summary>
        /// The wire name starts with a lowercase p while the property name is capitalised. Only the
        /// wire name matters to peers.
        /// </summary>
        [DataMember(Name = "pDateOfIncident", IsRequired = false, Order = 3)]
        public DateTime PDateOfIncident
        {
            get { return pDateOfIncident; }
            set { pDateOfIncident = value; }
        }

        private DateTime pRepairStartDate;

        /// <summary>
        /// Repair start and completion are independent fields. Nothing here keeps the completion
        /// date after the start date, and either one may be left at its default.
        /// </summary>
        [DataMember(Name = "PRepairStartDate", IsRequired = false, Order = 4)]
        public DateTime PRepairStartDate
        {
            get { return pRepairStartDate; }
            set { pRepairStartDate = value; }
        }

        private DateTime pRepairCompletedDate;

        [DataMember(Name = "PRepairCompletedDate", IsRequired = false, Order = 5)]
        public DateTime PRepairCompletedDate
        {
            get { return pRepairCompletedDate; }
            set { pRepairCompletedDate = value; }
        }

        private string pClaimReferenceNumber;

        /// <summary>
        /// The claim reference is required. Together with the assessment number and WAN, it is one
        /// of the identifiers a lookup key can also carry.
        /// </summary>
        [DataMember(Name = "PClaimReferenceNumber", IsRequired = true, Order = 6)]
        public string PClaimReferenceNumber
        {
            get { return pClaimReferenceNumber; }
            set { pClaimReferenceNumber = value; }
        }

        private string pRepairEstCost;

        /// <summary>
        /// The estimated repair cost is text, not a number. Totals or comparisons built from it
        /// need parsing elsewhere first.
        /// </summary>
        [DataMember(Name = "PRepairEstCost", IsRequired = false, Order = 7)]
        public string PRepairEstCost
        {
            get { return pRepairEstCost; }
            set { pRepairEstCost = value; }
        }

        private string pInsuredAmount;

        /// <summary>
        /// This member's contract name is the Name argument, trailing semicolon included, rather
        /// than the property name. Any peer schema must match that name for the value to bind.
        /// </summary>
        [DataMember(Name = "PInsuredAmount;", IsRequired = false, Order = 8)]
        public string PInsuredAmount
        {
            get { return pInsuredAmount; }
            set { pInsuredAmount = value; }
        }

        private string pCreatedBy;

        /// <summary>
        /// The creator is required, though any string satisfies that rule once the element is
        /// present.
        /// </summary>
        [DataMember(Name = "PCreatedBy", IsRequired = true, Order = 9)]
        public string PCreatedBy
        {
            get { return pCreatedBy; }
            set { pCreatedBy = value; }
        }

        private string pPolicyNumber;

        /// <summary>
        /// The policy number is required, but its issued and expiry dates at Order 11 and 12 are
        /// optional. A message can therefore name a policy without giving its period.
        /// </summary>
        [DataMember(Name = "PPolicyNumber", IsRequired = true, Order = 10)]
        public string PPolicyNumber
        {
            get { return pPolicyNumber; }
            set { pPolicyNumber = value; }
        }

        private DateTime pPolicyIssuedDate;

        /// <summary>
        /// Nothing here relates the issued and expiry dates to each other or checks that the
        /// incident date falls between them.
        /// </summary>
        [DataMember(Name = "PPolicyIssuedDate", IsRequired = false, Order = 11)]
        public DateTime PPolicyIssuedDate
        {
            get { return pPolicyIssuedDate; }
            set { pPolicyIssuedDate = value; }
        }

        private DateTime pPolicyExpiryDate;

        [DataMember(Name = "PPolicyExpiryDate", IsRequired = false, Order = 12)]
        public DateTime PPolicyExpiryDate
        {
            get { return pPolicyExpiryDate; }
            set { pPolicyExpiryDate = value; }
        }

        private string pVIN;

        /// <summary>
        /// VIN and registration are both required, so a message must identify the vehicle both ways
        /// even when one value is empty.
        /// </summary>
        [DataMember(Name = "PVIN", IsRequired = true, Order = 13)]
        public string PVIN
        {
            get { return pVIN; }
            set { pVIN = value; }
        }

        private string pRegistration;

        [DataMember(Name = "PRegistration", IsRequired = true, Order = 14)]
        public string PRegistration
        {
            get { return pRegistration; }
            set { pRegistration = value; }
        }

        private string pYearManufacture;

        /// <summary>
        /// Year of manufacture and odometer are strings, so non-numeric input is carried without
        /// error and no range is enforced.
        /// </summary>
        [DataMember(Name = "PYearManufacture", IsRequired = false, Order = 15)]
        public string PYearManufacture
        {
            get { return pYearManufacture; }
            set { pYearManufacture = value; }
        }

        private string pOdometer;

        [DataMember(Name = "POdometer", IsRequired = false, Order = 16)]
        public string POdometer
        {
            get { return pOdometer; }
            set { pOdometer = value; }
        }

        private string pInsuredName;

        /// <summary>
        /// Name and surname are separate optional elements. A receiver may get either one without
        /// the other.
        /// </summary>
        [DataMember(Name = "PInsuredName", IsRequired = false, Order = 17)]
        public string PInsuredName
        {
            get { return pInsuredName; }
            set { pInsuredName = value; }
        }

        private string pInsuredSurName;

        [DataMember(Name = "PInsuredSurName", IsRequired = false, Order = 18)]
        public string PInsuredSurName
        {
            get { return pInsuredSurName; }
            set { pInsuredSurName = value; }
        }

        private string pContactPhone;

        [DataMember(Name = "PContactPhone", IsRequired = false, Order = 19)]
        public string PContactPhone
        {
            get { return pContactPhone; }
            set { pContactPhone = value; }
        }

        /// <summary>
        /// This member has no P prefix in either its property name or its wire name, but it still
        /// takes its place in the shared Order sequence at 20.
        /// </summary>
        private DateTime assignedDate;

        [DataMember(Name = "AssignedDate", IsRequired = false, Order = 20)]
        public DateTime AssignedDate
        {
            get { return assignedDate; }
            set { assignedDate = value; }
        }

        /// <summary>
        /// The element holds whatever SoltarexAddresses serializes to. If left unset, it is written
        /// as a nil element rather than omitted.
        /// </summary>
        private SoltarexAddresses pAddresses;
        /// <summary>
        /// Gets or Sets pAddresses
        /// </summary>
        [DataMember(Name = "PAddresses", IsRequired = false, Order = 21)]
        public SoltarexAddresses PAddresses
        {
            get { return pAddresses; }
            set { pAddresses = value; }
        }

        private string pContrary;
        /// <summary>
        /// Gets or Sets pContrary
        /// </summary>
        [DataMember(Name = "PContrary", IsRequired = false, Order = 22)]
        public string PContrary
        {
            get { return pContrary; }
            set { pContrary = value; }
        }

        private string pBodyShop;
        /// <summary>
        /// Gets or Sets pBodyShop
        /// </summary>
        [DataMember(Name = "PBodyShop", IsRequired = false, Order = 23)]
        public string PBodyShop
        {
            get { return pBodyShop; }
            set { pBodyShop = value; }
        }

        private string pGeneralCondition;
        /// <summary>
        /// Gets or Sets pGeneralCondition
        /// </summary>
        [DataMember(Name = "PGeneralCondition", IsRequired = false, Order = 24)]
        public string PGeneralCondition
        {
            get { return pGeneralCondition; }
            set { pGeneralCondition = value; }
        }

        /// <summary>
        /// The four admin fields are free text with numbered names and no structure defined here.
        /// Their Order values, 25 to 28, keep them in numeric sequence on the wire.
        /// </summary>
        private string pAdminData1;
        /// <summary>
        /// Gets or Sets pAdminData1
        /// </summary>
        [DataMember(Name = "PAdminData1", IsRequired = false, Order = 25)]
        public string PAdminData1
        {
            get { return pAdminData1; }
            set { pAdminData1 = value; }
        }

        private string pAdminData2;
        /// <summary>
        /// Gets or Sets pAdminData2
        /// </summary>
        [DataMember(Name = "PAdminData2", IsRequired = false, Order = 26)]
        public string PAdminData2
        {
            get { return pAdminData2; }
            set { pAdminData2 = value; }
        }

        private string pAdminData3;
        /// <summary>
        /// Gets or Sets pAdminData3
        /// </summary>
        [DataMember(Name = "PAdminData3", IsRequired = false, Order = 27)]
        public string PAdminData3
        {
            get { return pAdminData3; }
            set { pAdminData3 = value; }
        }

        private string pAdminData4;
        /// <summary>
        /// Gets or Sets pAdminData4
        /// </summary>
        [DataMember(Name = "PAdminData4", IsRequired = false, Order = 28)]
        public string PAdminData4
        {
            get { return pAdminData4; }
            set { pAdminData4 = value; }
        }

        /// <summary>
        /// The inspection date follows the same rule as the other dates: left unset, it goes out as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime pInspectionDate;
        /// <summary>
        /// Gets or Sets pInspectionDate
        /// </summary>
        [DataMember(Name = "PInspectionDate", IsRequired = false, Order = 29)]
        public DateTime PInspectionDate
        {
            get { return pInspectionDate; }
            set { pInspectionDate = value; }
        }

        /// <summary>
        /// If left unset, this enum member holds its type's zero value, which is sent exactly like
        /// a value that was chosen.
        /// </summary>
        private AssessmentTypeEnum pAssessmentType;
        /// <summary>
        /// Gets or Sets pAssessmentType
        /// </summary>
        [DataMember(Name = "PAssessmentType", IsRequired = false, Order = 30)]
        public AssessmentTypeEnum PAssessmentType
        {
            get { return pAssessmentType; }
            set { pAssessmentType = value; }
        }

        private string pCaseType;
        /// <summary>
        /// Gets or Sets pCaseType
        /// </summary>
        [DataMember(Name = "PCaseType", IsRequired = false, Order = 31)]
        public string PCaseType
        {
            get { return pCaseType; }
            set { pCaseType = value; }
        }

        private string pAccidentDescription;
        /// <summary>
        /// Gets or Sets pAccidentDescription
        /// </summary>
        [DataMember(Name = "PAccidentDescription", IsRequired = false, Order = 32)]
        public string PAccidentDescription
        {
            get { return pAccidentDescription; }
            set { pAccidentDescription = value; }
        }

        /// <summary>
        /// Location, reference and accident cause are optional free text with no length or format
        /// rule in this type.
        /// </summary>
        private string pLocation;
        /// <summary>
        /// Gets or Sets pLocation
        /// </summary>
        [DataMember(Name = "PLocation", IsRequired = false, Order = 33)]
        public string PLocation
        {
            get { return pLocation; }
            set { pLocation = value; }
        }

        private string pReference;
        /// <summary>
        /// Gets or Sets pReference
        /// </summary>
        [DataMember(Name = "PReference", IsRequired = false, Order = 34)]
        public string PReference
        {
            get { return pReference; }
            set { pReference = value; }
        }

        private string pAccidentCause;
        /// <summary>
        /// Gets or Sets pAccidentCause
        /// </summary>
        [DataMember(Name = "PAccidentCause", IsRequired = false, Order = 35)]
        public string PAccidentCause
        {
            get { return pAccidentCause; }
            set { pAccidentCause = value; }
        }

        private string pInternalReference;
        /// <summary>
        /// Gets or Sets pInternalReference
        /// </summary>
        [DataMember(Name = "PInternalReference", IsRequired = false, Order = 36)]
        public string PInternalReference
        {
            get { return pInternalReference; }
            set { pInternalReference = value; }
        }

        /// <summary>
        /// Deductible and vehicle values from Order 37 to 42 are all strings. No currency, scale or
        /// tax treatment is applied here beyond what the element names say.
        /// </summary>
        private string pAfterVATdeductible;
        /// <summary>
        /// Gets or Sets pAfterVATdeductible
        /// </summary>
        [DataMember(Name = "PAfterVATdeductible", IsRequired = false, Order = 37)]
        public string PAfterVATdeductible
        {
            get { return pAfterVATdeductible; }
            set { pAfterVATdeductible = value; }
        }

        private string pVehicleAdquisitionValue;
        /// <summary>
        /// Gets or Sets pVehicleAdquisitionValue
        /// </summary>
        [DataMember(Name = "PVehicleAdquisitionValue", IsRequired = false, Order = 38)]
        public string PVehicleAdquisitionValue
        {
            get { return pVehicleAdquisitionValue; }
            set { pVehicleAdquisitionValue = value; }
        }

        private string pCurrentPurchaseValue;
        /// <summary>
        /// Gets or Sets pCurrentPurchaseValue
        /// </summary>
        [DataMember(Name = "PCurrentPurchaseValue", IsRequired = false, Order = 39)]
        public string PCurrentPurchaseValue
        {
            get { return pCurrentPurchaseValue; }
            set { pCurrentPurchaseValue = value; }
        }

        /// <summary>
        /// The property drops the P prefix, but the wire name PSalvageValue keeps it. Code uses the
        /// property name, while peers see the wire name.
        /// </summary>
        private string pSalvageValue;
        /// <summary>
        /// Gets or Sets pSalvageValue
        /// </summary>
        [DataMember(Name = "PSalvageValue", IsRequired = false, Order = 40)]
        public string SalvageValue
        {
            get { return pSalvageValue; }
            set { pSalvageValue = value; }
        }

        private string pBrand;
        /// <summary>
        /// Gets or Sets pBrand
        /// </summary>
        [DataMember(Name = "PBrand", IsRequired = false, Order = 41)]
        public string PBrand
        {
            get { return pBrand; }
            set { pBrand = value; }
        }

        private string pCommercialValue;
        /// <summary>
        /// Gets or Sets pCommercialValue
        /// </summary>
        [DataMember(Name = "PCommercialValue", IsRequired = false, Order = 42)]
        public string PCommercialValue
        {
            get { return pCommercialValue; }
            set { pCommercialValue = value; }
        }

        /// <summary>
        /// Serial and engine numbers are separate optional strings. Neither one is tied to the
        /// required VIN by any check here.
        /// </summary>
        private string pSerialNumber;
        /// <summary>
        /// Gets or Sets pSerialNumber
        /// </summary>
        [DataMember(Name = "PSerialNumber", IsRequired = false, Order = 43)]
        public string PSerialNumber
        {
            get { return pSerialNumber; }
            set { pSerialNumber = value; }
        }

        private string pVehicleEngineNumber;
        /// <summary>
        /// Gets or Sets pVehicleEngineNumber
        /// </summary>
        [DataMember(Name = "PVehicleEngineNumber", IsRequired = false, Order = 44)]
        public string PVehicleEngineNumber
        {
            get { return pVehicleEngineNumber; }
            set { pVehicleEngineNumber = value; }
        }

        /// <summary>
        /// The policy year is text, like the manufacture year, so it carries no numeric range.
        /// </summary>
        private string pVehiclePolicyYear;
        /// <summary>
        /// Gets or Sets pVehiclePolicyYear
        /// </summary>
        [DataMember(Name = "PVehiclePolicyYear", IsRequired = false, Order = 45)]
        public string PVehiclePolicyYear
        {
            get { return pVehiclePolicyYear; }
            set { pVehiclePolicyYear = value; }
        }

        /// <summary>
        /// Typed as FuelEnum. An unset value goes out as that enum's zero value.
        /// </summary>
        private FuelEnum pVehicleEngineType;
        /// <summary>
        /// Gets or Sets pVehicleEngineType
        /// </summary>
        [DataMember(Name = "PVehicleEngineType", IsRequired = false, Order = 46)]
        public FuelEnum PVehicleEngineType
        {
            get { return pVehicleEngineType; }
            set { pVehicleEngineType = value; }
        }

        /// <summary>
        /// An unset value goes out as the zero value of VehicleGearBoxEnum.
        /// </summary>
        private VehicleGearBoxEnum pVehicleGearBox;
        /// <summary>
        /// Gets or Sets pVehicleGearBox
        /// </summary>
        [DataMember(Name = "PVehicleGearBox", IsRequired = false, Order = 47)]
        public VehicleGearBoxEnum PVehicleGearBox
        {
            get { return pVehicleGearBox; }
            set { pVehicleGearBox = value; }
        }

        /// <summary>
        /// Repair assignment, promised delivery and first contact dates are independent. Nothing
        /// orders them, so a promised delivery earlier than the assignment date is carried as
        /// given.
        /// </summary>
        private DateTime pRepairAssignedDate;
        /// <summary>
        /// Gets or Sets pRepairAssignedDate
        /// </summary>
        [DataMember(Name = "PRepairAssignedDate", IsRequired = false, Order = 48)]
        public DateTime PRepairAssignedDate
        {
            get { return pRepairAssignedDate; }
            set { pRepairAssignedDate = value; }
        }

        private DateTime pDeliveryPromiseDate;
        /// <summary>
        /// Gets or Sets pDeliveryPromiseDate
        /// </summary>
        [DataMember(Name = "PDeliveryPromiseDate", IsRequired = false, Order = 49)]
        public DateTime PDeliveryPromiseDate
        {
            get { return pDeliveryPromiseDate; }
            set { pDeliveryPromiseDate = value; }
        }

        private DateTime pFirstContactDate;
        /// <summary>
        /// Gets or Sets pFirstContactDate
        /// </summary>
        [DataMember(Name = "PFirstContactDate", IsRequired = false, Order = 50)]
        public DateTime PFirstContactDate
        {
            get { return pFirstContactDate; }
            set { pFirstContactDate = value; }
        }

        /// <summary>
        /// Model is the last member, at Order 51, well apart from PBrand at 41. The Order numbers,
        /// not where members sit in the class, define the element sequence.
        /// </summary>
        private string pModel;
        /// <summary>
        /// Gets or Sets pModel
        /// </summary>
        [DataMember(Name = "PModel", IsRequired = false, Order = 51)]
        public string PModel
        {
            get { return pModel; }
            set { pModel = value; }
        }

    }
}
