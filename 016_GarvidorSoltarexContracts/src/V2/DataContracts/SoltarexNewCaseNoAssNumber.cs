/*
 * Carries a new damage case in the same shape as the valuation-based contract, with one difference
 * in what a request must contain: here CaseNumber, AssignedCompany and AssignedUser are required
 * and Valuation is optional. Element names and Order values 0 to 45 match the other type member
 * for member, so both produce the same element sequence for the values they share. The type ends
 * at RepairAssignedDate and has no assigned-pool member. Values pass straight through the
 * properties to private fields with no checks, so presence is enforced by the serializer alone.
 */
using System;
using System.Runtime.Serialization;

using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.DataContracts.V1;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    /// <summary>
    /// Shares its XML namespace with the other new-case type but has a different class name. The
    /// two are therefore separate contracts in the schema even though their members overlap. The
    /// deserializer creates instances without calling a constructor, so no constructor or
    /// initializer default reaches received objects.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexNewCaseNoAssNumber
    {
        /// <summary>
        /// Field declarations do not affect serialization; only the DataMember attributes on the
        /// properties do. Reordering these lines leaves the wire format unchanged, while changing
        /// an Order value does not.
        /// </summary>
        SoltarexAdministrativeData administrativeData;
        SoltarexAddresses addresses;
        /// <summary>
        /// The date fields are DateTime values, so an omitted date arrives as 0001-01-01 00:00:00
        /// rather than null. Because defaults are still written, that value goes back out when the
        /// object is serialized again.
        /// </summary>
        DateTime accidentDate;
        DateTime inspectionDate;
        /// <summary>
        /// Valuation is optional in this type, so this field is null whenever the element is left
        /// out.
        /// </summary>
        string valuation;
        string caseNumber;
        string caseType;
        /// <summary>
        /// The three enum fields take their zero value when their elements are absent, whether or
        /// not zero names a declared member.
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
        /// Amounts are held as text. A value such as 85,000.50 keeps its comma and digits exactly
        /// as sent, and no number format, currency or range is imposed here.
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
        /// The rate, block codes, addresses and administrative data are reference types and remain
        /// null when absent, so any reader must check them before use.
        /// </summary>
        SoltarexRate rate;
        SoltarexIdBlockCodes idblockCodes;
        DateTime enteredDate;
        DateTime deliveryPromiseDate;
        DateTime firstContactDate;
        DateTime repairAssignedDate;
        /// <summary>
        /// Valuation is optional here. A request without it deserializes with Valuation null, so
        /// anything reading this type must allow for a case that arrives without one.
        /// </summary>
        [DataMember(IsRequired = false, Name = "Valuation", Order = 0)]
        public String Valuation
        {
            get { return valuation; }
            set { valuation = value; }
        }
        /// <summary>
        /// Order values 0 to 45 set the exact element sequence. An element arriving after one with
        /// a higher Order is not read into its member, so clients must send them in this order.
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
        /// CaseNumber is the required key in this type: a message without the element makes
        /// deserialization throw a SerializationException. For example, a request with Valuation
        /// but no CaseNumber is accepted by the valuation-based type and rejected by this one.
        /// </summary>
        [DataMember(IsRequired = true, Name = "CaseNumber", Order = 17)]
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
        /// AssignedCompany and AssignedUser are required here as in the other type, so a case
        /// cannot arrive unassigned to a company and a user.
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
            get { return vehiclePolicyYear; }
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
        /// <summary>
        /// RepairAssignedDate, at Order 45, is the last element. An AssignedPool element sent to
        /// this type matches no member, so its value is not kept.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RepairAssignedDate", Order = 45)]
        public DateTime RepairAssignedDate
        {
            get { return repairAssignedDate; }
            set { repairAssignedDate = value; }
        }
    }
}
