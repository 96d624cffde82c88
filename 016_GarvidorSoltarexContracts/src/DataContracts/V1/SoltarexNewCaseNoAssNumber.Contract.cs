/*
 * Carries the same new-case record as the valuation-keyed contract, with the same members at
 * Orders 0 to 45, but under its own contract name and with different required members. CaseNumber,
 * AssignedCompany and AssignedUser must be present, while Valuation may be left out. It has no
 * AssignedPool member, so its sequence ends at RepairAssignedDate. Properties only pass values to
 * and from private fields, and the DataContractSerializer uses their DataMember names and Orders
 * to write and read the XML. The two classes share no base type, so each change has to be made in
 * each class separately.
 */
using Garvidor.Soltarex.Contracts.DataContracts.V1;
using Garvidor.Enterprise.Entities;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// Sharing the namespace with the valuation-keyed contract but not its Name makes this a
    /// separate schema type with the same member layout.
    /// </summary>
    [DataContract(Namespace = "http://services.example/soltarexMS/services/2010/09", Name = "SoltarexNewCaseNoAssNumber")]
    public class SoltarexNewCaseNoAssNumber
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
        /// If no AssessmentType element arrives, the field keeps the enum's zero value.
        /// </summary>
        private AssessmentTypeEnum assessmentType;

        private string accidentDescription;
        private string location;
        private string reference;
        private string accidentCause;
        private string internalReference;

        private string afterVATdeductible;

        //datos del usuario que esta realizando la valuacion
        private string assignedCompany;
        private string assignedUser;
        private string createdBy;

        //datos de poliza
        private string policy;
        private System.DateTime policyExpiryDate;
        private System.DateTime policyIssuedDate;

        /// <summary>
        /// Insured amount and the acquisition, purchase, salvage and commercial values are strings.
        /// Any arithmetic on them has to parse them first, and this contract does not fix their
        /// number format.
        /// </summary>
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
        /// Engine type and gearbox are enums, so unlike the string members around them they cannot
        /// be null and always serialize as an enum value.
        /// </summary>
        private FuelEnum vehicleEngineType;
        private VehicleGearBoxEnum vehicleGearBox;
        private string odometer;
        private string commercialValue;
        private string yearOfManufacture;

        private SoltarexRate rate;

        private SoltarexIdBlockCodes idblockCodes;

        private System.DateTime enteredDate;
        private System.DateTime deliveryPromiseDate;
        private System.DateTime firstContactDate;
        /// <summary>
        /// The fields end with the repair-assigned date, and this contract has no assigned pool. If
        /// a sender includes an AssignedPool element, it is dropped, because the class does not
        /// implement IExtensibleDataObject to keep unknown data.
        /// </summary>
        private System.DateTime repairAssignedDate;
        

        /// <summary>
        /// With IsRequired false, an input that omits Valuation deserializes normally and leaves it
        /// null. On output, a null valuation is still written, as a nil element.
        /// </summary>
        [DataMember(Name = "Valuation", IsRequired = false, Order = 0)]
        public string Valuation
        {
            get { return valuation; }
            set { valuation = value; }
        }
        /// <summary>
        /// The Orders here match the valuation-keyed contract one for one. The same element
        /// sequence fits both types, apart from which members are required and the missing
        /// AssignedPool.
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
        /// CaseNumber is required, so an input with no CaseNumber element fails with a
        /// SerializationException. A nil CaseNumber still deserializes to null. Its Order stays 17,
        /// the same place it has in the other contract.
        /// </summary>
        [DataMember(Name = "CaseNumber", IsRequired = true, Order = 17)]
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
        /// AssignedCompany and AssignedUser stay required, so every input must carry three required
        /// elements in Order: CaseNumber at 17, then these two at 27 and 28.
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
        /// <summary>
        /// AdministrativeData is optional and sits at Order 29 even though its field is declared
        /// first; only Order decides where it appears.
        /// </summary>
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
        /// <summary>
        /// Policy issue and expiry dates are separate members. Nothing checks their order, or that
        /// the accident date lies between them.
        /// </summary>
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
        /// <summary>
        /// RepairAssignedDate, at Order 45, is the last member. A member added after it needs Order
        /// 46 or higher so that current senders' sequences stay readable.
        /// </summary>
        [DataMember(Name = "RepairAssignedDate", IsRequired = false, Order = 45)]
        public System.DateTime RepairAssignedDate
        {
            get { return repairAssignedDate; }
            set { repairAssignedDate = value; }
        }
    }
}
