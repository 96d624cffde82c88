/*
 * Carries a new damage case across a WCF service boundary as a data contract. The serializer reads
 * and writes each value through the public properties, whose attributes fix the element name, its
 * position and whether it must be present. The private fields hold the state and have no
 * attributes, so the order in which they are declared has no effect on the wire format; only the
 * Order values do. Valuation, AssignedCompany and AssignedUser are the only members a request must
 * contain, and every other member may be left out. Nested types such as the rate, addresses and
 * administrative data travel as child elements inside this one.
 */
using System;
using System.Runtime.Serialization;

using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.DataContracts.V1;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    /// <summary>
    /// Declared as a data contract with no explicit Name, so its contract name is the class name;
    /// renaming the class or changing the namespace string changes the schema that clients were
    /// built against. The deserializer creates instances without running a constructor, so a
    /// default set in a constructor or a field initializer would not apply to received objects.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexNewCase
    {
        /// <summary>
        /// Every property is a direct get and set over one of these fields, so no value is checked,
        /// trimmed or parsed here and a caller reads back exactly what was received.
        /// </summary>
        SoltarexAdministrativeData administrativeData;
        SoltarexAddresses addresses;
        /// <summary>
        /// DateTime is a value type, so a date left out of the message is not null but
        /// default(DateTime), which is 0001-01-01 00:00:00. There is no separate flag for absence,
        /// so code reading these dates must treat that value as "not given".
        /// </summary>
        DateTime accidentDate;
        DateTime inspectionDate;
        string valuation;
        string caseNumber;
        string caseType;
        /// <summary>
        /// The enum fields are value types too: when their element is absent they hold the enum's
        /// zero value, whether or not that value names a declared member.
        /// </summary>
        AssessmentTypeEnum assessmentType;
        string accidentDescription;
        string location;
        string reference;
        string accidentCause;
        string internalReference;
        string afterVATdeductible;
        string assignedCompany;
        string assignedUser;
        string createdBy;
        string policy;
        DateTime policyExpiryDate;
        DateTime policyIssuedDate;
        /// <summary>
        /// Money amounts, years, the odometer and the phone number are kept as strings, so this
        /// type accepts any text, including an empty string. It carries no currency, decimal
        /// separator or range rule and does no parsing of its own.
        /// </summary>
        string insuredAmount;
        string vehicleAdquisitionValue;
        string currentPurchaseValue;
        string salvageValue;
        string endorsment;
        string insuredName;
        string insuredlastName;
        string claimAdministrator;
        string contactPhone;
        string plate;
        string brand;
        string serialNumber;
        string vIN;
        string vehicleEngineNumber;
        string vehiclePolicyYear;
        FuelEnum vehicleEngineType;
        VehicleGearBoxEnum vehicleGearBox;
        string odometer;
        string commercialValue;
        string yearOfManufacture;
        /// <summary>
        /// Reference-type members such as the rate, block codes, addresses and administrative data
        /// stay null when their element is absent, so callers must check for null before reading
        /// into them.
        /// </summary>
        SoltarexRate rate;
        SoltarexIdBlockCodes idblockCodes;
        DateTime enteredDate;
        DateTime deliveryPromiseDate;
        DateTime firstContactDate;
        DateTime repairAssignedDate;
        string assignedPool;
        /// <summary>
        /// IsRequired = true makes deserialization throw a SerializationException when the message
        /// has no Valuation element. The check is on presence only, so an empty element still
        /// passes. Order 0 makes it the first element of the sequence.
        /// </summary>
        [DataMember(IsRequired = true, Name = "Valuation", Order = 0)]
        public String Valuation
        {
            get { return valuation; }
            set { valuation = value; }
        }
        /// <summary>
        /// Order values run from 0 to 46 with no gaps or repeats. The serializer writes elements in
        /// that sequence and reads them in the same sequence, so if a client sends Policy after
        /// Endorsment, Policy is not read into this member. A new member numbered above 46 leaves
        /// the positions of existing elements unchanged.
        /// </summary>
        [DataMember(IsRequired = false, Name = "Policy", Order = 1)]
        public String Policy
        {
            get { return policy; }
            set { policy = value; }
        }
        [DataMember(IsRequired = false, Name = "Endorsment", Order = 2)]
        public String Endorsment
        {
            get { return endorsment; }
            set { endorsment = value; }
        }
        [DataMember(IsRequired = false, Name = "InsuredName", Order = 3)]
        public String InsuredName
        {
            get { return insuredName; }
            set { insuredName = value; }
        }
        [DataMember(IsRequired = false, Name = "InsuredlastName", Order = 4)]
        public String InsuredlastName
        {
            get { return insuredlastName; }
            set { insuredlastName = value; }
        }
        /// <summary>
        /// Because value-type members are written even at their default, an object received without
        /// AccidentDate holds 0001-01-01. Serializing that object again writes that date instead of
        /// leaving the element out.
        /// </summary>
        [DataMember(IsRequired = false, Name = "AccidentDate", Order = 5)]
        public DateTime AccidentDate
        {
            get { return accidentDate; }
            set { accidentDate = value; }
        }
        [DataMember(IsRequired = false, Name = "AccidentDescription", Order = 6)]
        public String AccidentDescription
        {
            get { return accidentDescription; }
            set { accidentDescription = value; }
        }
        [DataMember(IsRequired = false, Name = "Plate", Order = 7)]
        public String Plate 
        {
            get { return plate; }
            set { plate = value; }
        }
        [DataMember(IsRequired = false, Name = "Brand", Order = 8)]
        public String Brand
        {
            get { return brand; }
            set { brand = value; }
        }
        [DataMember(IsRequired = false, Name = "SerialNumber", Order = 9)]
        public String SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        [DataMember(IsRequired = false, Name = "ClaimAdministrator", Order = 10)]
        public String ClaimAdministrator
        {
            get { return claimAdministrator; }
            set { claimAdministrator = value; }
        }
        [DataMember(IsRequired = false, Name = "ContactPhone", Order = 11)]
        public String ContactPhone
        {
            get { return contactPhone; }
            set { contactPhone = value; }
        }
        [DataMember(IsRequired = false, Name = "YearOfManufacture", Order = 12)]
        public String YearOfManufacture
        {
            get { return yearOfManufacture; }
            set { yearOfManufacture = value; }
        }
        [DataMember(IsRequired = false, Name = "EnteredDate", Order = 13)]
        public DateTime EnteredDate 
        {
            get { return enteredDate; }
            set { enteredDate = value; }
        }
        [DataMember(IsRequired = false, Name = "DeliveryPromiseDate", Order = 14)]
        public DateTime DeliveryPromiseDate
        {
            get { return deliveryPromiseDate; }
            set { deliveryPromiseDate = value; }
        }
        [DataMember(IsRequired = false, Name = "FirstContactDate", Order = 15)]
        public DateTime FirstContactDate
        {
            get { return firstContactDate; }
            set { firstContactDate = value; }
        }
        [DataMember(IsRequired = false, Name = "CaseType", Order = 16)]
        public String CaseType
        {
            get { return caseType; }
            set { caseType = value; }
        }
        /// <summary>
        /// CaseNumber is optional here and has Order 17 in both new-case types. The sibling type
        /// moves the required flag from Valuation to CaseNumber. A request with Valuation but no
        /// CaseNumber fits this type and fails the other, while a request carrying both fits
        /// either.
        /// </summary>
        [DataMember(IsRequired = false, Name = "CaseNumber", Order = 17)]
        public String CaseNumber
        {
            get { return caseNumber; }
            set { caseNumber = value; }
        }
        [DataMember(IsRequired = false, Name = "CommercialValue", Order = 18)]
        public String CommercialValue
        {
            get { return commercialValue; }
            set { commercialValue = value; }
        }
        [DataMember(IsRequired = false, Name = "AfterVATdeductible", Order = 19)]
        public String AfterVATdeductible
        {
            get { return afterVATdeductible; }
            set { afterVATdeductible = value; }
        }
        [DataMember(IsRequired = false, Name = "VIN", Order = 20)]
        public String VIN
        {
            get { return vIN; }
            set { vIN = value; }
        }
        [DataMember(IsRequired = false, Name = "IdblockCodes", Order = 21)]
        public SoltarexIdBlockCodes IdblockCodes
        {
            get { return idblockCodes; }
            set { idblockCodes = value; }
        }
        [DataMember(IsRequired = false, Name = "Rate", Order = 22)]
        public SoltarexRate Rate
        {
            get { return rate; }
            set { rate = value; }
        }
        [DataMember(IsRequired = false, Name = "Odometer", Order = 23)]
        public String Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }
        [DataMember(IsRequired = false, Name = "Reference", Order = 24)]
        public String Reference
        {
            get { return reference; }
            set { reference = value; }
        }
        [DataMember(IsRequired = false, Name = "InsuredAmount", Order = 25)]
        public String InsuredAmount
        {
            get { return insuredAmount; }
            set { insuredAmount = value; }
        }
        [DataMember(IsRequired = false, Name = "VehicleAdquisitionValue", Order = 26)]
        public String VehicleAdquisitionValue
        {
            get { return vehicleAdquisitionValue; }
            set { vehicleAdquisitionValue = value; }
        }
        /// <summary>
        /// AssignedCompany and AssignedUser are required, so every new case must name the company
        /// and user it is assigned to. A message lacking either fails deserialization before any
        /// operation receives it.
        /// </summary>
        [DataMember(IsRequired = true, Name = "AssignedCompany", Order = 27)]
        public String AssignedCompany
        {
            get { return assignedCompany; }
            set { assignedCompany = value; }
        }
        [DataMember(IsRequired = true, Name = "AssignedUser", Order = 28)]
        public String AssignedUser
        {
            get { return assignedUser; }
            set { assignedUser = value; }
        }
        [DataMember(IsRequired = false, Name = "AdministrativeData", Order = 29)]
        public SoltarexAdministrativeData AdministrativeData
        {
            get { return administrativeData; }
            set { administrativeData = value; }
        }
        [DataMember(IsRequired = false, Name = "Location", Order = 30)]
        public String Location
        {
            get { return location; }
            set { location = value; }
        }
        [DataMember(IsRequired = false, Name = "PolicyExpiryDate", Order = 31)]
        public DateTime PolicyExpiryDate
        {
            get { return policyExpiryDate; }
            set { policyExpiryDate = value; }
        }
        [DataMember(IsRequired = false, Name = "PolicyIssuedDate", Order = 32)]
        public DateTime PolicyIssuedDate
        {
            get { return policyIssuedDate; }
            set { policyIssuedDate = value; }
        }
        [DataMember(IsRequired = false, Name = "CreatedBy", Order = 33)]
        public String CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }
        [DataMember(IsRequired = false, Name = "Addresses", Order = 34)]
        public SoltarexAddresses Addresses
        {
            get { return addresses; }
            set { addresses = value; }
        }
        [DataMember(IsRequired = false, Name = "InspectionDate", Order = 35)]
        public DateTime InspectionDate
        {
            get { return inspectionDate; }
            set { inspectionDate = value; }
        }
        [DataMember(IsRequired = false, Name = "AssessmentType", Order = 36)]
        public AssessmentTypeEnum AssessmentType
        {
            get { return assessmentType; }
            set { assessmentType = value; }
        }
        [DataMember(IsRequired = false, Name = "AccidentCause", Order = 37)]
        public String AccidentCause
        {
            get { return accidentCause; }
            set { accidentCause = value; }
        }
        [DataMember(IsRequired = false, Name = "InternalReference", Order = 38)]
        public string InternalReference
        {
            get { return internalReference; }
            set { internalReference = value; }
        }
        [DataMember(IsRequired = false, Name = "CurrentPurchaseValue", Order = 39)]
        public String CurrentPurchaseValue
        {
            get { return currentPurchaseValue; }
            set { currentPurchaseValue = value; }
        }
        [DataMember(IsRequired = false, Name = "SalvageValue", Order = 40)]
        public String SalvageValue
        {
            get { return salvageValue; }
            set { salvageValue = value; }
        }
        [DataMember(IsRequired = false, Name = "VehicleEngineNumber", Order = 41)]
        public string VehicleEngineNumber
        {
            get { return vehicleEngineNumber; }
            set { vehicleEngineNumber = value; }
        }
        [DataMember(IsRequired = false, Name = "VehiclePolicyYear", Order = 42)]
        public string VehiclePolicyYear
        {
            get { return vehiclePolicyYear ; }
            set { vehiclePolicyYear = value; }
        }
        [DataMember(IsRequired = false, Name = "VehicleEngineType", Order = 43)]
        public FuelEnum VehicleEngineType
        {
            get { return vehicleEngineType; }
            set { vehicleEngineType = value; }
        }
        [DataMember(IsRequired = false, Name = "VehicleGearBox", Order = 44)]
        public VehicleGearBoxEnum VehicleGearBox
        {
            get { return vehicleGearBox; }
            set { vehicleGearBox = value; }
        }
        [DataMember(IsRequired = false, Name = "RepairAssignedDate", Order = 45)]
        public DateTime RepairAssignedDate
        {
            get { return repairAssignedDate; }
            set { repairAssignedDate = value; }
        }
        /// <summary>
        /// AssignedPool, at Order 46, is the last element and exists only in this type; the
        /// case-number type has no member for it.
        /// </summary>
        [DataMember(IsRequired = false, Name = "AssignedPool", Order = 46)]
        public String AssignedPool
        {
            get { return assignedPool; }
            set { assignedPool = value; }
        }
    }
}
