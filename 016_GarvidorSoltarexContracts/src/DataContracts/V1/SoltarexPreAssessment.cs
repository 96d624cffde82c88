/*
 * Describes one claim's pre-assessment as a single data contract: policy, insured person,
 * incident, vehicle, repair dates and amounts. Every value sits in a private field behind a plain
 * property. Only the properties carry DataMember, so the wire shape is fixed by the attributes'
 * Name and Order, not by field or property names. Amounts and identifiers are text, dates are
 * DateTime, three values are enums and the addresses are one nested object. Seven members must be
 * present when a message is read; the rest may be absent and then stay at their defaults.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    using System;
    using System.Runtime.Serialization;

    using Garvidor.Enterprise.Entities;

    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexPreAssessment")]
    public class SoltarexPreAssessment
    {
        #region PrivateMembers

        /// <summary>
        /// Field order here differs from the wire order, so moving fields changes nothing on the
        /// wire. Only the Order values on the properties do that.
        /// </summary>
        private string pContrary;
        private string pBodyShop;
        private string pGeneralCondition;
        private string pAdminData1;
        private string pAdminData2;
        private string pAdminData3;
        private string pAdminData4;
        /// <summary>
        /// This is a reference to a nested contract. When its element is absent it stays null, and
        /// nothing here creates an instance, so readers must check it before use.
        /// </summary>
        private SoltarexAddresses pAddresses;
        private string pAssessmentNumber;
        /// <summary>
        /// DateTime is a value type. When an optional date element is absent, the field keeps
        /// DateTime.MinValue (1 January of year 1) rather than null, and that value is written out
        /// again on the next serialization. Test for MinValue to tell a date that was never sent.
        /// </summary>
        private DateTime pDateOfIncident;
        private DateTime pInspectionDate;
        private string pClaimReferenceNumber;
        private string pCaseType;
        /// <summary>
        /// When the element is absent, an enum field keeps the numeric value 0 of its enum type.
        /// </summary>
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
        /// <summary>
        /// Amounts are plain strings: no parsing, rounding or decimal-separator handling happens
        /// here, so the format is whatever the sender used.
        /// </summary>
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
        /// <summary>
        /// This is the only field without the p prefix, and its wire name "AssignedDate" also drops
        /// it.
        /// </summary>
        private DateTime assignedDate;
        
        #endregion

        #region DataMembers

        /// <summary>
        /// With IsRequired=true, reading a message without this element throws a
        /// SerializationException. The other required members are PWAN, PClaimReferenceNumber,
        /// PCreatedBy, PPolicyNumber, PVIN and PRegistration. Presence alone meets the rule: an
        /// empty or nil element passes, so the check does not guarantee content.
        /// </summary>
        [DataMember(Name = "PAssessmentNumber", IsRequired = true, Order = 0)]
        public string PAssessmentNumber
        {
            get { return pAssessmentNumber; }
            set { pAssessmentNumber = value; }
        }

        /// <summary>
        /// Orders 0 to 50 fix the sequence of elements. The serializer writes members in this
        /// order, and when reading, an element that arrives after a later one is not matched to its
        /// member. Renumbering therefore changes the contract for every client.
        /// </summary>
        [DataMember(Name = "PCreationDate", IsRequired = false, Order = 1)]
        public DateTime PCreationDate
        {
            get { return pCreationDate; }
            set { pCreationDate = value; }
        }

        [DataMember(Name = "PWAN", IsRequired = true, Order = 2)]
        public string PWAN
        {
            get { return pWAN; }
            set { pWAN = value; }
        }

        /// <summary>
        /// This wire name begins with a lowercase p, unlike the property and its neighbours.
        /// Senders must use this exact spelling, or the date stays at MinValue.
        /// </summary>
        [DataMember(Name = "pDateOfIncident", IsRequired = false, Order = 3)]
        public DateTime PDateOfIncident
        {
            get { return pDateOfIncident; }
            set { pDateOfIncident = value; }
        }

        [DataMember(Name = "PRepairStartDate", IsRequired = false, Order = 4)]
        public DateTime PRepairStartDate
        {
            get { return pRepairStartDate; }
            set { pRepairStartDate = value; }
        }

        [DataMember(Name = "PRepairCompletedDate", IsRequired = false, Order = 5)]
        public DateTime PRepairCompletedDate
        {
            get { return pRepairCompletedDate; }
            set { pRepairCompletedDate = value; }
        }

        [DataMember(Name = "PClaimReferenceNumber", IsRequired = true, Order = 6)]
        public string PClaimReferenceNumber
        {
            get { return pClaimReferenceNumber; }
            set { pClaimReferenceNumber = value; }
        }

        [DataMember(Name = "PRepairEstCost", IsRequired = false, Order = 7)]
        public string PRepairEstCost
        {
            get { return pRepairEstCost; }
            set { pRepairEstCost = value; }
        }

        [DataMember(Name = "PInsuredAmount;", IsRequired = false, Order = 8)]
        public string PInsuredAmount
        {
            get { return pInsuredAmount; }
            set { pInsuredAmount = value; }
        }

        /// <summary>
        /// This is required like the identifiers around it, so a message that leaves out the
        /// creator fails to deserialize as a whole.
        /// </summary>
        [DataMember(Name = "PCreatedBy", IsRequired = true, Order = 9)]
        public string PCreatedBy
        {
            get { return pCreatedBy; }
            set { pCreatedBy = value; }
        }

        [DataMember(Name = "PPolicyNumber", IsRequired = true, Order = 10)]
        public string PPolicyNumber
        {
            get { return pPolicyNumber; }
            set { pPolicyNumber = value; }
        }

        [DataMember(Name = "PPolicyIssuedDate", IsRequired = false, Order = 11)]
        public DateTime PPolicyIssuedDate
        {
            get { return pPolicyIssuedDate; }
            set { pPolicyIssuedDate = value; }
        }

        [DataMember(Name = "PPolicyExpiryDate", IsRequired = false, Order = 12)]
        public DateTime PPolicyExpiryDate
        {
            get { return pPolicyExpiryDate; }
            set { pPolicyExpiryDate = value; }
        }

        [DataMember(Name = "PVIN", IsRequired = true, Order = 13)]
        public string PVIN
        {
            get { return pVIN; }
            set { pVIN = value; }
        }

        [DataMember(Name = "PRegistration", IsRequired = true, Order = 14)]
        public string PRegistration
        {
            get { return pRegistration; }
            set { pRegistration = value; }
        }

        [DataMember(Name = "PYearManufacture", IsRequired = false, Order = 15)]
        public string PYearManufacture
        {
            get { return pYearManufacture; }
            set { pYearManufacture = value; }
        }

        [DataMember(Name = "POdometer", IsRequired = false, Order = 16)]
        public string POdometer
        {
            get { return pOdometer; }
            set { pOdometer = value; }
        }

        [DataMember(Name = "PInsuredName", IsRequired = false, Order = 17)]
        public string PInsuredName
        {
            get { return pInsuredName; }
            set { pInsuredName = value; }
        }

        [DataMember(Name = "PInsuredSurName", IsRequired = false, Order = 18)]
        public string PInsuredSurName
        {
            get { return pInsuredSurName; }
            set { pInsuredSurName = value; }
        }

        [DataMember(Name = "PContactPhone", IsRequired = false, Order = 19)]
        public string PContactPhone
        {
            get { return pContactPhone; }
            set { pContactPhone = value; }
        }

        /// <summary>
        /// This is the only wire name without the P prefix. Clients must send "AssignedDate", not
        /// "PAssignedDate".
        /// </summary>
        [DataMember(Name = "AssignedDate", IsRequired = false, Order = 20)]
        public DateTime AssignedDate
        {
            get { return assignedDate; }
            set { assignedDate = value; }
        }

        /// <summary>
        /// The nested addresses are written through their own contract inside this element. A null
        /// reference is written as a nil element.
        /// </summary>
        [DataMember(Name = "PAddresses", IsRequired = false, Order = 21)]
        public SoltarexAddresses PAddresses
        {
            get { return pAddresses; }
            set { pAddresses = value; }
        }

        [DataMember(Name = "PContrary", IsRequired = false, Order = 22)]
        public string PContrary
        {
            get { return pContrary; }
            set { pContrary = value; }
        }

        [DataMember(Name = "PBodyShop", IsRequired = false, Order = 23)]
        public string PBodyShop
        {
            get { return pBodyShop; }
            set { pBodyShop = value; }
        }

        [DataMember(Name = "PGeneralCondition", IsRequired = false, Order = 24)]
        public string PGeneralCondition
        {
            get { return pGeneralCondition; }
            set { pGeneralCondition = value; }
        }

        /// <summary>
        /// These are free-text slots. The four PAdminData members are serialized one after another
        /// at orders 25 to 28.
        /// </summary>
        [DataMember(Name = "PAdminData1", IsRequired = false, Order = 25)]
        public string PAdminData1
        {
            get { return pAdminData1; }
            set { pAdminData1 = value; }
        }

        [DataMember(Name = "PAdminData2", IsRequired = false, Order = 26)]
        public string PAdminData2
        {
            get { return pAdminData2; }
            set { pAdminData2 = value; }
        }

        [DataMember(Name = "PAdminData3", IsRequired = false, Order = 27)]
        public string PAdminData3
        {
            get { return pAdminData3; }
            set { pAdminData3 = value; }
        }

        [DataMember(Name = "PAdminData4", IsRequired = false, Order = 28)]
        public string PAdminData4
        {
            get { return pAdminData4; }
            set { pAdminData4 = value; }
        }

        [DataMember(Name = "PInspectionDate", IsRequired = false, Order = 29)]
        public DateTime PInspectionDate
        {
            get { return pInspectionDate; }
            set { pInspectionDate = value; }
        }

        /// <summary>
        /// The serializer writes an enum by its member name or its EnumMember value. Renaming a
        /// member of this enum type therefore changes the text on the wire for this element.
        /// </summary>
        [DataMember(Name = "PAssessmentType", IsRequired = false, Order = 30)]
        public AssessmentTypeEnum PAssessmentType
        {
            get { return pAssessmentType; }
            set { pAssessmentType = value; }
        }

        [DataMember(Name = "PCaseType", IsRequired = false, Order = 31)]
        public string PCaseType
        {
            get { return pCaseType; }
            set { pCaseType = value; }
        }

        [DataMember(Name = "PAccidentDescription", IsRequired = false, Order = 32)]
        public string PAccidentDescription
        {
            get { return pAccidentDescription; }
            set { pAccidentDescription = value; }
        }

        [DataMember(Name = "PLocation", IsRequired = false, Order = 33)]
        public string PLocation
        {
            get { return pLocation; }
            set { pLocation = value; }
        }

        [DataMember(Name = "PReference", IsRequired = false, Order = 34)]
        public string PReference
        {
            get { return pReference; }
            set { pReference = value; }
        }

        [DataMember(Name = "PAccidentCause", IsRequired = false, Order = 35)]
        public string PAccidentCause
        {
            get { return pAccidentCause; }
            set { pAccidentCause = value; }
        }

        [DataMember(Name = "PInternalReference", IsRequired = false, Order = 36)]
        public string PInternalReference
        {
            get { return pInternalReference; }
            set { pInternalReference = value; }
        }

        /// <summary>
        /// This is text like the other amounts, so no VAT or deductible calculation happens here;
        /// the value passes through as set.
        /// </summary>
        [DataMember(Name = "PAfterVATdeductible", IsRequired = false, Order = 37)]
        public string PAfterVATdeductible
        {
            get { return pAfterVATdeductible; }
            set { pAfterVATdeductible = value; }
        }

        [DataMember(Name = "PVehicleAdquisitionValue", IsRequired = false, Order = 38)]
        public string PVehicleAdquisitionValue
        {
            get { return pVehicleAdquisitionValue; }
            set { pVehicleAdquisitionValue = value; }
        }

        [DataMember(Name = "PCurrentPurchaseValue", IsRequired = false, Order = 39)]
        public string PCurrentPurchaseValue
        {
            get { return pCurrentPurchaseValue; }
            set { pCurrentPurchaseValue = value; }
        }

        /// <summary>
        /// The property name drops the P, but the attribute keeps the wire name "PSalvageValue",
        /// and the attribute is what clients see.
        /// </summary>
        [DataMember(Name = "PSalvageValue", IsRequired = false, Order = 40)]
        public string SalvageValue
        {
            get { return pSalvageValue; }
            set { pSalvageValue = value; }
        }

        [DataMember(Name = "PBrand", IsRequired = false, Order = 41)]
        public string PBrand
        {
            get { return pBrand; }
            set { pBrand = value; }
        }

        [DataMember(Name = "PCommercialValue", IsRequired = false, Order = 42)]
        public string PCommercialValue
        {
            get { return pCommercialValue; }
            set { pCommercialValue = value; }
        }

        [DataMember(Name = "PSerialNumber", IsRequired = false, Order = 43)]
        public string PSerialNumber
        {
            get { return pSerialNumber; }
            set { pSerialNumber = value; }
        }

        [DataMember(Name = "PVehicleEngineNumber", IsRequired = false, Order = 44)]
        public string PVehicleEngineNumber
        {
            get { return pVehicleEngineNumber; }
            set { pVehicleEngineNumber = value; }
        }

        [DataMember(Name = "PVehiclePolicyYear", IsRequired = false, Order = 45)]
        public string PVehiclePolicyYear
        {
            get { return pVehiclePolicyYear; }
            set { pVehiclePolicyYear = value; }
        }

        /// <summary>
        /// The enum type is FuelEnum, so the wire values come from that enum's member names,
        /// whatever this property is called.
        /// </summary>
        [DataMember(Name = "PVehicleEngineType", IsRequired = false, Order = 46)]
        public FuelEnum PVehicleEngineType
        {
            get { return pVehicleEngineType; }
            set { pVehicleEngineType = value; }
        }

        /// <summary>
        /// This enum value is written by member name like the other enums. An absent element leaves
        /// the numeric value 0 of VehicleGearBoxEnum.
        /// </summary>
        [DataMember(Name = "PVehicleGearBox", IsRequired = false, Order = 47)]
        public VehicleGearBoxEnum PVehicleGearBox
        {
            get { return pVehicleGearBox; }
            set { pVehicleGearBox = value; }
        }

        /// <summary>
        /// This repair date is optional. When the element is missing it reads back as
        /// DateTime.MinValue, the same as an unset value.
        /// </summary>
        [DataMember(Name = "PRepairAssignedDate", IsRequired = false, Order = 48)]
        public DateTime PRepairAssignedDate
        {
            get { return pRepairAssignedDate; }
            set { pRepairAssignedDate = value; }
        }

        /// <summary>
        /// The promised delivery date is not checked against the repair dates. Any DateTime,
        /// including MinValue, is accepted and written.
        /// </summary>
        [DataMember(Name = "PDeliveryPromiseDate", IsRequired = false, Order = 49)]
        public DateTime PDeliveryPromiseDate
        {
            get { return pDeliveryPromiseDate; }
            set { pDeliveryPromiseDate = value; }
        }

        /// <summary>
        /// This is the last member, at Order 50. A new member given a higher Order is appended
        /// after it, so elements that existing clients already send keep their positions.
        /// </summary>
        [DataMember(Name = "PFirstContactDate", IsRequired = false, Order = 50)]
        public DateTime PFirstContactDate
        {
            get { return pFirstContactDate; }
            set { pFirstContactDate = value; }
        }
        #endregion

    }
}
