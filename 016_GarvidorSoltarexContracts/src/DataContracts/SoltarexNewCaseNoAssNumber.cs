/*
 * Holds the data a caller sends to open an assessment case identified by its claim number, as a
 * WCF data contract with no behaviour: each property only reads or writes its private field. It
 * carries the same elements, names and Order values as SoltarexNewCase up to RepairAssignedDate.
 * Here, however, Valuation is optional and CaseNumber is required, along with AssignedCompany and
 * AssignedUser. After RepairAssignedDate only CodeReference1 and CodeReference2 follow, at Orders
 * 46 and 47. The fixed and percentage deductibles, pool, original company, body, paint, text and
 * extra-field members of SoltarexNewCase therefore have no element here.
 */
using System;

using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Shares its namespace with SoltarexNewCase but has its own contract Name, so both types can
    /// sit side by side in one service's schema. Changing either value breaks existing callers. The
    /// serializer builds the object without a constructor, so unset fields keep their type
    /// defaults.
    /// </summary>
    [DataContractAttribute(Name = "SoltarexNewCaseNoAssNumber", Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexNewCaseNoAssNumber
    {
        #region <member>

        /// <summary>
        /// Reference-typed members stay null when their element is absent or nil. Nothing
        /// substitutes an empty instance, so readers must test for null.
        /// </summary>
        private SoltarexAdministrativeData administrativeData;
        private SoltarexAddresses addresses;
        /// <summary>
        /// Dates are non-nullable DateTime. An omitted date reads as DateTime.MinValue, and an
        /// unset one is written as 0001-01-01T00:00:00.
        /// </summary>
        private DateTime accidentDate;
        private DateTime inspectionDate;
        private string valuation;
        private string caseNumber;
        private string caseType;
        private AssessmentTypeEnum assessmentType;
        private string accidentDescription;
        private string location;
        private string reference;
        private string accidentCause;
        private string internalReference;
        /// <summary>
        /// The only deductible member in this shape. It is kept as text, so no number format or
        /// range is enforced and the value reaches the receiver as sent.
        /// </summary>
        private string afterVATdeductible;

        private string assignedCompany;
        private string assignedUser;
        private string createdBy;
        private string policy;
        private DateTime policyExpiryDate;
        private DateTime policyIssuedDate;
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
        /// Enum members take the enum's zero value when their element is absent.
        /// </summary>
        private FuelEnum vehicleEngineType;
        private VehicleGearBoxEnum vehicleGearBox;
        private string odometer;
        private string commercialValue;
        private string yearOfManufacture;
        private SoltarexRate rate;
        private SoltarexIdBlockCodes idblockCodes;
        private DateTime enteredDate;
        private DateTime deliveryPromiseDate;
        private DateTime firstContactDate;
        private DateTime repairAssignedDate;
        /// <summary>
        /// Plain text codes with no format rule applied by this type.
        /// </summary>
        private string codeReference1;
        private string codeReference2;


        #endregion

        #region <operation>

        //Caseno (es la valuacion de hoy) Valuation
        [DataMember(IsRequired = false, Name = "Valuation", Order = 0)]
        public string Valuation
        {
            // Optional here, so an incoming message may omit Valuation, leaving the property null.
            // Code that consumes this type cannot rely on a valuation number being present.
            get { return valuation; }
            set { valuation = value; }
        }

        //Cliente
        [DataMember(IsRequired = false, Name = "Policy", Order = 1)]
        public string Policy
        {
            get { return policy; }
            set { policy = value; }
        }

        //Sindictatura
        [DataMember(IsRequired = false, Name = "Endorsment", Order = 2)]
        public string Endorsment
        {
            get { return endorsment; }
            set { endorsment = value; }
        }

        //Apellido paterno del asegurado
        [DataMember(IsRequired = false, Name = "InsuredName", Order = 3)]
        public string InsuredName
        {
            get { return insuredName; }
            set { insuredName = value; }
        }
        //Apellido materno del asegurado
        [DataMember(IsRequired = false, Name = "InsuredlastName", Order = 4)]
        public string InsuredlastName
        {
            // The element name InsuredlastName follows the DataMember Name exactly, including the
            // lowercase "last".
            get { return insuredlastName; }
            set { insuredlastName = value; }
        }

        /// <summary>
        /// No ordering between the dates is checked, so an AccidentDate that falls after
        /// InspectionDate or EnteredDate is accepted unchanged.
        /// </summary>
        [DataMember(IsRequired = false, Name = "AccidentDate", Order = 5)]
        public DateTime AccidentDate
        {
            get { return accidentDate; }
            set { accidentDate = value; }
        }

        // Observaciones
        [DataMember(IsRequired = false, Name = "AccidentDescription", Order = 6)]
        public string AccidentDescription
        {
            get { return accidentDescription; }
            set { accidentDescription = value; }
        }

        //Licencia
        [DataMember(IsRequired = false, Name = "Plate", Order = 7)]
        public string Plate
        {
            get { return plate; }
            set { plate = value; }
        }

        //MarcaV_1
        [DataMember(IsRequired = false, Name = "Brand", Order = 8)]
        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        /// <summary>
        /// Incoming elements are expected in ascending Order, so SerialNumber (9) sits between
        /// Brand (8) and ClaimAdministrator (10).
        /// </summary>
        [DataMember(IsRequired = false, Name = "SerialNumber", Order = 9)]
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        //Aseguradora
        [DataMember(IsRequired = false, Name = "ClaimAdministrator", Order = 10)]
        public string ClaimAdministrator
        {
            get { return claimAdministrator; }
            set { claimAdministrator = value; }
        }

        //Tel Asegurado
        [DataMember(IsRequired = false, Name = "ContactPhone", Order = 11)]
        public string ContactPhone
        {
            get { return contactPhone; }
            set { contactPhone = value; }
        }

        //AñoFabV_1
        [DataMember(IsRequired = false, Name = "YearOfManufacture", Order = 12)]
        public string YearOfManufacture
        {
            get { return yearOfManufacture; }
            set { yearOfManufacture = value; }
        }

        //FCaptura
        [DataMember(IsRequired = false, Name = "EnteredDate", Order = 13)]
        public DateTime EnteredDate
        {
            // Set by the sender; this type does not stamp the current time.
            get { return enteredDate; }
            set { enteredDate = value; }
        }

        //FPrometidaEnt
        [DataMember(IsRequired = false, Name = "DeliveryPromiseDate", Order = 14)]
        public DateTime DeliveryPromiseDate
        {
            get { return deliveryPromiseDate; }
            set { deliveryPromiseDate = value; }
        }

        //FContacto
        [DataMember(IsRequired = false, Name = "FirstContactDate", Order = 15)]
        public DateTime FirstContactDate
        {
            get { return firstContactDate; }
            set { firstContactDate = value; }
        }

        //T_DANO
        [DataMember(IsRequired = false, Name = "CaseType", Order = 16)]
        public string CaseType
        {
            get { return caseType; }
            set { caseType = value; }
        }

        //tsiniestro (es el siniestro) CaseNumber
        [DataMember(IsRequired = true, Name = "CaseNumber", Order = 17)]
        public string CaseNumber
        {
            // Required: a message without the CaseNumber element fails to deserialize with a
            // SerializationException before any service code runs. One sent as nil still passes
            // with a null value, so the serializer enforces presence, not content.
            get { return caseNumber; }
            set { caseNumber = value; }
        }

        //VCom
        [DataMember(IsRequired = false, Name = "CommercialValue", Order = 18)]
        public string CommercialValue
        {
            // Vehicle and policy values are text. The receiver must parse them, and an empty or
            // non-numeric string is accepted here.
            get { return commercialValue; }
            set { commercialValue = value; }
        }

        //VCAPerMatTot
        [DataMember(IsRequired = false, Name = "AfterVATdeductible", Order = 19)]
        public string AfterVATdeductible
        {
            get { return afterVATdeductible; }
            set { afterVATdeductible = value; }
        }

        //VIN
        [DataMember(IsRequired = false, Name = "VIN", Order = 20)]
        public string VIN
        {
            get { return vIN; }
            set { vIN = value; }
        }

        //VINNORM
        [DataMember(IsRequired = false, Name = "IdblockCodes", Order = 21)]
        public SoltarexIdBlockCodes IdblockCodes
        {
            // Nested contract whose own members are declared by SoltarexIdBlockCodes. It is null
            // when omitted.
            get { return idblockCodes; }
            set { idblockCodes = value; }
        }

        //Codigo
        [DataMember(IsRequired = false, Name = "Rate", Order = 22)]
        public SoltarexRate Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        //Kmts
        [DataMember(IsRequired = false, Name = "Odometer", Order = 23)]
        public string Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }

        //Ref
        [DataMember(IsRequired = false, Name = "Reference", Order = 24)]
        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        //SumaAseg
        [DataMember(IsRequired = false, Name = "InsuredAmount", Order = 25)]
        public string InsuredAmount
        {
            get { return insuredAmount; }
            set { insuredAmount = value; }
        }

        //ValMercV_1
        [DataMember(IsRequired = false, Name = "VehicleAdquisitionValue", Order = 26)]
        public string VehicleAdquisitionValue
        {
            get { return vehicleAdquisitionValue; }
            set { vehicleAdquisitionValue = value; }
        }

        //AssignedCompany se mapea con AREA_ASIGNADA
        [DataMember(IsRequired = true, Name = "AssignedCompany", Order = 27)]
        public string AssignedCompany
        {
            // Required as in SoltarexNewCase: the element must be present even though it may be
            // nil.
            get { return assignedCompany; }
            set { assignedCompany = value; }
        }

        //AssignedUser se mapéa con PERITO_ASIGNADO_EXTERNO
        [DataMember(IsRequired = true, Name = "AssignedUser", Order = 28)]
        public string AssignedUser
        {
            // Also required, so a case always arrives with both an assigned company element and an
            // assigned user element.
            get { return assignedUser; }
            set { assignedUser = value; }
        }

        //Identidad
        [DataMember(IsRequired = false, Name = "AdministrativeData", Order = 29)]
        public SoltarexAdministrativeData AdministrativeData
        {
            get { return administrativeData; }
            set { administrativeData = value; }
        }

        //Pueblo
        [DataMember(IsRequired = false, Name = "Location", Order = 30)]
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        //Vigencia
        [DataMember(IsRequired = false, Name = "PolicyExpiryDate", Order = 31)]
        public DateTime PolicyExpiryDate
        {
            // Policy dates are not checked against each other or against AccidentDate, so an
            // accident outside the policy period passes as sent.
            get { return policyExpiryDate; }
            set { policyExpiryDate = value; }
        }

        //IPoliza
        [DataMember(IsRequired = false, Name = "PolicyIssuedDate", Order = 32)]
        public DateTime PolicyIssuedDate
        {
            get { return policyIssuedDate; }
            set { policyIssuedDate = value; }
        }

        //Usuario
        [DataMember(IsRequired = false, Name = "CreatedBy", Order = 33)]
        public string CreatedBy
        {
            // Free text taken as sent; this type does not fill it from the caller's identity.
            get { return createdBy; }
            set { createdBy = value; }
        }

        //ARSEDE
        [DataMember(IsRequired = false, Name = "Addresses", Order = 34)]
        public SoltarexAddresses Addresses
        {
            // A nested addresses block that is null when omitted. Its members and rules belong to
            // SoltarexAddresses.
            get { return addresses; }
            set { addresses = value; }
        }

        //FExamen
        [DataMember(IsRequired = false, Name = "InspectionDate", Order = 35)]
        public DateTime InspectionDate
        {
            get { return inspectionDate; }
            set { inspectionDate = value; }
        }

        //T_INFORME
        [DataMember(IsRequired = false, Name = "AssessmentType", Order = 36)]
        public AssessmentTypeEnum AssessmentType
        {
            // An incoming value must be one of the names defined for AssessmentTypeEnum. An
            // omitted element leaves the enum's zero value.
            get { return assessmentType; }
            set { assessmentType = value; }
        }

        //CausaOcu
        [DataMember(IsRequired = false, Name = "AccidentCause", Order = 37)]
        public string AccidentCause
        {
            get { return accidentCause; }
            set { accidentCause = value; }
        }

        //RefInt
        [DataMember(IsRequired = false, Name = "InternalReference", Order = 38)]
        public string InternalReference
        {
            get { return internalReference; }
            set { internalReference = value; }
        }

        //Valoractual?
        [DataMember(IsRequired = false, Name = "CurrentPurchaseValue", Order = 39)]
        public string CurrentPurchaseValue
        {
            get { return currentPurchaseValue; }
            set { currentPurchaseValue = value; }
        }

        //ValRescate
        [DataMember(IsRequired = false, Name = "SalvageValue", Order = 40)]
        public string SalvageValue
        {
            get { return salvageValue; }
            set { salvageValue = value; }
        }
        //motor
        [DataMember(IsRequired = false, Name = "VehicleEngineNumber", Order = 41)]
        public string VehicleEngineNumber
        {
            get { return vehicleEngineNumber; }
            set { vehicleEngineNumber = value; }
        }

        //AñoModV_2
        [DataMember(IsRequired = false, Name = "VehiclePolicyYear", Order = 42)]
        public string VehiclePolicyYear
        {
            get { return vehiclePolicyYear; }
            set { vehiclePolicyYear = value; }
        }

        //Combustible
        [DataMember(IsRequired = false, Name = "VehicleEngineType", Order = 43)]
        public FuelEnum VehicleEngineType
        {
            // The same enum rule covers VehicleEngineType and VehicleGearBox: incoming names must
            // match members of FuelEnum and VehicleGearBoxEnum.
            get { return vehicleEngineType; }
            set { vehicleEngineType = value; }
        }

        //transmision
        [DataMember(IsRequired = false, Name = "VehicleGearBox", Order = 44)]
        public VehicleGearBoxEnum VehicleGearBox
        {
            get { return vehicleGearBox; }
            set { vehicleGearBox = value; }
        }

        /// <summary>
        /// The last date member. It reads as DateTime.MinValue when the element is left out.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RepairAssignedDate", Order = 45)]
        public DateTime RepairAssignedDate
        {
            get { return repairAssignedDate; }
            set { repairAssignedDate = value; }
        }

        //REF1
        [DataMember(IsRequired = false, Name = "CodeReference1", Order = 46)]
        public string CodeReference1
        {
            // Order 46 here, the next value after RepairAssignedDate (45). The sequence runs from
            // 0 to 47 with no repeated value.
            get { return codeReference1; }
            set { codeReference1 = value; }
        }

        //REF2
        [DataMember(IsRequired = false, Name = "CodeReference2", Order = 47)]
        public string CodeReference2
        {
            // Final element, at Order 47. Any later or unknown elements in an incoming message are
            // skipped rather than mapped to a member.
            get { return codeReference2; }
            set { codeReference2 = value; }
        }

        #endregion
    }
}
