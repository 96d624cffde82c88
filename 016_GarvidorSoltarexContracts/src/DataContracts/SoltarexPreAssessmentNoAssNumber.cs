/*
 * Carries one pre-assessment case between service and client as a WCF data contract. It holds
 * claim and policy identifiers, incident and repair dates, vehicle identity and valuation, insured
 * contact details and an attached addresses object. Each private field is exposed only through a
 * get/set property. The DataMember attributes on those properties, not the fields, decide what is
 * serialized, under which element name and in which position. No member validates or converts its
 * value, so checks on amounts, dates or identifiers must happen in calling code.
 */
using System;
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Name and Namespace set the XML contract identity, so changing either means messages from
    /// clients still using the old name or namespace no longer match this type, even if the C#
    /// class name stays the same.
    /// </summary>
    [DataContract(Name = "SoltarexPreAssessmentNoAssNumber", Namespace = "http://claims-services.example/soltarexMS/services/2010/09")]
    public class SoltarexPreAssessmentNoAssNumber
    {
        /// <summary>
        /// These backing fields carry no DataMember attribute, so their declaration order has no
        /// effect on the wire; the sequence comes only from the Order values on the properties
        /// below.
        /// </summary>
        string pContrary;
        string pBodyShop;
        string pGeneralCondition;
        string pAdminData1;
        string pAdminData2;
        string pAdminData3;
        string pAdminData4;
        SoltarexAddresses pAddresses;
        string pAssessmentNumber;
        /// <summary>
        /// DateTime is a value type, so these dates can never be null. A date left unset, or
        /// missing from an incoming message, holds DateTime.MinValue. It is still written out when
        /// serialized, because the members keep the default EmitDefaultValue of true.
        /// </summary>
        DateTime pDateOfIncident;
        DateTime pInspectionDate;        
        string pClaimReferenceNumber;
        string pCaseType;
        /// <summary>
        /// Enum fields hold the enum's zero value when not set or not received.
        /// </summary>
        AssessmentTypeEnum pAssessmentType;
        string pAccidentDescription;
        string pLocation;
        string pReference;
        string pAccidentCause;
        string pInternalReference;
        string pAfterVATdeductible;
        DateTime pCreationDate;
        string pCreatedBy;
        string pWAN;
        /// <summary>
        /// Amounts and valuations such as this one are kept as plain strings, so no numeric format,
        /// currency or decimal separator is enforced here; whatever text the sender supplies passes
        /// through unchanged.
        /// </summary>
        string pInsuredAmount;
        string pVehicleAdquisitionValue;
        string pCurrentPurchaseValue;
        string pSalvageValue;
        string pPolicyNumber;
        DateTime pPolicyIssuedDate;
        DateTime pPolicyExpiryDate;
        string pBrand;
        string pCommercialValue;
        string pOdometer;
        string pRegistration;
        string pSerialNumber;
        string pVehicleEngineNumber;
        FuelEnum pVehicleEngineType;
        VehicleGearBoxEnum pVehicleGearBox;
        string pVehiclePolicyYear;
        string pVIN;
        string pYearManufacture;
        string pModel;
        string pRepairEstCost;
        DateTime pRepairStartDate;
        DateTime pRepairCompletedDate; 
        DateTime pDeliveryPromiseDate;
        DateTime pFirstContactDate;
        DateTime pRepairAssignedDate;
        string pInsuredName;
        string pInsuredSurName;
        string pContactPhone;
        DateTime assignedDate;
        string codeReference1;
        string codeReference2;

        /// <summary>
        /// Optional string that stays null when absent from an incoming message. Order values in
        /// this class run uniquely from 0 to 53 and fix each element's position in the serialized
        /// sequence, so moving a number reorders the XML seen by every client.
        /// </summary>
        [DataMember(Name = "PAssessmentNumber", IsRequired = false, Order = 0)]
        public string PAssessmentNumber
        {
            get { return pAssessmentNumber; }
            set { pAssessmentNumber = value; }
        }

        [DataMember(Name = "PCreationDate", IsRequired = false, Order = 1)]
        public DateTime PCreationDate
        {
            get { return pCreationDate; }
            set { pCreationDate = value; }
        }

        /// <summary>
        /// Required: DataContractSerializer throws a SerializationException when a message lacks
        /// this element. The same holds for PClaimReferenceNumber, PCreatedBy, PPolicyNumber, PVIN
        /// and PRegistration. For example, a message carrying just those six elements deserializes
        /// into an object whose other strings and addresses are null, whose dates are
        /// DateTime.MinValue and whose enums hold their zero value.
        /// </summary>
        [DataMember(Name = "PWAN", IsRequired = true, Order = 2)]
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

        /// <summary>
        /// Estimated repair cost travels as text and is never parsed by this class, so a malformed
        /// number is only noticed by whatever code later interprets it.
        /// </summary>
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
        /// Required, as are PVIN and PRegistration below. IsRequired guarantees the element is
        /// present after deserialization, not that it has content: an element marked nil still
        /// deserializes to a null string, so receivers should still check for null or empty values.
        /// </summary>
        [DataMember(Name = "PPolicyNumber", IsRequired = true, Order = 10)]
        public string PPolicyNumber
        {
            get { return pPolicyNumber; }
            set { pPolicyNumber = value; }
        }

        /// <summary>
        /// Issue and expiry dates are independent members; nothing here checks that expiry comes
        /// after issue.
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

        /// <summary>
        /// Year of manufacture and odometer are strings as well, so they are neither parsed nor
        /// range checked.
        /// </summary>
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
        /// AssignedDate sits at Order 20, after the insured contact block, and like the other dates
        /// falls back to DateTime.MinValue when not supplied.
        /// </summary>
        [DataMember(Name = "AssignedDate", IsRequired = false, Order = 20)]
        public DateTime AssignedDate
        {
            get { return assignedDate; }
            set { assignedDate = value; }
        }

        /// <summary>
        /// Reference-type member: when the element is missing the property is null, so readers must
        /// check before dereferencing it.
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
        /// The four admin data members are free text slots with consecutive Order values 25 to 28,
        /// and this class gives them no further meaning or structure.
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
        /// Typed by an enum from the imported entities namespace. DataContractSerializer writes
        /// enum values by name, so an incoming name that the enum does not define makes
        /// deserialization of the whole case fail.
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
        /// The property is named SalvageValue but the element on the wire is PSalvageValue, so
        /// clients and generated proxies see the P-prefixed name.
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
        /// Engine type is carried as the fuel enum and gearbox as its own enum below; both hold
        /// their zero value when absent from the message.
        /// </summary>
        [DataMember(Name = "PVehicleEngineType", IsRequired = false, Order = 46)]
        public FuelEnum PVehicleEngineType
        {
            get { return pVehicleEngineType; }
            set { pVehicleEngineType = value; }
        }

        [DataMember(Name = "PVehicleGearBox", IsRequired = false, Order = 47)]
        public VehicleGearBoxEnum PVehicleGearBox
        {
            get { return pVehicleGearBox; }
            set { pVehicleGearBox = value; }
        }

        /// <summary>
        /// The repair assigned, delivery promise and first contact dates come late in the sequence,
        /// at Order 48 to 50. The repair start and completion dates appear much earlier, at Order 4
        /// and 5, so related dates are not adjacent in the XML.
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
        /// CodeReference1 and CodeReference2 close the sequence at Order 52 and 53. A new member
        /// given Order 54 or higher is appended after them without moving any existing element.
        /// </summary>
        [DataMember(Name = "CodeReference1", IsRequired = false, Order = 52)]
        public string CodeReference1
        {
            get { return codeReference1; }
            set { codeReference1 = value; }
        }

        [DataMember(Name = "CodeReference2", IsRequired = false, Order = 53)]
        public string CodeReference2
        {
            get { return codeReference2; }
            set { codeReference2 = value; }
        }

    }
}
