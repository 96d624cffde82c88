/*
 * Holds the data a caller sends to open a new vehicle-damage assessment case, as a WCF data
 * contract with no behaviour: every property only reads or writes its private field.
 * DataContractSerializer turns each property into an XML element named by its DataMember Name and
 * placed by its Order, inside the namespace set on the class. Valuation, AssignedCompany and
 * AssignedUser are the only required elements, and everything else may be left out. Nested
 * Soltarex contracts group administrative data, addresses, rate, identification codes, texts and
 * extra fields. Amounts, years, mileage and counts travel as unparsed strings.
 */
using System;

using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// The Name and Namespace given here, not the C# class name, make up the XML type that callers
    /// bind to. Editing either breaks existing clients, while renaming the class does not. When a
    /// message is read, the serializer builds the object without running a constructor, so each
    /// field keeps its type default until its element is read.
    /// </summary>
    [DataContractAttribute(Name = "SoltarexNewCase", Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexNewCase
    {
        #region <member>

        /// <summary>
        /// Reference-typed members such as administrativeData and addresses stay null when their
        /// element is absent or nil. Nothing here puts an empty instance in their place, so code
        /// that reads them must test for null first.
        /// </summary>
        private SoltarexAdministrativeData administrativeData;
        private SoltarexAddresses addresses;
        /// <summary>
        /// Dates are plain DateTime, not nullable. An omitted date reads back as DateTime.MinValue,
        /// and a date that was never set is still written as 0001-01-01T00:00:00 rather than being
        /// left out.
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
        /// Deductibles, like the vehicle values below, are kept as text, so this type enforces no
        /// number format, sign or range. A value such as 15% or -500 reaches the receiver
        /// unchanged.
        /// </summary>
        private string afterVATdeductible;

        private string fixedDeductible;
        private string deducInPcnt;
        /// <summary>
        /// A plain bool, so a message that omits this element reads as false and cannot be told
        /// apart from one that sends false explicitly.
        /// </summary>
        private bool isDeducBefVatInPcntg;
        private string deducInMinAmount;

        private string assignedCompany;
        private string assignedUser;
        private string createdBy;
        private string originalCompany;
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
        /// Enum fields fall back to the enum's zero value when their element is absent, which is
        /// the same value a never-set instance holds.
        /// </summary>
        private FuelEnum vehicleEngineType;
        private VehicleGearBoxEnum vehicleGearBox;
        private string odometer;
        private string commercialValue;
        private string yearOfManufacture;
        private string vehicleType;
        private string numDoors;
        private string paintCode;
        private string bodyColour;
        private SoltarexRate rate;
        private SoltarexIdBlockCodes idblockCodes;
        private DateTime enteredDate;
        private DateTime deliveryPromiseDate;
        private DateTime firstContactDate;
        private DateTime repairAssignedDate;
        private string assignedPool;
        private string codeReference1;
        private string codeReference2;
        private SoltarexTexts texts;
        private SoltarexAdditionalFields additionalFields;

        #endregion

        #region <operation>

        //Caseno (es la valuacion de hoy) Valuation
        [DataMember(IsRequired = true, Name = "Valuation", Order = 0)]
        public string Valuation
        {
            // IsRequired makes the serializer reject an incoming message whose Valuation element
            // is missing, raising a SerializationException. An element sent as nil still passes
            // and leaves the value null, so required means present, not non-empty.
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
            // The property name keeps its lowercase "last", and the DataMember Name matches it, so
            // clients see the element InsuredlastName.
            get { return insuredlastName; }
            set { insuredlastName = value; }
        }

        /// <summary>
        /// Each date is taken as sent: nothing here checks that AccidentDate comes before
        /// InspectionDate, EnteredDate or RepairAssignedDate.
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
        /// Order fixes the element sequence, and incoming elements are expected in ascending Order.
        /// SerialNumber (9) must therefore follow Brand (8) and come before ClaimAdministrator
        /// (10).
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
            // Set by the sender like every other date; this type does not stamp the current time
            // when a case is built.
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
        [DataMember(IsRequired = false, Name = "CaseNumber", Order = 17)]
        public string CaseNumber
        {
            // Optional here while Valuation is required, so this shape can open a case that has a
            // valuation number but no claim number. SoltarexNewCaseNoAssNumber reverses which of
            // the two is required.
            get { return caseNumber; }
            set { caseNumber = value; }
        }

        //VCom
        [DataMember(IsRequired = false, Name = "CommercialValue", Order = 18)]
        public string CommercialValue
        {
            // Value members such as CommercialValue, InsuredAmount and SalvageValue are text. Any
            // arithmetic on them needs the receiver to parse them first, and an empty or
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
            // Nested data contract whose own members and required flags are declared by
            // SoltarexIdBlockCodes. It is null when the element is omitted.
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
            // Required like Valuation. A request that lacks the AssignedCompany element fails to
            // deserialize before any service code sees it.
            get { return assignedCompany; }
            set { assignedCompany = value; }
        }

        //AssignedUser se mapéa con PERITO_ASIGNADO_EXTERNO
        [DataMember(IsRequired = true, Name = "AssignedUser", Order = 28)]
        public string AssignedUser
        {
            // Also required, so every new case arrives with both an assigned company element and
            // an assigned user element, though either may be nil.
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
            // No check relates PolicyIssuedDate and PolicyExpiryDate to each other or to
            // AccidentDate. An accident outside the policy period is carried exactly as sent.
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
            // Free text taken as given; this type does not fill it from the identity of the
            // calling user.
            get { return createdBy; }
            set { createdBy = value; }
        }

        //ARSEDE
        [DataMember(IsRequired = false, Name = "Addresses", Order = 34)]
        public SoltarexAddresses Addresses
        {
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
            // An enum member: an incoming value must be one of the names defined for
            // AssessmentTypeEnum. An omitted element leaves the enum's zero value.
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
        /// The last of the dates. Like the others, it reads as DateTime.MinValue when the element
        /// is omitted.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RepairAssignedDate", Order = 45)]
        public DateTime RepairAssignedDate
        {
            get { return repairAssignedDate; }
            set { repairAssignedDate = value; }
        }

        //POOL_ASIGNADO
        [DataMember(IsRequired = false, Name = "AssignedPool", Order = 46)]
        public string AssignedPool
        {
            // Optional, unlike AssignedCompany and AssignedUser, so a case may arrive with no pool
            // and the value is then null.
            get { return assignedPool; }
            set { assignedPool = value; }
        }

        //AREA_ORIGINAL
        [DataMember(IsRequired = false, Name = "OriginalCompany", Order = 47)]
        public string OriginalCompany
        {
            // Shares Order 47 with CodeReference1. The serializer breaks equal Order values
            // alphabetically by element name, so CodeReference1 is written and expected before
            // OriginalCompany.
            get { return originalCompany; }
            set { originalCompany = value; }
        }

        //REF1
        [DataMember(IsRequired = false, Name = "CodeReference1", Order = 47)]
        public string CodeReference1
        {
            get { return codeReference1; }
            set { codeReference1 = value; }
        }

        //REF2
        [DataMember(IsRequired = false, Name = "CodeReference2", Order = 48)]
        public string CodeReference2
        {
            get { return codeReference2; }
            set { codeReference2 = value; }
        }

        /// <summary>
        /// Free text. NumDoors below is also a string, so a door count such as 4 arrives as text
        /// and is not checked to be a whole number.
        /// </summary>
        [DataMember(IsRequired = false, Name = "VehicleType", Order = 49)]
        public string VehicleType
        {
            get { return vehicleType; }
            set { vehicleType = value; }
        }

        //NumPuertas
        [DataMember(IsRequired = false, Name = "NumDoors", Order = 50)]
        public string NumDoors
        {
            get { return numDoors; }
            set { numDoors = value; }
        }

        //PINTURA (Codigo de pintura)
        [DataMember(IsRequired = false, Name = "PaintCode", Order = 51)]
        public string PaintCode
        {
            get { return paintCode; }
            set { paintCode = value; }
        }

        //C_COLV2
        [DataMember(IsRequired = false, Name = "BodyColour", Order = 52)]
        public string BodyColour
        {
            get { return bodyColour; }
            set { bodyColour = value; }
        }

        //Textos
        [DataMember(IsRequired = false, Name = "Texts", Order = 53)]
        public SoltarexTexts Texts
        {
            // A nested block of texts that is null when the element is omitted. Its content rules
            // are those of SoltarexTexts, not of this type.
            get { return texts; }
            set { texts = value; }
        }

        //DEDUCIBLE enviado por R4
        [DataMember(IsRequired = false, Name = "FixedDeductible", Order = 54)]
        public string FixedDeductible
        {
            // FixedDeductible, DeducInPcnt, DeducInMinAmount and IsDeducBefVatInPcntg are
            // independent members. Nothing here requires exactly one of them or combines them into
            // a single deductible, so any such rule lies with the receiver.
            get { return fixedDeductible; }
            set { fixedDeductible = value; }
        }

        [DataMember(IsRequired = false, Name = "DeducInPcnt", Order = 55)]
        public string DeducInPcnt
        {
            get { return deducInPcnt; }
            set { deducInPcnt = value; }
        }

        [DataMember(IsRequired = false, Name = "IsDeducBefVatInPcntg", Order = 56)]
        public bool IsDeducBefVatInPcntg
        {
            get { return isDeducBefVatInPcntg; }
            set { isDeducBefVatInPcntg = value; }
        }

        /// <summary>
        /// Travels independently of DeducInPcnt, so a percentage without a minimum amount, or the
        /// reverse, is accepted.
        /// </summary>
        [DataMember(IsRequired = false, Name = "DeducInMinAmount", Order = 57)]
        public string DeducInMinAmount
        {
            get { return deducInMinAmount; }
            set { deducInMinAmount = value; }
        }

        /// <summary>
        /// The element name comes from the DataMember Name, AssessmentAdditionalFields, not from
        /// the additionalFields field or the property. Either of those can be renamed without
        /// changing the wire format. At Order 58 this is the final element.
        /// </summary>
        [DataMember(IsRequired = false, Name = "AssessmentAdditionalFields", Order = 58)]
        public SoltarexAdditionalFields AssessmentAdditionalFields
        {
            get { return additionalFields; }
            set { additionalFields = value; }
        }

        #endregion
    }
}
