/*
 * Holds an assessment case with vehicle, owner, policy and valuation data. The constructor
 * registers forty-one typed attributes on the DocumentEntity base, then builds an
 * AoAssessmentIsNull helper over the filled Attributes collection. Each property casts, or
 * converts with as, the value stored under its registered name, so that name must be identical in
 * the getter, the setter, InitialiseAttributes and the nested Attribute constant. Two single
 * links, WFStatus and Company, are exposed as properties through Associated. The many child
 * associations declared with the AoAssessment role, and the AssignedCase role, are declared on the
 * class but have no properties here.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Class that implements the Entity 'AoAssessment'
	/// </summary>
	[PersistenceInfo("OBID", "AOASSU", "AlneTia")]
	[AssociationAttribute("AssignedCase", "AoAssignedUsers", 0, AggregationType.Composition, false)]
	[AssociationAttribute("WFStatus", "WFStatus", 1, AggregationType.Composition, true)]
	[AssociationAttribute("Company", "AeeBusRole", 1, AggregationType.Composition, true)]
	[AssociationAttribute("AoAssessment", "AoCompromise", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoEvents", 1, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseLog", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseAuctionHist", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseImage", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseAuction", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoDemerit", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseHistorical", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseSale", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoTransactions", 1, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseLocation", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseComments", 0, AggregationType.Composition, false)]
	[AssociationAttribute("AoAssessment", "AoCaseAttachment", 0, AggregationType.Composition, false)]
	[Serializable()]
	public class AoAssessment : DocumentEntity
	{
		/// <summary>
		/// Specific Implementation of IsNull Functionality
		/// </summary>
		private AoAssessmentIsNull m_IsNull;

		/// <summary>
		/// Public implementation of IsNull
		/// </summary>
		public AoAssessmentIsNull IsNull
		{
			// Always returns the same helper instance. The field is private and assigned only in
			// the constructor, so it is never null after construction.
			get 
			{
				return m_IsNull;
			}
		}
		/// <summary>
		/// Add the Attributes of the Entity to the Collection
		/// </summary>
		private void InitialiseAttributes() 
		{
			// Attributes are registered in alphabetical order by name, and the constants and
			// properties below follow the same order. Keeping that order makes a missing or
			// misspelt entry easier to spot when one list is changed.
			base.AddAttributeInfo("AccidentCause", 100, typeof(System.String));
			// Assessment_fk is the only Guid attribute. Its getter unboxes to System.Guid, so a
			// null stored value throws instead of giving Guid.Empty.
			base.AddAttributeInfo("Assessment_fk", 0, typeof(System.Guid));
			// The size 8 matches the AssessmentNumber registered on AGTRequest.
			base.AddAttributeInfo("AssessmentNumber", 8, typeof(System.String));
			// AssessmentType, ClaimType and TransmissionType are registered with their enum types.
			// Each getter casts Value straight to that enum, so each throws when nothing is
			// stored.
			base.AddAttributeInfo("AssessmentType", 0, typeof(AssessmentTypeEnum));
			base.AddAttributeInfo("AuthorizationDate", 0, typeof(System.DateTime));
			base.AddAttributeInfo("BodyShopJoinDate", 0, typeof(System.DateTime));
			base.AddAttributeInfo("CalculationDate", 0, typeof(System.DateTime));
			// CalculationTotal and CalculationTotalIVA are separate stored Currency values.
			// Nothing in this class computes one from the other, so a caller changing one must set
			// the other itself.
			base.AddAttributeInfo("CalculationTotal", 0, typeof(Currency));
			base.AddAttributeInfo("CalculationTotalIVA", 0, typeof(Currency));
			base.AddAttributeInfo("ClaimDate", 0, typeof(System.DateTime));
			base.AddAttributeInfo("ClaimType", 0, typeof(AoClaimTypeEnum));
			base.AddAttributeInfo("CreationDate", 0, typeof(System.DateTime));
			// DoorsNumber, ManufactureYear, Odometer and SeatsNumber are Int32 attributes with
			// size 0. No range is checked here, so a setter stores any Int32 it is given,
			// including negatives.
			base.AddAttributeInfo("DoorsNumber", 0, typeof(System.Int32));
			base.AddAttributeInfo("EngineNumber", 35, typeof(System.String));
			base.AddAttributeInfo("InspectionDate", 0, typeof(System.DateTime));
			base.AddAttributeInfo("IsUniqueOwner", 0, typeof(System.Boolean));
			base.AddAttributeInfo("LastUpdatedDate", 0, typeof(System.DateTime));
			// LicenseNumber, Manufacturer, ModelName and MotorType all allow 255, much more than
			// the 21 allowed for Vin or the 35 for EngineNumber.
			base.AddAttributeInfo("LicenseNumber", 255, typeof(System.String));
			base.AddAttributeInfo("Manufacturer", 255, typeof(System.String));
			base.AddAttributeInfo("ManufactureYear", 0, typeof(System.Int32));
			base.AddAttributeInfo("MarketValue", 0, typeof(Currency));
			base.AddAttributeInfo("ModelName", 255, typeof(System.String));
			base.AddAttributeInfo("MotorType", 255, typeof(System.String));
			base.AddAttributeInfo("Odometer", 0, typeof(System.Int32));
			// The three owner phone numbers share size 18. OwnerEmail allows 100, and the owner
			// first and last names allow 45 each.
			base.AddAttributeInfo("OwnerBusPhone", 18, typeof(System.String));
			base.AddAttributeInfo("OwnerCellPhone", 18, typeof(System.String));
			base.AddAttributeInfo("OwnerEmail", 100, typeof(System.String));
			base.AddAttributeInfo("OwnerFirstName", 45, typeof(System.String));
			base.AddAttributeInfo("OwnerHomePhone", 18, typeof(System.String));
			base.AddAttributeInfo("OwnerLastName", 45, typeof(System.String));
			// PolicyNumber, PolicyStatus and PolicyType are all plain strings of size 30. Policy
			// status and type are not enums here, so any text up to that size can be assigned.
			base.AddAttributeInfo("PolicyNumber", 30, typeof(System.String));
			base.AddAttributeInfo("PolicyStatus", 30, typeof(System.String));
			base.AddAttributeInfo("PolicyType", 30, typeof(System.String));
			base.AddAttributeInfo("SeatsNumber", 0, typeof(System.Int32));
			base.AddAttributeInfo("TransmissionType", 0, typeof(VehicleGearBoxEnum));
			base.AddAttributeInfo("ValuationNumber", 50, typeof(System.String));
			// ValueRemains and MarketValue are independent Currency attributes. No relation
			// between them, or with CalculationTotal, is enforced or computed in this class.
			base.AddAttributeInfo("ValueRemains", 0, typeof(Currency));
			base.AddAttributeInfo("VehicleColor", 20, typeof(System.String));
			base.AddAttributeInfo("VehicleType", 100, typeof(System.String));
			base.AddAttributeInfo("VehicleVersion", 100, typeof(System.String));
			// Vin is the last registration, and its size is 21.
			base.AddAttributeInfo("Vin", 21, typeof(System.String));
		}
		/// <summary>
		/// Class constructor
		/// </summary>
		public AoAssessment() 
		{
			// InitialiseAttributes must run first so the helper is built over all forty-one
			// entries.
			InitialiseAttributes();
			m_IsNull = new AoAssessmentIsNull(Attributes);
		}
		/// <summary>
		/// Attribute class that implements all the attribute name constants
		/// </summary>
		public static class Attribute
		{
			#region Attribute constants
			/// <summary>
			/// Constant AoAssessment.AccidentCause
			/// </summary>
			public const string AccidentCause = "AccidentCause";
			/// <summary>
			/// Constant AoAssessment.Assessment_fk
			/// </summary>
			public const string Assessment_fk = "Assessment_fk";
			/// <summary>
			/// Constant AoAssessment.AssessmentNumber
			/// </summary>
			public const string AssessmentNumber = "AssessmentNumber";
			/// <summary>
			/// Constant AoAssessment.AssessmentType
			/// </summary>
			public const string AssessmentType = "AssessmentType";
			/// <summary>
			/// Constant AoAssessment.AuthorizationDate
			/// </summary>
			public const string AuthorizationDate = "AuthorizationDate";
			/// <summary>
			/// Constant AoAssessment.BodyShopJoinDate
			/// </summary>
			public const string BodyShopJoinDate = "BodyShopJoinDate";
			/// <summary>
			/// Constant AoAssessment.CalculationDate
			/// </summary>
			public const string CalculationDate = "CalculationDate";
			/// <summary>
			/// Constant AoAssessment.CalculationTotal
			/// </summary>
			public const string CalculationTotal = "CalculationTotal";
			/// <summary>
			/// Constant AoAssessment.CalculationTotalIVA
			/// </summary>
			public const string CalculationTotalIVA = "CalculationTotalIVA";
			/// <summary>
			/// Constant AoAssessment.ClaimDate
			/// </summary>
			public const string ClaimDate = "ClaimDate";
			/// <summary>
			/// Constant AoAssessment.ClaimType
			/// </summary>
			public const string ClaimType = "ClaimType";
			/// <summary>
			/// Constant AoAssessment.CreationDate
			/// </summary>
			public const string CreationDate = "CreationDate";
			/// <summary>
			/// Constant AoAssessment.DoorsNumber
			/// </summary>
			public const string DoorsNumber = "DoorsNumber";
			/// <summary>
			/// Constant AoAssessment.EngineNumber
			/// </summary>
			public const string EngineNumber = "EngineNumber";
			/// <summary>
			/// Constant AoAssessment.InspectionDate
			/// </summary>
			public const string InspectionDate = "InspectionDate";
			/// <summary>
			/// Constant AoAssessment.IsUniqueOwner
			/// </summary>
			public const string IsUniqueOwner = "IsUniqueOwner";
			/// <summary>
			/// Constant AoAssessment.LastUpdatedDate
			/// </summary>
			public const string LastUpdatedDate = "LastUpdatedDate";
			/// <summary>
			/// Constant AoAssessment.LicenseNumber
			/// </summary>
			public const string LicenseNumber = "LicenseNumber";
			/// <summary>
			/// Constant AoAssessment.Manufacturer
			/// </summary>
			public const string Manufacturer = "Manufacturer";
			/// <summary>
			/// Constant AoAssessment.ManufactureYear
			/// </summary>
			public const string ManufactureYear = "ManufactureYear";
			/// <summary>
			/// Constant AoAssessment.MarketValue
			/// </summary>
			public const string MarketValue = "MarketValue";
			/// <summary>
			/// Constant AoAssessment.ModelName
			/// </summary>
			public const string ModelName = "ModelName";
			/// <summary>
			/// Constant AoAssessment.MotorType
			/// </summary>
			public const string MotorType = "MotorType";
			/// <summary>
			/// Constant AoAssessment.Odometer
			/// </summary>
			public const string Odometer = "Odometer";
			/// <summary>
			/// Constant AoAssessment.OwnerBusPhone
			/// </summary>
			public const string OwnerBusPhone = "OwnerBusPhone";
			/// <summary>
			/// Constant AoAssessment.OwnerCellPhone
			/// </summary>
			public const string OwnerCellPhone = "OwnerCellPhone";
			/// <summary>
			/// Constant AoAssessment.OwnerEmail
			/// </summary>
			public const string OwnerEmail = "OwnerEmail";
			/// <summary>
			/// Constant AoAssessment.OwnerFirstName
			/// </summary>
			public const string OwnerFirstName = "OwnerFirstName";
			/// <summary>
			/// Constant AoAssessment.OwnerHomePhone
			/// </summary>
			public const string OwnerHomePhone = "OwnerHomePhone";
			/// <summary>
			/// Constant AoAssessment.OwnerLastName
			/// </summary>
			public const string OwnerLastName = "OwnerLastName";
			/// <summary>
			/// Constant AoAssessment.PolicyNumber
			/// </summary>
			public const string PolicyNumber = "PolicyNumber";
			/// <summary>
			/// Constant AoAssessment.PolicyStatus
			/// </summary>
			public const string PolicyStatus = "PolicyStatus";
			/// <summary>
			/// Constant AoAssessment.PolicyType
			/// </summary>
			public const string PolicyType = "PolicyType";
			/// <summary>
			/// Constant AoAssessment.SeatsNumber
			/// </summary>
			public const string SeatsNumber = "SeatsNumber";
			/// <summary>
			/// Constant AoAssessment.TransmissionType
			/// </summary>
			public const string TransmissionType = "TransmissionType";
			/// <summary>
			/// Constant AoAssessment.ValuationNumber
			/// </summary>
			public const string ValuationNumber = "ValuationNumber";
			/// <summary>
			/// Constant AoAssessment.ValueRemains
			/// </summary>
			public const string ValueRemains = "ValueRemains";
			/// <summary>
			/// Constant AoAssessment.VehicleColor
			/// </summary>
			public const string VehicleColor = "VehicleColor";
			/// <summary>
			/// Constant AoAssessment.VehicleType
			/// </summary>
			public const string VehicleType = "VehicleType";
			/// <summary>
			/// Constant AoAssessment.VehicleVersion
			/// </summary>
			public const string VehicleVersion = "VehicleVersion";
			/// <summary>
			/// Constant AoAssessment.Vin
			/// </summary>
			public const string Vin = "Vin";
			#endregion
		}
		/// <summary>
		/// Attribute 'AccidentCause' of the Entity 'AoAssessment'
		/// </summary>
		public string AccidentCause 
		{
			get 
			{
				// AccidentCause, like every string property here, uses as, so an unset value reads
				// as null.
				return Attributes["AccidentCause"].Value as string;
			}
			set 
			{
				Attributes["AccidentCause"].Value = value;
			}
		}
		/// <summary>
		/// Attribute 'Assessment_fk' of the Entity 'AoAssessment'
		/// </summary>
		public System.Guid Assessment_fk 
		{
			get 
			{
				// Unboxing requires the exact stored type. A Guid held as its string form in Value
				// would throw InvalidCastException here.
				return (System.Guid)Attributes["Assessment_fk"].Value;
			}
			set 
			{
				Attributes["Assessment_fk"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'AssessmentNumber' of the Entity 'AoAssessment'
		/// </summary>
		public string AssessmentNumber 
		{
			get 
			{
				return Attributes["AssessmentNumber"].Value as string;
			}
			set 
			{
				Attributes["AssessmentNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'AssessmentType' of the Entity 'AoAssessment'
		/// </summary>
		public AssessmentTypeEnum AssessmentType 
		{
			get 
			{
				// The cast to AssessmentTypeEnum throws NullReferenceException when no value has
				// been stored.
				return (AssessmentTypeEnum)Attributes["AssessmentType"].Value;
			}
			set 
			{
				Attributes["AssessmentType"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'AuthorizationDate' of the Entity 'AoAssessment'
		/// </summary>
		public System.DateTime AuthorizationDate 
		{
			get 
			{
				// This class has seven DateTime attributes: the authorization, body-shop join,
				// calculation, claim, creation, inspection and last-updated dates. Each unboxes
				// Value, so each getter throws for a case where that date was never set.
				return (System.DateTime)Attributes["AuthorizationDate"].Value;
			}
			set 
			{
				Attributes["AuthorizationDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'BodyShopJoinDate' of the Entity 'AoAssessment'
		/// </summary>
		public System.DateTime BodyShopJoinDate 
		{
			get 
			{
				return (System.DateTime)Attributes["BodyShopJoinDate"].Value;
			}
			set 
			{
				Attributes["BodyShopJoinDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'CalculationDate' of the Entity 'AoAssessment'
		/// </summary>
		public System.DateTime CalculationDate 
		{
			get 
			{
				return (System.DateTime)Attributes["CalculationDate"].Value;
			}
			set 
			{
				Attributes["CalculationDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'CalculationTotal' of the Entity 'AoAssessment'
		/// </summary>
		public Currency CalculationTotal 
		{
			get 
			{
				// The cast to Currency throws InvalidCastException if Value holds any other type.
				return (Currency)Attributes["CalculationTotal"].Value;
			}
			set 
			{
				Attributes["CalculationTotal"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'CalculationTotalIVA' of the Entity 'AoAssessment'
		/// </summary>
		public Currency CalculationTotalIVA 
		{
			get 
			{
				return (Currency)Attributes["CalculationTotalIVA"].Value;
			}
			set 
			{
				Attributes["CalculationTotalIVA"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ClaimDate' of the Entity 'AoAssessment'
		/// </summary>
		public System.DateTime ClaimDate 
		{
			get 
			{
				return (System.DateTime)Attributes["ClaimDate"].Value;
			}
			set 
			{
				Attributes["ClaimDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ClaimType' of the Entity 'AoAssessment'
		/// </summary>
		public AoClaimTypeEnum ClaimType 
		{
			get 
			{
				return (AoClaimTypeEnum)Attributes["ClaimType"].Value;
			}
			set 
			{
				Attributes["ClaimType"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'CreationDate' of the Entity 'AoAssessment'
		/// </summary>
		public System.DateTime CreationDate 
		{
			get 
			{
				// CreationDate and LastUpdatedDate are ordinary settable attributes. Nothing in
				// this class stamps them, so they hold whatever a caller last assigned.
				return (System.DateTime)Attributes["CreationDate"].Value;
			}
			set 
			{
				Attributes["CreationDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'DoorsNumber' of the Entity 'AoAssessment'
		/// </summary>
		public int DoorsNumber 
		{
			get 
			{
				// Unboxing needs an exact Int32. For example, a boxed long 4L stored in Value
				// would make this cast throw InvalidCastException, even though 4 fits in an int.
				return (System.Int32)Attributes["DoorsNumber"].Value;
			}
			set 
			{
				Attributes["DoorsNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'EngineNumber' of the Entity 'AoAssessment'
		/// </summary>
		public string EngineNumber 
		{
			get 
			{
				return Attributes["EngineNumber"].Value as string;
			}
			set 
			{
				Attributes["EngineNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'InspectionDate' of the Entity 'AoAssessment'
		/// </summary>
		public System.DateTime InspectionDate 
		{
			get 
			{
				return (System.DateTime)Attributes["InspectionDate"].Value;
			}
			set 
			{
				Attributes["InspectionDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'IsUniqueOwner' of the Entity 'AoAssessment'
		/// </summary>
		public bool IsUniqueOwner 
		{
			get 
			{
				// IsUniqueOwner unboxes to Boolean, so an unset value throws rather than reading
				// as false.
				return (System.Boolean)Attributes["IsUniqueOwner"].Value;
			}
			set 
			{
				Attributes["IsUniqueOwner"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'LastUpdatedDate' of the Entity 'AoAssessment'
		/// </summary>
		public System.DateTime LastUpdatedDate 
		{
			get 
			{
				return (System.DateTime)Attributes["LastUpdatedDate"].Value;
			}
			set 
			{
				Attributes["LastUpdatedDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'LicenseNumber' of the Entity 'AoAssessment'
		/// </summary>
		public string LicenseNumber 
		{
			get 
			{
				return Attributes["LicenseNumber"].Value as string;
			}
			set 
			{
				Attributes["LicenseNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'Manufacturer' of the Entity 'AoAssessment'
		/// </summary>
		public string Manufacturer 
		{
			get 
			{
				return Attributes["Manufacturer"].Value as string;
			}
			set 
			{
				Attributes["Manufacturer"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ManufactureYear' of the Entity 'AoAssessment'
		/// </summary>
		public int ManufactureYear 
		{
			get 
			{
				// ManufactureYear is stored as given. Values such as 0 or 3000 pass the setter
				// unchanged, because no check appears here.
				return (System.Int32)Attributes["ManufactureYear"].Value;
			}
			set 
			{
				Attributes["ManufactureYear"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'MarketValue' of the Entity 'AoAssessment'
		/// </summary>
		public Currency MarketValue 
		{
			get 
			{
				return (Currency)Attributes["MarketValue"].Value;
			}
			set 
			{
				Attributes["MarketValue"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ModelName' of the Entity 'AoAssessment'
		/// </summary>
		public string ModelName 
		{
			get 
			{
				return Attributes["ModelName"].Value as string;
			}
			set 
			{
				Attributes["ModelName"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'MotorType' of the Entity 'AoAssessment'
		/// </summary>
		public string MotorType 
		{
			get 
			{
				return Attributes["MotorType"].Value as string;
			}
			set 
			{
				Attributes["MotorType"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'Odometer' of the Entity 'AoAssessment'
		/// </summary>
		public int Odometer 
		{
			get 
			{
				// Odometer is an Int32, so readings above 2147483647 cannot be represented. The
				// setter stores any int, including negative ones.
				return (System.Int32)Attributes["Odometer"].Value;
			}
			set 
			{
				Attributes["Odometer"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'OwnerBusPhone' of the Entity 'AoAssessment'
		/// </summary>
		public string OwnerBusPhone 
		{
			get 
			{
				return Attributes["OwnerBusPhone"].Value as string;
			}
			set 
			{
				Attributes["OwnerBusPhone"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'OwnerCellPhone' of the Entity 'AoAssessment'
		/// </summary>
		public string OwnerCellPhone 
		{
			get 
			{
				return Attributes["OwnerCellPhone"].Value as string;
			}
			set 
			{
				Attributes["OwnerCellPhone"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'OwnerEmail' of the Entity 'AoAssessment'
		/// </summary>
		public string OwnerEmail 
		{
			get 
			{
				// The setter stores the email text without any format check; only the registered
				// size of 100 is attached to it.
				return Attributes["OwnerEmail"].Value as string;
			}
			set 
			{
				Attributes["OwnerEmail"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'OwnerFirstName' of the Entity 'AoAssessment'
		/// </summary>
		public string OwnerFirstName 
		{
			get 
			{
				return Attributes["OwnerFirstName"].Value as string;
			}
			set 
			{
				Attributes["OwnerFirstName"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'OwnerHomePhone' of the Entity 'AoAssessment'
		/// </summary>
		public string OwnerHomePhone 
		{
			get 
			{
				return Attributes["OwnerHomePhone"].Value as string;
			}
			set 
			{
				Attributes["OwnerHomePhone"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'OwnerLastName' of the Entity 'AoAssessment'
		/// </summary>
		public string OwnerLastName 
		{
			get 
			{
				return Attributes["OwnerLastName"].Value as string;
			}
			set 
			{
				Attributes["OwnerLastName"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'PolicyNumber' of the Entity 'AoAssessment'
		/// </summary>
		public string PolicyNumber 
		{
			get 
			{
				return Attributes["PolicyNumber"].Value as string;
			}
			set 
			{
				Attributes["PolicyNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'PolicyStatus' of the Entity 'AoAssessment'
		/// </summary>
		public string PolicyStatus 
		{
			get 
			{
				return Attributes["PolicyStatus"].Value as string;
			}
			set 
			{
				Attributes["PolicyStatus"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'PolicyType' of the Entity 'AoAssessment'
		/// </summary>
		public string PolicyType 
		{
			get 
			{
				return Attributes["PolicyType"].Value as string;
			}
			set 
			{
				Attributes["PolicyType"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'SeatsNumber' of the Entity 'AoAssessment'
		/// </summary>
		public int SeatsNumber 
		{
			get 
			{
				return (System.Int32)Attributes["SeatsNumber"].Value;
			}
			set 
			{
				Attributes["SeatsNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'TransmissionType' of the Entity 'AoAssessment'
		/// </summary>
		public VehicleGearBoxEnum TransmissionType 
		{
			get 
			{
				// The property is named TransmissionType but returns VehicleGearBoxEnum. The cast
				// throws if nothing is stored or if Value holds a different type.
				return (VehicleGearBoxEnum)Attributes["TransmissionType"].Value;
			}
			set 
			{
				Attributes["TransmissionType"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ValuationNumber' of the Entity 'AoAssessment'
		/// </summary>
		public string ValuationNumber 
		{
			get 
			{
				return Attributes["ValuationNumber"].Value as string;
			}
			set 
			{
				Attributes["ValuationNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'ValueRemains' of the Entity 'AoAssessment'
		/// </summary>
		public Currency ValueRemains 
		{
			get 
			{
				// ValueRemains is read the same way as MarketValue: a direct Currency cast that
				// fails on a wrongly typed value.
				return (Currency)Attributes["ValueRemains"].Value;
			}
			set 
			{
				Attributes["ValueRemains"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'VehicleColor' of the Entity 'AoAssessment'
		/// </summary>
		public string VehicleColor 
		{
			get 
			{
				return Attributes["VehicleColor"].Value as string;
			}
			set 
			{
				Attributes["VehicleColor"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'VehicleType' of the Entity 'AoAssessment'
		/// </summary>
		public string VehicleType 
		{
			get 
			{
				return Attributes["VehicleType"].Value as string;
			}
			set 
			{
				Attributes["VehicleType"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'VehicleVersion' of the Entity 'AoAssessment'
		/// </summary>
		public string VehicleVersion 
		{
			get 
			{
				return Attributes["VehicleVersion"].Value as string;
			}
			set 
			{
				Attributes["VehicleVersion"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'Vin' of the Entity 'AoAssessment'
		/// </summary>
		public string Vin 
		{
			get 
			{
				// The Vin getter returns null when unset. The 21 size registered above is the only
				// limit attached to it in this class.
				return Attributes["Vin"].Value as string;
			}
			set 
			{
				Attributes["Vin"].Value = value;
			}
		}

		/// <summary>
		/// Association class that implements all the association name constants
		/// </summary>
		public static class Association
		{
			#region Association constants
			/// <summary>
			/// Constant AoAssessment.WFStatus
			/// </summary>
			public const string WFStatus = "WFStatus";
			/// <summary>
			/// Constant AoAssessment.Company
			/// </summary>
			public const string Company = "Company";
			#endregion
		}
		/// <summary>
		/// Get/set for association 'WFStatus' of the Entity 'AoAssessment'
		/// </summary>
		public WFStatus WFStatus 
		{
			get 
			{
				// Reads the single WFStatus link through AsObject. A missing link returns null
				// through the reference cast, while a linked object of another type throws
				// InvalidCastException.
				return (WFStatus)Associated["WFStatus"].AsObject;
			}
			set 
			{
				// The setter writes through the list view and Replace, under the same "WFStatus"
				// key that the getter reads.
				Associated["WFStatus"].AsList.Replace(value);
			}
		}
		/// <summary>
		/// Get/set for association 'Company' of the Entity 'AoAssessment'
		/// </summary>
		public AeeBusRole Company 
		{
			get 
			{
				// The key is the role name "Company", not the AeeBusRole type name, because the
				// class-level AssociationAttribute declares this link under that role.
				return (AeeBusRole)Associated["Company"].AsObject;
			}
			set 
			{
				// Replace is called on the "Company" list. The key must stay in step with both the
				// getter and the AssociationAttribute role.
				Associated["Company"].AsList.Replace(value);
			}
		}
	}
}
