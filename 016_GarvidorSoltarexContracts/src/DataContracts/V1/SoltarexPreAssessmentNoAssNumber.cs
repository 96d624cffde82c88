/*
 * Carries one vehicle pre-assessment case between the service and its callers as a WCF data
 * contract: claim and policy identifiers, incident and repair dates, vehicle details, the
 * insured's contact data and a nested address block. The type holds no logic. Every property is a
 * plain get/set over a private field, and the DataContractSerializer reads and writes it by the
 * DataMember attributes alone. Element names and positions on the wire come from each attribute's
 * Name and Order, not from the C# property names or the field order. Six members are required; any
 * other member missing from a message leaves its field at the type's default.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// The contract Name and Namespace together form the XML type identity that clients bind to, so
    /// changing either string, even only in case, stops existing peers from matching this type. The
    /// serializer creates received instances without running a constructor, so any constructor or
    /// field initializer added here would not take effect on incoming objects.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "SoltarexPreAssessmentNoAssNumber", Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexPreAssessmentNoAssNumber
    {
        /// <summary>
        /// Field declaration order does not matter to serialization, because only the Order values
        /// on the properties decide element sequence. Fields can be regrouped freely.
        /// </summary>
        private string pContrary;
        private string pBodyShop;
        private string pGeneralCondition;
        private string pAdminData1;
        private string pAdminData2;
        private string pAdminData3;
        private string pAdminData4;
        private SoltarexAddresses pAddresses;
        private string pAssessmentNumber;
        /// <summary>
        /// DateTime is non-nullable here. A date element missing from a received message leaves
        /// DateTime.MinValue in the field, and a date the sender never set is transmitted as that
        /// same value, so readers cannot tell an absent date from an explicit MinValue.
        /// </summary>
        private DateTime pDateOfIncident;
        private DateTime pInspectionDate;
        private string pClaimReferenceNumber;
        private string pCaseType;
        private AssessmentTypeEnum pAssessmentType;
        private string pAccidentDescription;
        private string pLocation;
        private string pReference;
        private string pAccidentCause;
        private string pInternalReference;
        private string pAfterVATdeductible;
        private DateTime pCreationDate;
        private string pCreatedBy;
        private string pWAN;
        private string pInsuredAmount;
        private string pVehicleAdquisitionValue;
        private string pCurrentPurchaseValue;
        private string pSalvageValue;
        private string pPolicyNumber;
        private DateTime pPolicyIssuedDate;
        private DateTime pPolicyExpiryDate;
        private string pBrand;
        private string pCommercialValue;
        private string pOdometer;
        private string pRegistration;
        private string pSerialNumber;
        private string pVehicleEngineNumber;
        private FuelEnum pVehicleEngineType;
        private VehicleGearBoxEnum pVehicleGearBox;
        private string pVehiclePolicyYear;
        private string pVIN;
        private string pYearManufacture;
        private string pRepairEstCost;
        private DateTime pRepairStartDate;
        private DateTime pRepairCompletedDate;
        private DateTime pDeliveryPromiseDate;
        private DateTime pFirstContactDate;
        private DateTime pRepairAssignedDate;
        private string pInsuredName;
        private string pInsuredSurName;
        private string pContactPhone;
        private DateTime assignedDate;

        /// <summary>
        /// Orders run from 0 to 50 without gaps, and members are written in ascending Order. A
        /// receiving DataContractSerializer expects that same sequence, and an element that arrives
        /// out of sequence is not matched to its member. A new member therefore needs a fresh Order
        /// value rather than a renumbering, or deployed peers will disagree on the layout.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0, IsRequired = false, Name = "PAssessmentNumber")]
        public string PAssessmentNumber
        {
            get { return this.pAssessmentNumber; }
            set { this.pAssessmentNumber = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1, IsRequired = false, Name = "PCreationDate")]
        public DateTime PCreationDate
        {
            get { return this.pCreationDate; }
            set { this.pCreationDate = value; }
        }

        /// <summary>
        /// With IsRequired = true, deserialization throws a SerializationException when this
        /// element is missing. PClaimReferenceNumber, PCreatedBy, PPolicyNumber, PVIN and
        /// PRegistration follow the same rule. Required means only that the element is present: a
        /// nil element still deserializes to null, and no format or length is checked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2, IsRequired = true, Name = "PWAN")]
        public string PWAN
        {
            get { return this.pWAN; }
            set { this.pWAN = value; }
        }


        [DataMember(Order = 3,IsRequired=false, Name = "pDateOfIncident")]
        public DateTime PDateOfIncident
        {
            get { return this.pDateOfIncident; }
            set { this.pDateOfIncident = value; }
        }

        /// <summary>
        /// The repair start, completion, assignment, delivery-promise and first-contact dates are
        /// independent members. Nothing here checks that a start date comes before a completion
        /// date, or that any of these dates follows the incident date, so any such ordering rule
        /// must be enforced by the code that fills or reads them.
        /// </summary>
        [DataMember(Order = 4, IsRequired = false, Name = "PRepairStartDate")]
        public DateTime PRepairStartDate
        {
            get { return this.pRepairStartDate; }
            set { this.pRepairStartDate = value; }
        }

        [DataMember(Order = 5, IsRequired = false, Name = "PRepairCompletedDate")]
        public DateTime PRepairCompletedDate
        {
            get { return this.pRepairCompletedDate; }
            set { this.pRepairCompletedDate = value; }
        }


        [DataMember(Order = 6, IsRequired = true, Name = "PClaimReferenceNumber")]
        public string PClaimReferenceNumber
        {
            get { return this.pClaimReferenceNumber; }
            set { this.pClaimReferenceNumber = value; }
        }

        /// <summary>
        /// This estimate, the insured amount, the deductible and the vehicle values travel as free
        /// text rather than decimal. The contract therefore accepts any string, including an empty
        /// one or one with a currency sign or a comma decimal separator. Numeric parsing, and the
        /// culture it uses, belongs to the code that consumes the value.
        /// </summary>
        [DataMember(Order = 7, IsRequired = false, Name = "PRepairEstCost")]
        public string PRepairEstCost
        {
            get { return this.pRepairEstCost; }
            set { this.pRepairEstCost = value; }
        }

        [DataMember(Order = 8, IsRequired = false, Name = "PInsuredAmount;")]
        public string PInsuredAmount
        {
            get { return this.pInsuredAmount; }
            set { this.pInsuredAmount = value; }
        }

        [DataMember(Order = 9, IsRequired = true, Name = "PCreatedBy")]
        public string PCreatedBy
        {
            get { return this.pCreatedBy; }
            set { this.pCreatedBy = value; }
        }

        [DataMember(Order = 10, IsRequired = true, Name = "PPolicyNumber")]
        public string PPolicyNumber
        {
            get { return this.pPolicyNumber; }
            set { this.pPolicyNumber = value; }
        }

        [DataMember(Order = 11, IsRequired = false, Name = "PPolicyIssuedDate")]
        public DateTime PPolicyIssuedDate
        {
            get { return this.pPolicyIssuedDate; }
            set { this.pPolicyIssuedDate = value; }
        }

        [DataMember(Order = 12, IsRequired = false, Name = "PPolicyExpiryDate")]
        public DateTime PPolicyExpiryDate
        {
            get { return this.pPolicyExpiryDate; }
            set { this.pPolicyExpiryDate = value; }
        }

        [DataMember(Order = 13, IsRequired = true, Name = "PVIN")]
        public string PVIN
        {
            get { return this.pVIN; }
            set { this.pVIN = value; }
        }

        [DataMember(Order = 14, IsRequired = true, Name = "PRegistration")]
        public string PRegistration
        {
            get { return this.pRegistration; }
            set { this.pRegistration = value; }
        }

        [DataMember(Order = 15, IsRequired = false, Name = "PYearManufacture")]
        public string PYearManufacture
        {
            get { return this.pYearManufacture; }
            set { this.pYearManufacture = value; }
        }

        /// <summary>
        /// The odometer reading and the year of manufacture are strings too, so "45,000" and
        /// "45000" both pass through unchanged and are never compared or normalised.
        /// </summary>
        [DataMember(Order = 16, IsRequired = false, Name = "POdometer")]
        public string POdometer
        {
           get { return this.pOdometer; }
            set { this.pOdometer = value; }
        }

        [DataMember(Order = 17, IsRequired = false, Name = "PInsuredName")]
        public string PInsuredName
        {
            get { return this.pInsuredName; }
            set { this.pInsuredName = value; }
        }

        [DataMember(Order = 18, IsRequired = false, Name = "PInsuredSurName")]
        public string PInsuredSurName
        {
            get { return this.pInsuredSurName; }
            set { this.pInsuredSurName = value; }
        }

        [DataMember(Order = 19, IsRequired = false, Name = "PContactPhone")]
        public string PContactPhone
        {
            get { return this.pContactPhone; }
            set { this.pContactPhone = value; }
        }

        /// <summary>
        /// AssignedDate and PRepairAssignedDate (Order 48) are separate elements backed by separate
        /// fields. Setting one never changes the other.
        /// </summary>
        [DataMember(Order = 20, IsRequired = false, Name = "AssignedDate")]
        public DateTime AssignedDate
        {
            get { return this.assignedDate; }
            set { this.assignedDate = value; }
        }

        /// <summary>
        /// This nested contract is written as a child element. A null reference is sent as a nil
        /// element and comes back as null on the receiving side, so code that reads the addresses
        /// must check for null first.
        /// </summary>
        [DataMember(Order = 21, IsRequired = false, Name = "PAddresses")]
        public SoltarexAddresses PAddresses
        {
            get { return this.pAddresses; }
            set { this.pAddresses = value; }
        }

        [DataMember(Order = 22, IsRequired = false, Name = "PContrary")]
        public string PContrary
        {
            get { return this.pContrary; }
            set { this.pContrary = value; }
        }

        [DataMember(Order = 23, IsRequired = false, Name = "PBodyShop")]
        public string PBodyShop
        {
            get { return this.pBodyShop; }
            set { this.pBodyShop = value; }
        }

        [DataMember(Order = 24, IsRequired = false, Name = "PGeneralCondition")]
        public string PGeneralCondition
        {
            get { return this.pGeneralCondition; }
            set { this.pGeneralCondition = value; }
        }

        [DataMember(Order = 25, IsRequired = false, Name = "PAdminData1")]
        public string PAdminData1
        {
            get { return this.pAdminData1; }
            set { this.pAdminData1 = value; }
        }

        [DataMember(Order = 26, IsRequired = false, Name = "PAdminData2")]
        public string PAdminData2
        {
            get { return this.pAdminData2; }
            set { this.pAdminData2 = value; }
        }

        [DataMember(Order = 27, IsRequired = false, Name = "PAdminData3")]
        public string PAdminData3
        {
            get { return this.pAdminData3; }
            set { this.pAdminData3 = value; }
        }

        [DataMember(Order = 28, IsRequired = false, Name = "PAdminData4")]
        public string PAdminData4
        {
            get { return this.pAdminData4; }
            set { this.pAdminData4 = value; }
        }

        [DataMember(Order = 29, IsRequired = false, Name = "PInspectionDate")]
        public DateTime PInspectionDate
        {
            get { return this.pInspectionDate; }
            set { this.pInspectionDate = value; }
        }

        /// <summary>
        /// Enum values travel by member name, not by number. A received element that names no
        /// member of AssessmentTypeEnum makes deserialization fail. A field that was never set
        /// holds the numeric value 0 and is sent as whatever that value maps to.
        /// </summary>
        [DataMember(Order = 30, IsRequired = false, Name = "PAssessmentType")]
        public AssessmentTypeEnum PAssessmentType
        {
            get { return this.pAssessmentType; }
            set { this.pAssessmentType = value; }
        }

        [DataMember(Order = 31, IsRequired = false, Name = "PCaseType")]
        public string PCaseType
        {
            get { return this.pCaseType; }
            set { this.pCaseType = value; }
        }

        [DataMember(Order = 32, IsRequired = false, Name = "PAccidentDescription")]
        public string PAccidentDescription
        {
            get { return this.pAccidentDescription; }
            set { this.pAccidentDescription = value; }
        }

        [DataMember(Order = 33, IsRequired = false, Name = "PLocation")]
        public string PLocation
        {
            get { return this.pLocation; }
            set { this.pLocation = value; }
        }

        [DataMember(Order = 34, IsRequired = false, Name = "PReference")]
        public string PReference
        {
            get { return this.pReference; }
            set { this.pReference = value; }
        }

        [DataMember(Order = 35, IsRequired = false, Name = "PAccidentCause")]
        public string PAccidentCause
        {
            get { return this.pAccidentCause; }
            set { this.pAccidentCause = value; }
        }

        [DataMember(Order = 36, IsRequired = false, Name = "PInternalReference")]
        public string PInternalReference
        {
            get { return this.pInternalReference; }
            set { this.pInternalReference = value; }
        }

        [DataMember(Order = 37, IsRequired = false, Name = "PAfterVATdeductible")]
        public string PAfterVATdeductible
        {
            get { return this.pAfterVATdeductible; }
            set { this.pAfterVATdeductible = value; }
        }

        [DataMember(Order = 38, IsRequired = false, Name = "PVehicleAdquisitionValue")]
        public string PVehicleAdquisitionValue
        {
            get { return this.pVehicleAdquisitionValue; }
            set { this.pVehicleAdquisitionValue = value; }
        }

        [DataMember(Order = 39, IsRequired = false, Name = "PCurrentPurchaseValue")]
        public string PCurrentPurchaseValue
        {
            get { return this.pCurrentPurchaseValue; }
            set { this.pCurrentPurchaseValue = value; }
        }
        [DataMember(Order = 40, IsRequired = false, Name = "PSalvageValue")]
        public string SalvageValue
        {
            get { return this.pSalvageValue; }
            set { this.pSalvageValue = value; }
        }

        [DataMember(Order = 41, IsRequired = false, Name = "PBrand")]
        public string PBrand
        {
            get { return this.pBrand; }
            set { this.pBrand = value; }
        }

        [DataMember(Order = 42, IsRequired = false, Name = "PCommercialValue")]
        public string PCommercialValue
        {
            get { return this.pCommercialValue; }
            set { this.pCommercialValue = value; }
        }

        [DataMember(Order = 43, IsRequired = false, Name = "PSerialNumber")]
        public string PSerialNumber
        {
            get { return this.pSerialNumber; }
            set { this.pSerialNumber = value; }
        }

        [DataMember(Order = 44, IsRequired = false, Name = "PVehicleEngineNumber")]
        public string PVehicleEngineNumber
        {
            get { return this.pVehicleEngineNumber; }
            set { this.pVehicleEngineNumber = value; }
        }

        [DataMember(Order = 45, IsRequired = false, Name = "PVehiclePolicyYear")]
        public string PVehiclePolicyYear
        {
            get { return this.pVehiclePolicyYear; }
            set { this.pVehiclePolicyYear = value; }
        }

        /// <summary>
        /// FuelEnum here and VehicleGearBoxEnum below follow the same name-based rules as
        /// PAssessmentType. Renaming or removing members of those enums changes which messages this
        /// contract accepts.
        /// </summary>
        [DataMember(Order = 46, IsRequired = false, Name = "PVehicleEngineType")]
        public FuelEnum PVehicleEngineType
        {
            get { return this.pVehicleEngineType; }
            set { this.pVehicleEngineType = value; }
        }

        [DataMember(Order = 47, IsRequired = false, Name = "PVehicleGearBox")]
        public VehicleGearBoxEnum PVehicleGearBox
        {
            get { return this.pVehicleGearBox; }
            set { this.pVehicleGearBox = value; }
        }

        [DataMember(Order = 48, IsRequired = false, Name = "PRepairAssignedDate")]
        public DateTime PRepairAssignedDate
        {
            get { return this.pRepairAssignedDate; }
            set { this.pRepairAssignedDate = value; }
        }
        [DataMember(Order = 49, IsRequired =false, Name = "PDeliveryPromiseDate")]
        public DateTime PDeliveryPromiseDate
        {
            get { return this.pDeliveryPromiseDate; }
            set { this.pDeliveryPromiseDate = value; }
        }

        /// <summary>
        /// This member has the highest Order in the contract. A new member given Order 51 or above
        /// leaves every existing element's position unchanged for peers that do not know the new
        /// member.
        /// </summary>
        [DataMember(Order = 50, IsRequired = false, Name = "PFirstContactDate")]
        public DateTime PFirstContactDate
        {
            get { return this.pFirstContactDate; }
            set { this.pFirstContactDate = value; }
        }
    }
}
