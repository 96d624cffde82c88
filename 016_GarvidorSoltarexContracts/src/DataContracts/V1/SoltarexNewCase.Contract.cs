/*
 * Turns a new-case request into one flat record plus four nested objects: administrative data,
 * addresses, rate and id block codes. Each public property only reads and writes its private
 * field. The DataMember attribute on the property, not the field, sets the element name, its place
 * in the sequence and whether it must be present. The DataContractSerializer writes members in
 * ascending Order and expects the same sequence when reading, so the Order values define the wire
 * layout, not the order in which fields or properties are declared. No member is checked or
 * converted, so every value goes out exactly as the caller set it.
 */
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// The namespace and Name fix the contract's XML identity. The no-valuation contract uses the
    /// same namespace under a different Name, so renaming either one here changes the schema type
    /// that clients must match.
    /// </summary>
    [DataContract(Namespace = "http://services.example/soltarexMS/services/2010/09", Name = "SoltarexNewCase")]
    public class SoltarexNewCase
    {
        //campos from Soltarex
        private SoltarexAdministrativeData administrativeData;
        private SoltarexAddresses addresses;
        //datos del vehiculo+siniestro
        private System.DateTime accidentDate;
        private System.DateTime inspectionDate;

        //datos de la valuacion
        private string valuation;

        //datos del caso
        private string caseNumber;
        private string caseType;

        /// <summary>
        /// An unset enum field holds the enum's zero value, and that value is what gets sent when
        /// the caller leaves the assessment type alone.
        /// </summary>
        private AssessmentTypeEnum assessmentType;

        private string accidentDescription;
        private string location;
        private string reference;
        private string accidentCause;
        private string internalReference;

        /// <summary>
        /// Money and value fields such as this deductible are strings. Their number format, decimal
        /// separator and currency are whatever the caller writes, because nothing here parses or
        /// checks them.
        /// </summary>
        private string afterVATdeductible;

        //datos del usuario que esta realizando la valuacion
        private string assignedCompany;
        private string assignedUser;
        private string createdBy;

        //datos de poliza
        private string policy;
        private System.DateTime policyExpiryDate;
        private System.DateTime policyIssuedDate;

        private string insuredAmount;

        private string vehicleAdquisitionValue;

        private string currentPurchaseValue;
        private string salvageValue;

        private string endorsment;

        private string insuredName;
        private string insuredlastName;
        private string claimAdministrator;
        private string contactPhone;
        private string plate;
        private string brand;
        private string serialNumber;
        private string vIN;
        private string vehicleEngineNumber;
        private string vehiclePolicyYear;
        /// <summary>
        /// Engine type is held as a FuelEnum and gearbox as a VehicleGearBoxEnum. Unlike the
        /// free-text vehicle members around them, these cannot be null and always serialize as an
        /// enum value.
        /// </summary>
        private FuelEnum vehicleEngineType;
        private VehicleGearBoxEnum vehicleGearBox;
        private string odometer;
        private string commercialValue;
        private string yearOfManufacture;

        /// <summary>
        /// The setter stores the reference it is given, so the caller and this contract share one
        /// rate instance until it is serialized.
        /// </summary>
        private SoltarexRate rate;

        private SoltarexIdBlockCodes idblockCodes;

        private System.DateTime enteredDate;
        private System.DateTime deliveryPromiseDate;
        private System.DateTime firstContactDate;
        private System.DateTime repairAssignedDate;

        /// <summary>
        /// The assigned pool exists only in this contract. It takes the last Order, 46, and has no
        /// counterpart in the no-valuation contract.
        /// </summary>
        private string assignedPool;
        

        /// <summary>
        /// Valuation is required here, so deserializing a message with no Valuation element throws
        /// a SerializationException. A nil element still passes and leaves the property null, so
        /// being present does not mean having a value. On output, a null valuation is written as
        /// nil rather than rejected.
        /// </summary>
        [DataMember(Name = "Valuation", IsRequired = true, Order = 0)]
        public string Valuation
        {
            get { return valuation; }
            set { valuation = value; }
        }
        /// <summary>
        /// Order starts at 0 and rises by one per member, up to 46. Elements that arrive in another
        /// sequence are not read as intended, so a new member needs a fresh, higher Order rather
        /// than a slot between existing ones.
        /// </summary>
        [DataMember(Name = "Policy", IsRequired = false, Order = 1)]
        public string Policy
        {
            get { return policy; }
            set { policy = value; }
        }
        [DataMember(Name = "Endorsment", IsRequired = false, Order = 2)]
        public string Endorsment
        {
            get { return endorsment; }
            set { endorsment = value; }
        }
        [DataMember(Name = "InsuredName", IsRequired = false, Order = 3)]
        public string InsuredName
        {
            get { return insuredName; }
            set { insuredName = value; }
        }
        [DataMember(Name = "InsuredlastName", IsRequired = false, Order = 4)]
        public string InsuredlastName
        {
            get { return insuredlastName; }
            set { insuredlastName = value; }
        }
        /// <summary>
        /// The accident, entry, delivery-promise, first-contact, inspection, repair-assigned and
        /// policy dates are independent members. Nothing here checks, for example, that the
        /// accident falls between the policy issue and expiry dates.
        /// </summary>
        [DataMember(Name = "AccidentDate", IsRequired = false, Order = 5)]
        public System.DateTime AccidentDate
        {
            get { return accidentDate; }
            set { accidentDate = value; }
        }
        [DataMember(Name = "AccidentDescription", IsRequired = false, Order = 6)]
        public string AccidentDescription
        {
            get { return accidentDescription; }
            set { accidentDescription = value; }
        }
        [DataMember(Name = "Plate", IsRequired = false, Order = 7)]
        public string Plate
        {
            get { return plate; }
            set { plate = value; }
        }
        [DataMember(Name = "Brand", IsRequired = false, Order = 8)]
        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }
        [DataMember(Name = "SerialNumber", IsRequired = false, Order = 9)]
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        [DataMember(Name = "ClaimAdministrator", IsRequired = false, Order = 10)]
        public string ClaimAdministrator
        {
            get { return claimAdministrator; }
            set { claimAdministrator = value; }
        }
        [DataMember(Name = "ContactPhone", IsRequired = false, Order = 11)]
        public string ContactPhone
        {
            get { return contactPhone; }
            set { contactPhone = value; }
        }
        [DataMember(Name = "YearOfManufacture", IsRequired = false, Order = 12)]
        public string YearOfManufacture
        {
            get { return yearOfManufacture; }
            set { yearOfManufacture = value; }
        }
        [DataMember(Name = "EnteredDate", IsRequired = false, Order = 13)]
        public System.DateTime EnteredDate
        {
            get { return enteredDate; }
            set { enteredDate = value; }
        }
        [DataMember(Name = "DeliveryPromiseDate", IsRequired = false, Order = 14)]
        public System.DateTime DeliveryPromiseDate
        {
            get { return deliveryPromiseDate; }
            set { deliveryPromiseDate = value; }
        }
        [DataMember(Name = "FirstContactDate", IsRequired = false, Order = 15)]
        public System.DateTime FirstContactDate
        {
            get { return firstContactDate; }
            set { firstContactDate = value; }
        }
        [DataMember(Name = "CaseType", IsRequired = false, Order = 16)]
        public string CaseType
        {
            get { return caseType; }
            set { caseType = value; }
        }
        /// <summary>
        /// The case number is optional in this contract and the valuation is the required key; the
        /// other contract swaps the two.
        /// </summary>
        [DataMember(Name = "CaseNumber", IsRequired = false, Order = 17)]
        public string CaseNumber
        {
            get { return caseNumber; }
            set { caseNumber = value; }
        }
        [DataMember(Name = "CommercialValue", IsRequired = false, Order = 18)]
        public string CommercialValue
        {
            get { return commercialValue; }
            set { commercialValue = value; }
        }
        [DataMember(Name = "AfterVATdeductible", IsRequired = false, Order = 19)]
        public string AfterVATdeductible
        {
            get { return afterVATdeductible; }
            set { afterVATdeductible = value; }
        }
        [DataMember(Name = "VIN", IsRequired = false, Order = 20)]
        public string VIN
        {
            get { return vIN; }
            set { vIN = value; }
        }
        /// <summary>
        /// The id block codes go out at Order 21, between the VIN and the rate, even though their
        /// field is declared much later. Field declaration order has no effect on serialization.
        /// </summary>
        [DataMember(Name = "IdblockCodes", IsRequired = false, Order = 21)]
        public SoltarexIdBlockCodes IdblockCodes
        {
            get { return idblockCodes; }
            set { idblockCodes = value; }
        }
        [DataMember(Name = "Rate", IsRequired = false, Order = 22)]
        public SoltarexRate Rate
        {
            get { return rate; }
            set { rate = value; }
        }
        [DataMember(Name = "Odometer", IsRequired = false, Order = 23)]
        public string Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }
        [DataMember(Name = "Reference", IsRequired = false, Order = 24)]
        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }
        [DataMember(Name = "InsuredAmount", IsRequired = false, Order = 25)]
        public string InsuredAmount
        {
            get { return insuredAmount; }
            set { insuredAmount = value; }
        }
        [DataMember(Name = "VehicleAdquisitionValue", IsRequired = false, Order = 26)]
        public string VehicleAdquisitionValue
        {
            get { return vehicleAdquisitionValue; }
            set { vehicleAdquisitionValue = value; }
        }
        /// <summary>
        /// AssignedCompany and AssignedUser are both required. A message that carries a valuation
        /// but does not say who the case is assigned to fails to deserialize.
        /// </summary>
        [DataMember(Name = "AssignedCompany", IsRequired = true, Order = 27)]
        public string AssignedCompany
        {
            get { return assignedCompany; }
            set { assignedCompany = value; }
        }
        [DataMember(Name = "AssignedUser", IsRequired = true, Order = 28)]
        public string AssignedUser
        {
            get { return assignedUser; }
            set { assignedUser = value; }
        }
        [DataMember(Name = "AdministrativeData", IsRequired = false, Order = 29)]
        public SoltarexAdministrativeData AdministrativeData
        {
            get { return administrativeData; }
            set { administrativeData = value; }
        }
        [DataMember(Name = "Location", IsRequired = false, Order = 30)]
        public string Location
        {
            get { return location; }
            set { location = value; }
        }
        [DataMember(Name = "PolicyExpiryDate", IsRequired = false, Order = 31)]
        public System.DateTime PolicyExpiryDate
        {
            get { return policyExpiryDate; }
            set { policyExpiryDate = value; }
        }
        [DataMember(Name = "PolicyIssuedDate", IsRequired = false, Order = 32)]
        public System.DateTime PolicyIssuedDate
        {
            get { return policyIssuedDate; }
            set { policyIssuedDate = value; }
        }
        /// <summary>
        /// CreatedBy is optional, unlike the assigned company and user. The creator may be left
        /// out, but the assignee may not.
        /// </summary>
        [DataMember(Name = "CreatedBy", IsRequired = false, Order = 33)]
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }
        [DataMember(Name = "Addresses", IsRequired = false, Order = 34)]
        public SoltarexAddresses Addresses
        {
            get { return addresses; }
            set { addresses = value; }
        }
        [DataMember(Name = "InspectionDate", IsRequired = false, Order = 35)]
        public System.DateTime InspectionDate
        {
            get { return inspectionDate; }
            set { inspectionDate = value; }
        }
        /// <summary>
        /// AssessmentType sits at Order 36, after InspectionDate. Because it is an enum, a sender
        /// may omit it and the receiver still gets the zero value.
        /// </summary>
        [DataMember(Name = "AssessmentType", IsRequired = false, Order = 36)]
        public AssessmentTypeEnum AssessmentType
        {
            get { return assessmentType; }
            set { assessmentType = value; }
        }
        [DataMember(Name = "AccidentCause", IsRequired = false, Order = 37)]
        public string AccidentCause
        {
            get { return accidentCause; }
            set { accidentCause = value; }
        }
        [DataMember(Name = "InternalReference", IsRequired = false, Order = 38)]
        public string InternalReference
        {
            get { return internalReference; }
            set { internalReference = value; }
        }
        [DataMember(Name = "CurrentPurchaseValue", IsRequired = false, Order = 39)]
        public string CurrentPurchaseValue
        {
            get { return currentPurchaseValue; }
            set { currentPurchaseValue = value; }
        }
        [DataMember(Name = "SalvageValue", IsRequired = false, Order = 40)]
        public string SalvageValue
        {
            get { return salvageValue; }
            set { salvageValue = value; }
        }
        [DataMember(Name = "VehicleEngineNumber", IsRequired = false, Order = 41)]
        public string VehicleEngineNumber
        {
            get { return vehicleEngineNumber; }
            set { vehicleEngineNumber = value; }
        }
        [DataMember(Name = "VehiclePolicyYear", IsRequired = false, Order = 42)]
        public string VehiclePolicyYear
        {
            get { return vehiclePolicyYear; }
            set { vehiclePolicyYear = value; }
        }
        /// <summary>
        /// The property name VehicleEngineType carries a FuelEnum value. The wire name follows the
        /// property's DataMember Name, not the enum type.
        /// </summary>
        [DataMember(Name = "VehicleEngineType", IsRequired = false, Order = 43)]
        public FuelEnum VehicleEngineType
        {
            get { return vehicleEngineType; }
            set { vehicleEngineType = value; }
        }
        [DataMember(Name = "VehicleGearBox", IsRequired = false, Order = 44)]
        public VehicleGearBoxEnum VehicleGearBox
        {
            get { return vehicleGearBox; }
            set { vehicleGearBox = value; }
        }
        [DataMember(Name = "RepairAssignedDate", IsRequired = false, Order = 45)]
        public System.DateTime RepairAssignedDate
        {
            get { return repairAssignedDate; }
            set { repairAssignedDate = value; }
        }
        /// <summary>
        /// AssignedPool closes the sequence at Order 46. A member appended after it needs Order 47
        /// or higher so that elements from existing senders still come in the expected order.
        /// </summary>
        [DataMember(Name = "AssignedPool", IsRequired = false, Order = 46)]
        public string AssignedPool
        {
            get { return assignedPool; }
            set { assignedPool = value; }
        } 
    }
}
