/*
 * Defines the WCF data contract that carries one preliminary damage assessment record between
 * service and client. Only the public properties are serialized, because only they carry
 * DataMember. Each property is a plain pass-through to a private backing field with no validation.
 * The Name and Order values on the attributes fix the XML element names and their sequence, so
 * those values, not the C# names, make up the wire format. Dates and enums are value types, so
 * they always have a value. Amounts, years and mileage travel as text.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Name and Namespace on DataContract fix the type's qualified XML name that both sides agree
    /// on. Changing either one makes existing clients' messages stop matching this contract.
    /// </summary>
    [DataContract(Namespace = "http://assessments.example/services/2010/09", Name = "SoltarexPreAssessment")]
    public class SoltarexPreAssessment
    {
        /// <summary>
        /// These fields are never serialized directly, and the order they are declared in has no
        /// effect on the wire; only the Order values on the properties below decide element
        /// sequence.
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
        /// DateTime is not nullable, so an unset date, or one whose element was left out of an
        /// incoming message, holds default(DateTime), which is DateTime.MinValue. It is still
        /// written out on send because EmitDefaultValue is left at its default of true, so MinValue
        /// is the only way this contract marks a missing date.
        /// </summary>
        private DateTime pDateOfIncident;
        private DateTime pInspectionDate;
        private string pClaimReferenceNumber;
        private string pCaseType;
        /// <summary>
        /// An enum field that is never assigned holds the enum's zero value, and that value is sent
        /// like any other.
        /// </summary>
        private Garvidor.Enterprise.Entities.AssessmentTypeEnum pAssessmentType;        
        private string pAccidentDescription;
        private string pLocation;
        private string pReference;
        private string pAccidentCause;
        private string pInternalReference;
        /// <summary>
        /// Monetary and numeric values are held as strings, so the contract does no parsing or
        /// format check. For example, both "1500.00" and "1.500,00" are accepted, and any
        /// arithmetic depends on how the receiving code parses them.
        /// </summary>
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
        private Garvidor.Enterprise.Entities.FuelEnum pVehicleEngineType;
        private Garvidor.Enterprise.Entities.VehicleGearBoxEnum pVehicleGearBox;
        private string pVehiclePolicyYear;
        private string pVIN;
        private string pYearManufacture;
        private string pModel;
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
        private string codeReference1;
        private string codeReference2;
        private SoltarexAdditionalFields additionalFields;

        /// <summary>
        /// Order values run from 0 to 54 with no duplicates. DataContractSerializer writes elements
        /// in ascending Order and expects them in that sequence when reading. An element that
        /// arrives out of sequence is not bound and leaves its property at its default. Renumbering
        /// therefore changes the wire format.
        /// </summary>
        [DataMember(Name = "PAssessmentNumber", IsRequired = false, Order =0)]
        public string PAssessmentNumber
        {
            get { return pAssessmentNumber; }
            set { pAssessmentNumber = value; }
        }

        /// <summary>
        /// This date is optional. If the element is omitted, the property keeps DateTime.MinValue
        /// rather than receiving the current time.
        /// </summary>
        [DataMember(Name = "PCreationDate", IsRequired = false, Order = 1)]
        public DateTime PCreationDate
        {
            get { return pCreationDate; }
            set { pCreationDate = value; }
        }
        
        /// <summary>
        /// IsRequired = true means that deserializing a message without a PWAN element throws a
        /// SerializationException. An element that is present but nil is accepted and gives null,
        /// because nothing else checks the value. The same rule applies to PClaimReferenceNumber,
        /// PCreatedBy, PPolicyNumber, PVIN and PRegistration.
        /// </summary>
        [DataMember(Name = "PWAN", IsRequired = true, Order =2)]
        public string PWAN
        {
            get { return pWAN; }
            set { pWAN = value; }
        }
      
        [DataMember(Name = "pDateOfIncident", IsRequired = false, Order = 3)]
        public DateTime PDateOfIncident
        {
            get { return pDateOfIncident; }
            set { pDateOfIncident = value; }
        }
        /// <summary>
        /// The repair dates carry no ordering rule, so a completed date earlier than the start date
        /// passes through unchanged.
        /// </summary>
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
      
        /// <summary>
        /// This is one of the six required elements. Note that the key-lookup contract sends the
        /// same element name as optional.
        /// </summary>
        [DataMember(Name = "PClaimReferenceNumber", IsRequired = true, Order = 6) ]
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
       
        [DataMember(Name = "PCreatedBy", IsRequired = true, Order = 9)]
        public string PCreatedBy
        {
            get { return pCreatedBy; }
            set { pCreatedBy = value; }
        }
       
        /// <summary>
        /// This element is required, while the issue and expiry dates below are optional. A record
        /// can therefore name a policy whose dates are both DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "PPolicyNumber", IsRequired = true, Order = 10)]
        public string PPolicyNumber
        {
            get { return pPolicyNumber; }
            set { pPolicyNumber = value; }
        }
        
        /// <summary>
        /// Nothing checks that the expiry date comes after the issue date.
        /// </summary>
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
        
        /// <summary>
        /// The VIN and registration are required elements, but both are free text with no length or
        /// character checks in this contract.
        /// </summary>
        [DataMember(Name = "PVIN", IsRequired = true, Order =13)]
        public string PVIN
        {
            get { return pVIN; }
            set { pVIN = value; }
        }
        
        [DataMember(Name = "PRegistration", IsRequired = true, Order =14)]
        public string PRegistration
        {
            get { return pRegistration; }
            set { pRegistration = value; }
        }
        
        [DataMember(Name = "PYearManufacture", IsRequired = false, Order =15)]
        public string PYearManufacture
        {
            get { return pYearManufacture; }
            set { pYearManufacture = value; }
        }
        
        /// <summary>
        /// The odometer reading travels as text, so units and number format are whatever the sender
        /// puts in.
        /// </summary>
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
        /// Unlike most members, the element name has no P prefix, so senders must use exactly
        /// AssignedDate.
        /// </summary>
        [DataMember(Name = "AssignedDate", IsRequired = false, Order = 20)]
        public DateTime AssignedDate
        {
            get { return assignedDate; }
            set { assignedDate = value; }
        }

        /// <summary>
        /// The nested contract is optional. When this property is null it is written as a nil
        /// element, and when the element is omitted it stays null after deserialization.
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
        /// The four admin fields are untyped free-text slots at Orders 25 to 28. Their meaning is
        /// not defined by this contract.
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
        /// When this member is left unset, it carries the enum's zero value and not an absent
        /// element.
        /// </summary>
        [DataMember(Name = "PAssessmentType", IsRequired = false, Order = 30)]
        public Garvidor.Enterprise.Entities.AssessmentTypeEnum PAssessmentType
        {
            get { return pAssessmentType; }
            set { pAssessmentType = value; }
        }
        [DataMember(Name = "PCaseType", IsRequired = false, Order = 31 )]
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
        
        [DataMember(Name = "PAfterVATdeductible", IsRequired = false, Order =37)]
        public string PAfterVATdeductible
        {
            get { return pAfterVATdeductible; }
            set { pAfterVATdeductible = value; }
        }
        
        [DataMember(Name = "PVehicleAdquisitionValue", IsRequired = false, Order =38)]
        public string PVehicleAdquisitionValue
        {
            get { return pVehicleAdquisitionValue; }
            set { pVehicleAdquisitionValue = value; }
        }
        
        /// <summary>
        /// These three values are text like the other amounts, so comparing them needs parsing
        /// first.
        /// </summary>
        [DataMember(Name = "PCurrentPurchaseValue", IsRequired = false, Order =39)]
        public string PCurrentPurchaseValue
        {
            get { return pCurrentPurchaseValue; }
            set { pCurrentPurchaseValue = value; }
        }
        
        /// <summary>
        /// The wire name stays PSalvageValue even though the property is SalvageValue. Renaming the
        /// property leaves the message unchanged as long as Name is kept.
        /// </summary>
        [DataMember(Name = "PSalvageValue", IsRequired = false, Order =40)]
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
        /// The engine type and gearbox are enums, so they always serialize to some member, by
        /// default the zero value, even if the sender never set them.
        /// </summary>
        [DataMember(Name = "PVehicleEngineType", IsRequired = false, Order =46)]
        public Garvidor.Enterprise.Entities.FuelEnum PVehicleEngineType
        {
            get { return pVehicleEngineType; }
            set { pVehicleEngineType = value; }
        }
        
        [DataMember(Name = "PVehicleGearBox", IsRequired = false, Order =47)]
        public Garvidor.Enterprise.Entities.VehicleGearBoxEnum PVehicleGearBox
        {
            get { return pVehicleGearBox; }
            set { pVehicleGearBox = value; }
        }      
        /// <summary>
        /// The assigned, promised-delivery and first-contact dates follow the same MinValue rule as
        /// the other dates, with no ordering enforced among them.
        /// </summary>
        [DataMember(Name = "PRepairAssignedDate", IsRequired = false, Order = 48)]
        public DateTime PRepairAssignedDate
        {
            get { return pRepairAssignedDate; }
            set { pRepairAssignedDate = value; }
        }
        [DataMember(Name = "PDeliveryPromiseDate", IsRequired = false, Order = 49)]
        public DateTime PDeliveryPromiseDate
        {
            get { return pDeliveryPromiseDate; }
            set { pDeliveryPromiseDate = value; }
        }
        [DataMember(Name = "PFirstContactDate", IsRequired = false, Order = 50)]
        public DateTime PFirstContactDate
        {
            get { return pFirstContactDate; }
            set { pFirstContactDate = value; }
        }
       
        [DataMember(Name = "PModel", IsRequired = false, Order = 51)]
        public string PModel
        {
            get { return pModel; }
            set { pModel = value; }
        }
        /// <summary>
        /// Código de Referencia 1
        /// </summary>
        [DataMember(Name = "CodeReference1", IsRequired = false, Order = 52)]
        public string CodeReference1
        {
            // The two code references are optional free text, serialized under their property
            // names.
            get { return codeReference1; }
            set { codeReference1 = value; }
        }

        /// <summary>
        /// Código de Referencia 2
        /// </summary>
        [DataMember(Name = "CodeReference2", IsRequired = false, Order = 53)]
        public string CodeReference2
        {
            get { return codeReference2; }
            set { codeReference2 = value; }
        }

        /// <summary>
        /// This is the last member at Order 54, so a new member added with Order 55 or higher keeps
        /// every existing element in place. The wire name differs from the additionalFields backing
        /// field.
        /// </summary>
        [DataMember(Name = "AssessmentAdditionalFields", IsRequired = false, Order = 54)]
        public SoltarexAdditionalFields AssessmentAdditionalFields
        {
            get { return additionalFields; }
            set { additionalFields = value; }
        }
        
    }
}
