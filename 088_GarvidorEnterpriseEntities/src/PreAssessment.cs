/*
 * Defines a persistable record entity whose values live in a name-keyed attribute collection
 * inherited from DocumentEntity rather than in fields. The constructor first registers each
 * attribute with its key, a number and a CLR type, then builds an IsNull companion over the same
 * collection. Each typed property then reads or writes one entry by its string key, so the
 * registration, the accessor and the nested Attribute constant must all spell a key identically.
 * The one typed association, WorkProvider, goes through the inherited Associated collection, and
 * the class attributes also declare associations involving PreContactDetails and
 * PreAssessmentFields that have no typed property here.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	///   <para>
	/// Predata Assessment - Note this is an non assessed but described pre-assement. 
	/// Values fom his structure will be used to perform the following
	/// Enterprise assessment
	/// Access Indemnity Assessment
	/// Letter to confirm Repair
	/// Total Loss
	/// </para>
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","PASMNT","DSL_NET")]
	[AssociationAttribute("PreAssessment","PreContactDetails",0,AggregationType.Composition,false)]
	[AssociationAttribute("WorkProvider","WorkProvider",1,AggregationType.Composition,true)]
	[AssociationAttribute("PreAssessment","PreAssessmentFields",0,AggregationType.Composition,false)]
	public class PreAssessment : DocumentEntity 
	{
		/// <summary>
		/// Null-state companion built once in the constructor from this entity's Attributes
		/// collection and assigned nowhere else, so IsNull returns the same instance for the life
		/// of the object.
		/// </summary>
		PreAssessmentIsNull m_IsNull;
		public PreAssessmentIsNull IsNull
		{
			get{return m_IsNull;}
		}

		/// <summary>
		/// Registers each attribute this entity carries, one AddAttributeInfo call per key, each
		/// with a number and the CLR type its accessor expects. The accessors below cast to exactly
		/// these types, so changing a type here without changing the matching property makes its
		/// getter throw InvalidCastException once a value of the new type is stored. Every
		/// non-string entry passes 0 except pVehiclePolicyYear, which passes 4; every string entry
		/// passes a positive number, and no accessor in this class checks a value against these
		/// numbers.
		/// </summary>
		void InitialiseAttributes()
		{
			AddAttributeInfo("AssignedDate",0,typeof(System.DateTime));
			AddAttributeInfo("CodeReference1",100,typeof(string));
			AddAttributeInfo("CodeReference2",100,typeof(string));
			AddAttributeInfo("PAccidentCause",500,typeof(string));
			AddAttributeInfo("PAccidentDescription",500,typeof(string));
			AddAttributeInfo("PAdminData1",100,typeof(string));
			AddAttributeInfo("PAdminData2",100,typeof(string));
			AddAttributeInfo("PAdminData3",100,typeof(string));
			AddAttributeInfo("PAdminData4",100,typeof(string));
			AddAttributeInfo("PAfterVATdeductible",0,typeof(System.Int32));
			AddAttributeInfo("PAssessmentNumber",8,typeof(string));
			// Registered with the enum type itself, so the PAssessmentType getter unboxes to
			// AssessmentTypeEnum; PVehicleEngineType and PVehicleGearBox follow the same pattern,
			// as does PContactType in PreContactDetails.
			AddAttributeInfo("PAssessmentType",0,typeof(AssessmentTypeEnum));
			AddAttributeInfo("PBodyShop",100,typeof(string));
			AddAttributeInfo("PBrand",70,typeof(string));
			AddAttributeInfo("PCaseType",50,typeof(string));
			AddAttributeInfo("PClaimReferenceNumber",50,typeof(string));
			// Every Currency-typed entry here is read back with a direct cast to Currency, so its
			// slot must hold a Currency value, not a decimal or a double.
			AddAttributeInfo("PCommercialValue",0,typeof(Currency));
			AddAttributeInfo("PContactPhone",18,typeof(string));
			AddAttributeInfo("PContrary",100,typeof(string));
			AddAttributeInfo("PCreatedBy",100,typeof(string));
			AddAttributeInfo("PCreationDate",0,typeof(System.DateTime));
			AddAttributeInfo("PCurrentPurchaseValue",0,typeof(Currency));
			AddAttributeInfo("PDateOfIncident",0,typeof(System.DateTime));
			// Registered as Double while the other amount-like entries around it use Currency; the
			// getter unboxes to double, so a boxed Int32 or decimal in this slot would throw
			// InvalidCastException.
			AddAttributeInfo("PDeducInPcnt",0,typeof(System.Double));
			AddAttributeInfo("PDeducMinAmount",0,typeof(Currency));
			AddAttributeInfo("PDeliveryPromiseDate",0,typeof(System.DateTime));
			AddAttributeInfo("PFirstContactDate",0,typeof(System.DateTime));
			AddAttributeInfo("PGeneralCondition",50,typeof(string));
			AddAttributeInfo("PInspectionDate",0,typeof(System.DateTime));
			AddAttributeInfo("PInsuredAmount",0,typeof(Currency));
			AddAttributeInfo("PInsuredName",45,typeof(string));
			AddAttributeInfo("PInsuredSurname",45,typeof(string));
			AddAttributeInfo("PInternalReference",75,typeof(string));
			AddAttributeInfo("PLocation",50,typeof(string));
			AddAttributeInfo("PModel",50,typeof(string));
			AddAttributeInfo("POdometer",0,typeof(System.Int32));
			AddAttributeInfo("PPolicyExpiryDate",0,typeof(System.DateTime));
			AddAttributeInfo("PPolicyIssuedDate",0,typeof(System.DateTime));
			AddAttributeInfo("PPolicyNumber",30,typeof(string));
			AddAttributeInfo("PReference",35,typeof(string));
			AddAttributeInfo("PRegistration",21,typeof(string));
			AddAttributeInfo("PRepairAssignedDate",0,typeof(System.DateTime));
			AddAttributeInfo("PRepairCompletedDate",0,typeof(System.DateTime));
			AddAttributeInfo("PRepairEstCost",0,typeof(Currency));
			AddAttributeInfo("PRepairStartDate",0,typeof(System.DateTime));
			AddAttributeInfo("PSalvageValue",0,typeof(Currency));
			AddAttributeInfo("PSerialNumber",21,typeof(string));
			AddAttributeInfo("PVehicleAdquisitionValue",0,typeof(Currency));
			AddAttributeInfo("PVehicleEngineNumber",35,typeof(string));
			AddAttributeInfo("PVehicleEngineType",0,typeof(FuelEnum));
			AddAttributeInfo("PVehicleGearBox",0,typeof(VehicleGearBoxEnum));
			// The only key starting with a lower-case p and the only non-string entry passing a
			// non-zero number (4); the property and the Attribute constant repeat this exact
			// spelling, so any lookup by name must match it.
			AddAttributeInfo("pVehiclePolicyYear",4,typeof(System.Int32));
			AddAttributeInfo("PVIN",21,typeof(string));
			AddAttributeInfo("PWAN",20,typeof(string));
			AddAttributeInfo("PYearManufacture",0,typeof(System.Int32));
		}

		/// <summary>
		/// Registration runs first so that the IsNull companion is handed the Attributes collection
		/// with all keys already in it; every property below indexes that same collection.
		/// </summary>
		public PreAssessment()
		{
			InitialiseAttributes();

			m_IsNull=new PreAssessmentIsNull(Attributes);
		}

		/// <summary>
		/// Value-type accessors like this one unbox the stored object with a direct cast: a slot
		/// holding null throws NullReferenceException and a slot holding another boxed type throws
		/// InvalidCastException.
		/// </summary>
		public System.DateTime AssignedDate
		{
			get{return (System.DateTime)Attributes["AssignedDate"].Value;}
			set{Attributes["AssignedDate"].Value = value;}
		}

		/// <summary>
		/// String accessors read with 'as string', so they return null both for an empty slot and
		/// for a slot holding a non-string, and throw on neither; the setter passes the reference,
		/// null included, to the slot's Value unchanged.
		/// </summary>
		public string CodeReference1
		{
			get{return Attributes["CodeReference1"].Value as string;}
			set{Attributes["CodeReference1"].Value=value;}
		}

		public string CodeReference2
		{
			get{return Attributes["CodeReference2"].Value as string;}
			set{Attributes["CodeReference2"].Value=value;}
		}

		public string PAccidentCause
		{
			get{return Attributes["PAccidentCause"].Value as string;}
			set{Attributes["PAccidentCause"].Value=value;}
		}

		public string PAccidentDescription
		{
			get{return Attributes["PAccidentDescription"].Value as string;}
			set{Attributes["PAccidentDescription"].Value=value;}
		}

		public string PAdminData1
		{
			get{return Attributes["PAdminData1"].Value as string;}
			set{Attributes["PAdminData1"].Value=value;}
		}

		public string PAdminData2
		{
			get{return Attributes["PAdminData2"].Value as string;}
			set{Attributes["PAdminData2"].Value=value;}
		}

		public string PAdminData3
		{
			get{return Attributes["PAdminData3"].Value as string;}
			set{Attributes["PAdminData3"].Value=value;}
		}

		public string PAdminData4
		{
			get{return Attributes["PAdminData4"].Value as string;}
			set{Attributes["PAdminData4"].Value=value;}
		}

		/// <summary>
		/// Typed Int32, so only whole numbers fit: assigning 12.5 needs an explicit conversion, and
		/// (int)12.5 stores 12, which the getter unboxes back as 12.
		/// </summary>
		public System.Int32 PAfterVATdeductible
		{
			get{return (System.Int32)Attributes["PAfterVATdeductible"].Value;}
			set{Attributes["PAfterVATdeductible"].Value = value;}
		}

		public string PAssessmentNumber
		{
			get{return Attributes["PAssessmentNumber"].Value as string;}
			set{Attributes["PAssessmentNumber"].Value=value;}
		}

		/// <summary>
		/// The getter unboxes to AssessmentTypeEnum, which the runtime also allows when the slot
		/// holds a boxed value of the enum's underlying integral type; any other boxed type throws
		/// InvalidCastException.
		/// </summary>
		public AssessmentTypeEnum PAssessmentType
		{
			get{return (AssessmentTypeEnum)Attributes["PAssessmentType"].Value;}
			set{Attributes["PAssessmentType"].Value = value;}
		}

		public string PBodyShop
		{
			get{return Attributes["PBodyShop"].Value as string;}
			set{Attributes["PBodyShop"].Value=value;}
		}

		public string PBrand
		{
			get{return Attributes["PBrand"].Value as string;}
			set{Attributes["PBrand"].Value=value;}
		}

		public string PCaseType
		{
			get{return Attributes["PCaseType"].Value as string;}
			set{Attributes["PCaseType"].Value=value;}
		}

		public string PClaimReferenceNumber
		{
			get{return Attributes["PClaimReferenceNumber"].Value as string;}
			set{Attributes["PClaimReferenceNumber"].Value=value;}
		}

		/// <summary>
		/// Reads with a direct cast to Currency rather than 'as', so unlike the string properties a
		/// wrongly typed slot throws instead of yielding null.
		/// </summary>
		public Currency PCommercialValue
		{
			get{return (Currency)Attributes["PCommercialValue"].Value;}
			set{Attributes["PCommercialValue"].Value = value;}
		}

		public string PContactPhone
		{
			get{return Attributes["PContactPhone"].Value as string;}
			set{Attributes["PContactPhone"].Value=value;}
		}

		public string PContrary
		{
			get{return Attributes["PContrary"].Value as string;}
			set{Attributes["PContrary"].Value=value;}
		}

		public string PCreatedBy
		{
			get{return Attributes["PCreatedBy"].Value as string;}
			set{Attributes["PCreatedBy"].Value=value;}
		}

		public System.DateTime PCreationDate
		{
			get{return (System.DateTime)Attributes["PCreationDate"].Value;}
			set{Attributes["PCreationDate"].Value = value;}
		}

		public Currency PCurrentPurchaseValue
		{
			get{return (Currency)Attributes["PCurrentPurchaseValue"].Value;}
			set{Attributes["PCurrentPurchaseValue"].Value = value;}
		}

		public System.DateTime PDateOfIncident
		{
			get{return (System.DateTime)Attributes["PDateOfIncident"].Value;}
			set{Attributes["PDateOfIncident"].Value = value;}
		}

		public System.Double PDeducInPcnt
		{
			get{return (System.Double)Attributes["PDeducInPcnt"].Value;}
			set{Attributes["PDeducInPcnt"].Value = value;}
		}

		public Currency PDeducMinAmount
		{
			get{return (Currency)Attributes["PDeducMinAmount"].Value;}
			set{Attributes["PDeducMinAmount"].Value = value;}
		}

		public System.DateTime PDeliveryPromiseDate
		{
			get{return (System.DateTime)Attributes["PDeliveryPromiseDate"].Value;}
			set{Attributes["PDeliveryPromiseDate"].Value = value;}
		}

		public System.DateTime PFirstContactDate
		{
			get{return (System.DateTime)Attributes["PFirstContactDate"].Value;}
			set{Attributes["PFirstContactDate"].Value = value;}
		}

		public string PGeneralCondition
		{
			get{return Attributes["PGeneralCondition"].Value as string;}
			set{Attributes["PGeneralCondition"].Value=value;}
		}

		public System.DateTime PInspectionDate
		{
			get{return (System.DateTime)Attributes["PInspectionDate"].Value;}
			set{Attributes["PInspectionDate"].Value = value;}
		}

		public Currency PInsuredAmount
		{
			get{return (Currency)Attributes["PInsuredAmount"].Value;}
			set{Attributes["PInsuredAmount"].Value = value;}
		}

		public string PInsuredName
		{
			get{return Attributes["PInsuredName"].Value as string;}
			set{Attributes["PInsuredName"].Value=value;}
		}

		public string PInsuredSurname
		{
			get{return Attributes["PInsuredSurname"].Value as string;}
			set{Attributes["PInsuredSurname"].Value=value;}
		}

		public string PInternalReference
		{
			get{return Attributes["PInternalReference"].Value as string;}
			set{Attributes["PInternalReference"].Value=value;}
		}

		public string PLocation
		{
			get{return Attributes["PLocation"].Value as string;}
			set{Attributes["PLocation"].Value=value;}
		}

		public string PModel
		{
			get{return Attributes["PModel"].Value as string;}
			set{Attributes["PModel"].Value=value;}
		}

		public System.Int32 POdometer
		{
			get{return (System.Int32)Attributes["POdometer"].Value;}
			set{Attributes["POdometer"].Value = value;}
		}

		public System.DateTime PPolicyExpiryDate
		{
			get{return (System.DateTime)Attributes["PPolicyExpiryDate"].Value;}
			set{Attributes["PPolicyExpiryDate"].Value = value;}
		}

		public System.DateTime PPolicyIssuedDate
		{
			get{return (System.DateTime)Attributes["PPolicyIssuedDate"].Value;}
			set{Attributes["PPolicyIssuedDate"].Value = value;}
		}

		public string PPolicyNumber
		{
			get{return Attributes["PPolicyNumber"].Value as string;}
			set{Attributes["PPolicyNumber"].Value=value;}
		}

		public string PReference
		{
			get{return Attributes["PReference"].Value as string;}
			set{Attributes["PReference"].Value=value;}
		}

		public string PRegistration
		{
			get{return Attributes["PRegistration"].Value as string;}
			set{Attributes["PRegistration"].Value=value;}
		}

		public System.DateTime PRepairAssignedDate
		{
			get{return (System.DateTime)Attributes["PRepairAssignedDate"].Value;}
			set{Attributes["PRepairAssignedDate"].Value = value;}
		}

		public System.DateTime PRepairCompletedDate
		{
			get{return (System.DateTime)Attributes["PRepairCompletedDate"].Value;}
			set{Attributes["PRepairCompletedDate"].Value = value;}
		}

		public Currency PRepairEstCost
		{
			get{return (Currency)Attributes["PRepairEstCost"].Value;}
			set{Attributes["PRepairEstCost"].Value = value;}
		}

		public System.DateTime PRepairStartDate
		{
			get{return (System.DateTime)Attributes["PRepairStartDate"].Value;}
			set{Attributes["PRepairStartDate"].Value = value;}
		}

		public Currency PSalvageValue
		{
			get{return (Currency)Attributes["PSalvageValue"].Value;}
			set{Attributes["PSalvageValue"].Value = value;}
		}

		public string PSerialNumber
		{
			get{return Attributes["PSerialNumber"].Value as string;}
			set{Attributes["PSerialNumber"].Value=value;}
		}

		public Currency PVehicleAdquisitionValue
		{
			get{return (Currency)Attributes["PVehicleAdquisitionValue"].Value;}
			set{Attributes["PVehicleAdquisitionValue"].Value = value;}
		}

		public string PVehicleEngineNumber
		{
			get{return Attributes["PVehicleEngineNumber"].Value as string;}
			set{Attributes["PVehicleEngineNumber"].Value=value;}
		}

		public FuelEnum PVehicleEngineType
		{
			get{return (FuelEnum)Attributes["PVehicleEngineType"].Value;}
			set{Attributes["PVehicleEngineType"].Value = value;}
		}

		public VehicleGearBoxEnum PVehicleGearBox
		{
			get{return (VehicleGearBoxEnum)Attributes["PVehicleGearBox"].Value;}
			set{Attributes["PVehicleGearBox"].Value = value;}
		}

		/// <summary>
		/// The property name keeps the key's lower-case p; renaming it means changing the
		/// registration, both accessor literals and the Attribute constant together.
		/// </summary>
		public System.Int32 pVehiclePolicyYear
		{
			get{return (System.Int32)Attributes["pVehiclePolicyYear"].Value;}
			set{Attributes["pVehiclePolicyYear"].Value = value;}
		}

		public string PVIN
		{
			get{return Attributes["PVIN"].Value as string;}
			set{Attributes["PVIN"].Value=value;}
		}

		public string PWAN
		{
			get{return Attributes["PWAN"].Value as string;}
			set{Attributes["PWAN"].Value=value;}
		}

		public System.Int32 PYearManufacture
		{
			get{return (System.Int32)Attributes["PYearManufacture"].Value;}
			set{Attributes["PYearManufacture"].Value = value;}
		}

		/// <summary>
		/// Reads the association through its single-object view and writes through its list view:
		/// the getter casts AsObject to WorkProvider, and the setter hands the new value to Replace
		/// on AsList. The key must match the association name in the class-level
		/// AssociationAttribute for WorkProvider, or neither side finds it.
		/// </summary>
		public WorkProvider WorkProvider
		{
			get {return (WorkProvider)Associated["WorkProvider"].AsObject;}
			set {Associated["WorkProvider"].AsList.Replace(value);}
		}

		/// <summary>
		/// Key constants for callers; the properties above repeat the literal instead of using
		/// these, so a key change must be made here as well as in the registration and the
		/// accessor. Only WorkProvider is listed, although the class-level attributes declare
		/// further associations.
		/// </summary>
		public static class Association
		{
			public const string WorkProvider="WorkProvider";
		}

		/// <summary>
		/// One constant per registered attribute, spelled identically to the AddAttributeInfo keys,
		/// including the lower-case pVehiclePolicyYear.
		/// </summary>
		public static class Attribute
		{
			public const string AssignedDate="AssignedDate";
			public const string CodeReference1="CodeReference1";
			public const string CodeReference2="CodeReference2";
			public const string PAccidentCause="PAccidentCause";
			public const string PAccidentDescription="PAccidentDescription";
			public const string PAdminData1="PAdminData1";
			public const string PAdminData2="PAdminData2";
			public const string PAdminData3="PAdminData3";
			public const string PAdminData4="PAdminData4";
			public const string PAfterVATdeductible="PAfterVATdeductible";
			public const string PAssessmentNumber="PAssessmentNumber";
			public const string PAssessmentType="PAssessmentType";
			public const string PBodyShop="PBodyShop";
			public const string PBrand="PBrand";
			public const string PCaseType="PCaseType";
			public const string PClaimReferenceNumber="PClaimReferenceNumber";
			public const string PCommercialValue="PCommercialValue";
			public const string PContactPhone="PContactPhone";
			public const string PContrary="PContrary";
			public const string PCreatedBy="PCreatedBy";
			public const string PCreationDate="PCreationDate";
			public const string PCurrentPurchaseValue="PCurrentPurchaseValue";
			public const string PDateOfIncident="PDateOfIncident";
			public const string PDeducInPcnt="PDeducInPcnt";
			public const string PDeducMinAmount="PDeducMinAmount";
			public const string PDeliveryPromiseDate="PDeliveryPromiseDate";
			public const string PFirstContactDate="PFirstContactDate";
			public const string PGeneralCondition="PGeneralCondition";
			public const string PInspectionDate="PInspectionDate";
			public const string PInsuredAmount="PInsuredAmount";
			public const string PInsuredName="PInsuredName";
			public const string PInsuredSurname="PInsuredSurname";
			public const string PInternalReference="PInternalReference";
			public const string PLocation="PLocation";
			public const string PModel="PModel";
			public const string POdometer="POdometer";
			public const string PPolicyExpiryDate="PPolicyExpiryDate";
			public const string PPolicyIssuedDate="PPolicyIssuedDate";
			public const string PPolicyNumber="PPolicyNumber";
			public const string PReference="PReference";
			public const string PRegistration="PRegistration";
			public const string PRepairAssignedDate="PRepairAssignedDate";
			public const string PRepairCompletedDate="PRepairCompletedDate";
			public const string PRepairEstCost="PRepairEstCost";
			public const string PRepairStartDate="PRepairStartDate";
			public const string PSalvageValue="PSalvageValue";
			public const string PSerialNumber="PSerialNumber";
			public const string PVehicleAdquisitionValue="PVehicleAdquisitionValue";
			public const string PVehicleEngineNumber="PVehicleEngineNumber";
			public const string PVehicleEngineType="PVehicleEngineType";
			public const string PVehicleGearBox="PVehicleGearBox";
			public const string pVehiclePolicyYear="pVehiclePolicyYear";
			public const string PVIN="PVIN";
			public const string PWAN="PWAN";
			public const string PYearManufacture="PYearManufacture";
		}


	}
}
