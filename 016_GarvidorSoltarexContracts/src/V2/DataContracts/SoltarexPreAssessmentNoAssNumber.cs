/*
 * Carries one damage pre-assessment across the service boundary as a flat bag of 52 serialized
 * properties, each a plain get/set pair over its own private field, with no validation, conversion
 * or cross-field logic. The DataContractSerializer reads and writes only the properties marked
 * DataMember. It uses ascending Order from 0 to 51, the soltarexMS namespace and the element name
 * given in each attribute. Six members are required, and any other member left out of a message
 * stays at its type default. Address data nests through the SoltarexAddresses type, and three
 * members are enums from the entity library.
 */
using System;
using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.DataContracts.V1;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	
	/// <summary>
	/// The contract Name and Namespace, not the CLR class name, identify this type on the wire;
	/// changing either, or any member Name or Order, breaks existing clients and the published
	/// schema.
	/// </summary>
	[DataContract (Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",Name="SoltarexPreAssessmentNoAssNumber")]
	public class SoltarexPreAssessmentNoAssNumber 
	{
		
		/// <summary>
		/// Backing fields are never serialized themselves and their declaration order has no
		/// effect; only the Order on each property decides the element sequence.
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
		/// DateTime fields are value types, so a date absent from an incoming message is left at
		/// DateTime.MinValue rather than null, and that value is serialized back out when the
		/// object is sent; callers cannot tell an omitted date from that default.
		/// </summary>
		private DateTime pDateOfIncident;
		private DateTime pInspectionDate;
		private string pClaimReferenceNumber;
		private string pCaseType;
		/// <summary>
		/// Enum fields likewise stay at the enum's zero value when their element is missing.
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

		/// <summary>
		/// Order 0, so this is the first element written; the serializer expects elements in this
		/// sequence, and an element arriving out of sequence is not bound to its member.
		/// </summary>
		[DataMember (Name = "PAssessmentNumber", IsRequired = false, Order = 0)]
		public string PAssessmentNumber { 
			get { return  this.pAssessmentNumber; }
			set { this.pAssessmentNumber = value; }
		}

		
		[DataMember (Name="PCreationDate", IsRequired=false, Order=1)]
		public DateTime PCreationDate { 
			get { return  this.pCreationDate; }
			set { this.pCreationDate = value; }
		}
		
		/// <summary>
		/// First of six IsRequired members, with PClaimReferenceNumber, PCreatedBy, PPolicyNumber,
		/// PVIN and PRegistration: deserialization throws a SerializationException when the element
		/// is absent. Required checks presence only, so a null string is still written as a nil
		/// element and read back as null.
		/// </summary>
		[DataMember (Name="PWAN", IsRequired=true, Order=2)]
		public string PWAN { 
			get { return  this.pWAN; }
			set { this.pWAN = value; }
		}
		
		/// <summary>
		/// The wire name starts with a lowercase p, unlike the property and most siblings, so
		/// clients must send exactly pDateOfIncident for the value to bind.
		/// </summary>
		[DataMember (Name = "pDateOfIncident", IsRequired = false, Order = 3)]
		public DateTime PDateOfIncident { 
			get { return  this.pDateOfIncident; }
			set { this.pDateOfIncident = value; }
		}

		
		[DataMember (Name="PRepairStartDate", IsRequired=false, Order=4)]
		public DateTime PRepairStartDate { 
			get { return  this.pRepairStartDate; }
			set { this.pRepairStartDate = value; }
		}
		
		[DataMember (Name="PRepairCompletedDate", IsRequired=false, Order=5)]
		public DateTime PRepairCompletedDate { 
			get { return  this.pRepairCompletedDate; }
			set { this.pRepairCompletedDate = value; }
		}
		
		/// <summary>
		/// Claim reference, policy number, VIN and registration are required strings with no length
		/// or format rule; an empty string passes the presence check.
		/// </summary>
		[DataMember (Name="PClaimReferenceNumber", IsRequired=true, Order=6)]
		public string PClaimReferenceNumber { 
			get { return  this.pClaimReferenceNumber; }
			set { this.pClaimReferenceNumber = value; }
		}
		
		/// <summary>
		/// Money, mileage and year members such as this one are carried as text; nothing here
		/// parses them, so their format is whatever the sender supplies.
		/// </summary>
		[DataMember (Name="PRepairEstCost", IsRequired = false, Order=7)]
		public string PRepairEstCost { 
			get { return this.pRepairEstCost; }
			set { this.pRepairEstCost = value; }
		}
		
		[DataMember (Name="PInsuredAmount;", IsRequired=false, Order=8)]
		public string PInsuredAmount { 
			get { return  this.pInsuredAmount; }
			set { this.pInsuredAmount = value; }
		}

		
		[DataMember (Name="PCreatedBy", IsRequired=true, Order=9)]
		public string PCreatedBy { 
			get { return  this.pCreatedBy; }
			set { this.pCreatedBy = value; }
		}

	
		[DataMember (Name="PPolicyNumber", IsRequired=true, Order=10)]
		public string PPolicyNumber { 
			get { return  this.pPolicyNumber; }
			set { this.pPolicyNumber = value; }
		}

		
		/// <summary>
		/// Policy issue and expiry dates are independent; nothing here checks that expiry follows
		/// issue.
		/// </summary>
		[DataMember (Name="PPolicyIssuedDate", IsRequired=false, Order=11)]
		public DateTime PPolicyIssuedDate { 
			get { return  this.pPolicyIssuedDate; }
			set { this.pPolicyIssuedDate = value; }
		}
		
		[DataMember (Name="PPolicyExpiryDate", IsRequired=false, Order=12)]
		public DateTime PPolicyExpiryDate { 
			get { return  this.pPolicyExpiryDate; }
			set { this.pPolicyExpiryDate = value; }
		}
		
		[DataMember (Name="PVIN", IsRequired=true, Order=13)]
		public string PVIN { 
			get { return  this.pVIN; }
			set { this.pVIN = value; }
		}
		
		[DataMember (Name="PRegistration", IsRequired=true, Order=14)]
		public string PRegistration { 
			get { return  this.pRegistration; }
			set { this.pRegistration = value; }
		}
		
		[DataMember (Name="PYearManufacture", IsRequired=false, Order=15)]
		public string PYearManufacture { 
			get { return  this.pYearManufacture; }
			set { this.pYearManufacture = value; }
		}

		
		[DataMember (Name="POdometer", IsRequired=false, Order=16)]
		public string POdometer { 
			get { return  this.pOdometer; }
			set { this.pOdometer = value; }
		}
		
		[DataMember (Name="PInsuredName", IsRequired=false, Order=17)]
		public string PInsuredName { 
			get { return this.pInsuredName; }
			set { this.pInsuredName = value; }
		}
		
		[DataMember (Name="PInsuredSurName", IsRequired=false, Order=18)]
		public string PInsuredSurName { 
			get { return this.pInsuredSurName; }
			set { this.pInsuredSurName = value; }
		}
		
		[DataMember (Name="PContactPhone", IsRequired=false, Order=19)]
		public string PContactPhone { 
			get { return this.pContactPhone; }
			set { this.pContactPhone = value; }
		}
		
		/// <summary>
		/// The only member whose wire name and property drop the P prefix; its backing field is
		/// assignedDate.
		/// </summary>
		[DataMember (Name="AssignedDate", IsRequired=false, Order=20)]
		public DateTime AssignedDate { 
			get { return this.assignedDate; }
			set { this.assignedDate = value; }
		}
		
		/// <summary>
		/// Nested contract serialized as a child element; it stays null when omitted, so readers
		/// must check before reading into it.
		/// </summary>
		[DataMember (Name="PAddresses", IsRequired=false, Order=21)]
		public SoltarexAddresses PAddresses { 
			get { return  this.pAddresses; }
			set { this.pAddresses = value; }
		}
		
		[DataMember (Name="PContrary", IsRequired=false, Order=22)]
		public string PContrary { 
			get { return  this.pContrary; }
			set { this.pContrary = value; }
		}
		
		[DataMember (Name="PBodyShop", IsRequired=false, Order=23)]
		public string PBodyShop { 
			get { return  this.pBodyShop; }
			set { this.pBodyShop = value; }
		}
		
		[DataMember ( Name="PGeneralCondition", IsRequired=false, Order=24)]
		public string PGeneralCondition { 
			get { return  this.pGeneralCondition; }
			set { this.pGeneralCondition = value; }
		}
		
		/// <summary>
		/// The four PAdminData members are free-text slots at consecutive Orders 25 to 28, passed
		/// through unchanged.
		/// </summary>
		[DataMember (Name="PAdminData1", IsRequired=false, Order=25)]
		public string PAdminData1 { 
			get { return  this.pAdminData1; }
			set { this.pAdminData1 = value; }
		}
		
		[DataMember (Name="PAdminData2", IsRequired=false, Order=26)]
		public string PAdminData2 { 
			get { return this.pAdminData2; }
			set { this.pAdminData2 = value; }
		}
		
		[DataMember (Name="PAdminData3", IsRequired=false, Order=27)]
		public string PAdminData3 { 
			get { return  this.pAdminData3; }
			set { this.pAdminData3 = value; }
		}
		
		[DataMember (Name="PAdminData4", IsRequired=false, Order=28)]
		public string PAdminData4 { 
			get { return  this.pAdminData4; }
			set { this.pAdminData4 = value; }
		}

		
		[DataMember (Name="PInspectionDate", IsRequired=false, Order=29)]
        public DateTime PInspectionDate { 
			get { return  this.pInspectionDate; }
			set { this.pInspectionDate = value; }
		}
		
		/// <summary>
		/// Serialized by enum member name, so an incoming value must match a member of
		/// AssessmentTypeEnum to deserialize.
		/// </summary>
		[DataMember (Name="PAssessmentType", IsRequired=false, Order=30)]
		public AssessmentTypeEnum PAssessmentType { 
			get { return  this.pAssessmentType; }
			set { this.pAssessmentType = value; }
		}
		
		[DataMember (Name="PCaseType", IsRequired=false, Order=31)]
		public string PCaseType { 
			get { return  this.pCaseType; }
			set { this.pCaseType = value; }
		}
				
		[DataMember (Name="PAccidentDescription", IsRequired=false, Order=32)]
		public string PAccidentDescription { 
			get { return  this.pAccidentDescription; }
			set { this.pAccidentDescription = value; }
		}
		
		[DataMember (Name="PLocation", IsRequired=false, Order=33)]
		public string PLocation { 
			get { return  this.pLocation; }
			set { this.pLocation = value; }
		}

		
		[DataMember (Name="PReference", IsRequired=false, Order=34)]
		public string PReference { 
			get { return  this.pReference; }
			set { this.pReference = value; }
		}

		
		[DataMember (Name="PAccidentCause", IsRequired=false, Order=35)]
		public string PAccidentCause { 
			get { return  this.pAccidentCause; }
			set { this.pAccidentCause = value; }
		}
		
		[DataMember (Name="PInternalReference", IsRequired=false, Order=36)]
		public string PInternalReference { 
			get { return  this.pInternalReference; }
			set { this.pInternalReference = value; }
		}

		
		[DataMember (Name="PAfterVATdeductible", IsRequired=false, Order=37)]
		public string PAfterVATdeductible { 
			get { return  this.pAfterVATdeductible; }
			set { this.pAfterVATdeductible = value; }
		}

		
		[DataMember (Name="PVehicleAdquisitionValue", IsRequired=false, Order=38)]
		public string  PVehicleAdquisitionValue { 
			get { return  this.pVehicleAdquisitionValue; }
			set { this.pVehicleAdquisitionValue = value; }
		}
		
		[DataMember (Name="PCurrentPurchaseValue", IsRequired=false, Order=39)]
		public string PCurrentPurchaseValue { 
			get { return  this.pCurrentPurchaseValue; }
			set { this.pCurrentPurchaseValue = value; }
		}
		
		/// <summary>
		/// Property name and wire name differ here: code uses SalvageValue while the XML element is
		/// PSalvageValue.
		/// </summary>
		[DataMember (Name="PSalvageValue", IsRequired=false, Order=40)]
		public string SalvageValue { 
			get { return  this.pSalvageValue; }
			set { this.pSalvageValue = value; }
		}
		
		[DataMember (Name="PBrand", IsRequired=false, Order=41)]
		public string PBrand { 
			get { return  this.pBrand; }
			set { this.pBrand = value; }
		}
		
		[DataMember (Name="PCommercialValue", IsRequired=false, Order=42)]
		public string PCommercialValue { 
			get { return  this.pCommercialValue; }
			set { this.pCommercialValue = value; }
		}

		
		[DataMember (Name="PSerialNumber", IsRequired=false, Order=43)]
		public string PSerialNumber { 
			get { return  this.pSerialNumber; }
			set { this.pSerialNumber = value; }
		}

		
		[DataMember (Name="PVehicleEngineNumber", IsRequired=false, Order=44)]
		public string PVehicleEngineNumber { 
			get { return  this.pVehicleEngineNumber; }
			set { this.pVehicleEngineNumber = value; }
		}
		
		[DataMember (Name="PVehiclePolicyYear", IsRequired=false, Order=45)]
		public string PVehiclePolicyYear { 
			get { return  this.pVehiclePolicyYear; }
			set { this.pVehiclePolicyYear = value; }
		}
		
		/// <summary>
		/// Typed as FuelEnum despite the member name; values must come from that enum.
		/// </summary>
		[DataMember (Name="PVehicleEngineType", IsRequired=false, Order=46)]
		public FuelEnum PVehicleEngineType { 
			get { return  this.pVehicleEngineType; }
			set { this.pVehicleEngineType = value; }
		}
		
		[DataMember (Name="PVehicleGearBox", IsRequired=false, Order=47)]
		public VehicleGearBoxEnum PVehicleGearBox { 
			get { return  this.pVehicleGearBox; }
			set { this.pVehicleGearBox = value; }
		}
		
		/// <summary>
		/// The repair timeline dates (assigned, delivery promise, first contact, start, completed)
		/// are stored independently; no ordering between them is enforced.
		/// </summary>
		[DataMember (Name="PRepairAssignedDate", IsRequired=false, Order=48)]
		public DateTime PRepairAssignedDate { 
			get { return  this.pRepairAssignedDate; }
			set { this.pRepairAssignedDate = value; }
		}
		
		[DataMember (Name="PDeliveryPromiseDate", IsRequired=false, Order=49)]
		public DateTime PDeliveryPromiseDate { 
			get { return  this.pDeliveryPromiseDate; }
			set { this.pDeliveryPromiseDate = value; }
		}
		
		[DataMember (Name="PFirstContactDate", IsRequired=false, Order=50)]
		public DateTime PFirstContactDate { 
			get { return  this.pFirstContactDate; }
			set { this.pFirstContactDate = value; }
		}

		/// <summary>
		/// Last element at Order 51; a new member must take a higher Order to leave the existing
		/// sequence untouched.
		/// </summary>
		[DataMember (Name="PModel", IsRequired=false, Order=51)]
		public string PModel { 
			get { return  this.pModel; }
			set { this.pModel = value; }
		}
	}
}
