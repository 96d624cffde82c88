/*
 * Carries a PreAssessment's values across a web service boundary as a flat set of public
 * read/write properties, each backed by one private field. The copying constructor fills the
 * fields from a PreAssessment. It takes the identifier unconditionally and every other value only
 * when the source's IsNull flag for that value is false. CopyBack then writes all fields onto a
 * target PreAssessment in the same order, with no null check at all. The two methods share state
 * only through the private fields, so the constructor, CopyBack and the field list must stay in
 * step: every value appears in all three places.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region PreAssessment DataObject
	/// <summary>Object that supports transportation of PreAssessment data via WebService</summary>
	[Serializable()]
	public class PreAssessmentDataObject
	{
		/// <summary>Only for WebService deserialization use</summary>
		public PreAssessmentDataObject()
		{}

		/// <summary>Initialize DataObject with BusinessObject</summary>
		public PreAssessmentDataObject(PreAssessment copyFrom)
		{
			// The identifier is copied with no IsNull check, so it is carried even when every
			// other value is skipped. A null copyFrom throws NullReferenceException at this first
			// member access, before any field is set.
			this.m_OBID = copyFrom.OBID;			
			// Each following line reads the value only when the matching IsNull flag is false, so
			// the getter is never called for a null value. When a flag is true, the field keeps
			// its language default. For example, with IsNull.AssignedDate true, m_AssignedDate
			// stays default(DateTime), equal to DateTime.MinValue.
			if(!copyFrom.IsNull.AssignedDate) m_AssignedDate = copyFrom.AssignedDate;
			if(!copyFrom.IsNull.CodeReference1) m_CodeReference1 = copyFrom.CodeReference1;
			if(!copyFrom.IsNull.CodeReference2) m_CodeReference2 = copyFrom.CodeReference2;
			if(!copyFrom.IsNull.PAccidentCause) m_PAccidentCause = copyFrom.PAccidentCause;
			if(!copyFrom.IsNull.PAccidentDescription) m_PAccidentDescription = copyFrom.PAccidentDescription;
			if(!copyFrom.IsNull.PAdminData1) m_PAdminData1 = copyFrom.PAdminData1;
			if(!copyFrom.IsNull.PAdminData2) m_PAdminData2 = copyFrom.PAdminData2;
			if(!copyFrom.IsNull.PAdminData3) m_PAdminData3 = copyFrom.PAdminData3;
			if(!copyFrom.IsNull.PAdminData4) m_PAdminData4 = copyFrom.PAdminData4;
			// For Int32 fields a skipped value leaves 0. A receiver therefore cannot tell a null
			// PAfterVATdeductible from a real 0, because the IsNull flags themselves are not
			// carried across.
			if(!copyFrom.IsNull.PAfterVATdeductible) m_PAfterVATdeductible = copyFrom.PAfterVATdeductible;
			if(!copyFrom.IsNull.PAssessmentNumber) m_PAssessmentNumber = copyFrom.PAssessmentNumber;
			// A skipped enum value leaves the enum's zero value, whether or not AssessmentTypeEnum
			// has a member named for 0.
			if(!copyFrom.IsNull.PAssessmentType) m_PAssessmentType = copyFrom.PAssessmentType;
			if(!copyFrom.IsNull.PBodyShop) m_PBodyShop = copyFrom.PBodyShop;
			if(!copyFrom.IsNull.PBrand) m_PBrand = copyFrom.PBrand;
			if(!copyFrom.IsNull.PCaseType) m_PCaseType = copyFrom.PCaseType;
			if(!copyFrom.IsNull.PClaimReferenceNumber) m_PClaimReferenceNumber = copyFrom.PClaimReferenceNumber;
			if(!copyFrom.IsNull.PCommercialValue) m_PCommercialValue = copyFrom.PCommercialValue;
			if(!copyFrom.IsNull.PContactPhone) m_PContactPhone = copyFrom.PContactPhone;
			if(!copyFrom.IsNull.PContrary) m_PContrary = copyFrom.PContrary;
			if(!copyFrom.IsNull.PCreatedBy) m_PCreatedBy = copyFrom.PCreatedBy;
			if(!copyFrom.IsNull.PCreationDate) m_PCreationDate = copyFrom.PCreationDate;
			if(!copyFrom.IsNull.PCurrentPurchaseValue) m_PCurrentPurchaseValue = copyFrom.PCurrentPurchaseValue;
			if(!copyFrom.IsNull.PDateOfIncident) m_PDateOfIncident = copyFrom.PDateOfIncident;
			// The Double is copied as stored, with no scaling or rounding, so 12.5 on the source
			// is 12.5 here.
			if(!copyFrom.IsNull.PDeducInPcnt) m_PDeducInPcnt = copyFrom.PDeducInPcnt;
			if(!copyFrom.IsNull.PDeducMinAmount) m_PDeducMinAmount = copyFrom.PDeducMinAmount;
			if(!copyFrom.IsNull.PDeliveryPromiseDate) m_PDeliveryPromiseDate = copyFrom.PDeliveryPromiseDate;
			if(!copyFrom.IsNull.PFirstContactDate) m_PFirstContactDate = copyFrom.PFirstContactDate;
			if(!copyFrom.IsNull.PGeneralCondition) m_PGeneralCondition = copyFrom.PGeneralCondition;
			if(!copyFrom.IsNull.PInspectionDate) m_PInspectionDate = copyFrom.PInspectionDate;
			if(!copyFrom.IsNull.PInsuredAmount) m_PInsuredAmount = copyFrom.PInsuredAmount;
			if(!copyFrom.IsNull.PInsuredName) m_PInsuredName = copyFrom.PInsuredName;
			if(!copyFrom.IsNull.PInsuredSurname) m_PInsuredSurname = copyFrom.PInsuredSurname;
			if(!copyFrom.IsNull.PInternalReference) m_PInternalReference = copyFrom.PInternalReference;
			if(!copyFrom.IsNull.PLocation) m_PLocation = copyFrom.PLocation;
			if(!copyFrom.IsNull.PModel) m_PModel = copyFrom.PModel;
			if(!copyFrom.IsNull.POdometer) m_POdometer = copyFrom.POdometer;
			if(!copyFrom.IsNull.PPolicyExpiryDate) m_PPolicyExpiryDate = copyFrom.PPolicyExpiryDate;
			if(!copyFrom.IsNull.PPolicyIssuedDate) m_PPolicyIssuedDate = copyFrom.PPolicyIssuedDate;
			if(!copyFrom.IsNull.PPolicyNumber) m_PPolicyNumber = copyFrom.PPolicyNumber;
			if(!copyFrom.IsNull.PReference) m_PReference = copyFrom.PReference;
			if(!copyFrom.IsNull.PRegistration) m_PRegistration = copyFrom.PRegistration;
			if(!copyFrom.IsNull.PRepairAssignedDate) m_PRepairAssignedDate = copyFrom.PRepairAssignedDate;
			if(!copyFrom.IsNull.PRepairCompletedDate) m_PRepairCompletedDate = copyFrom.PRepairCompletedDate;
			if(!copyFrom.IsNull.PRepairEstCost) m_PRepairEstCost = copyFrom.PRepairEstCost;
			if(!copyFrom.IsNull.PRepairStartDate) m_PRepairStartDate = copyFrom.PRepairStartDate;
			if(!copyFrom.IsNull.PSalvageValue) m_PSalvageValue = copyFrom.PSalvageValue;
			if(!copyFrom.IsNull.PSerialNumber) m_PSerialNumber = copyFrom.PSerialNumber;
			if(!copyFrom.IsNull.PVehicleAdquisitionValue) m_PVehicleAdquisitionValue = copyFrom.PVehicleAdquisitionValue;
			if(!copyFrom.IsNull.PVehicleEngineNumber) m_PVehicleEngineNumber = copyFrom.PVehicleEngineNumber;
			if(!copyFrom.IsNull.PVehicleEngineType) m_PVehicleEngineType = copyFrom.PVehicleEngineType;
			if(!copyFrom.IsNull.PVehicleGearBox) m_PVehicleGearBox = copyFrom.PVehicleGearBox;
			// The lower-case leading p is the source's own property name. Both this read and the
			// matching write in CopyBack depend on that exact spelling.
			if(!copyFrom.IsNull.pVehiclePolicyYear) m_pVehiclePolicyYear = copyFrom.pVehiclePolicyYear;
			if(!copyFrom.IsNull.PVIN) m_PVIN = copyFrom.PVIN;
			if(!copyFrom.IsNull.PWAN) m_PWAN = copyFrom.PWAN;
			if(!copyFrom.IsNull.PYearManufacture) m_PYearManufacture = copyFrom.PYearManufacture;
			
		}

		/// <summary>Copy DataObject back to BusinessObject</summary>
		public void CopyBack(PreAssessment copyTo)
		{
			// The identifier goes back through the target's OID object rather than through an OBID
			// property like the one the constructor reads. A null copyTo, or a null OID on it,
			// throws NullReferenceException here before any other value is written.
			copyTo.OID.OBID = m_OBID;
			// From here every field is assigned unconditionally, and no IsNull flag is consulted.
			// A value skipped at construction therefore reaches the target as its default: null
			// for String, 0 for Int32, default(DateTime) for dates. It does not stay untouched on
			// the target.
			copyTo.AssignedDate = m_AssignedDate;
			copyTo.CodeReference1 = m_CodeReference1;
			copyTo.CodeReference2 = m_CodeReference2;
			copyTo.PAccidentCause = m_PAccidentCause;
			copyTo.PAccidentDescription = m_PAccidentDescription;
			copyTo.PAdminData1 = m_PAdminData1;
			copyTo.PAdminData2 = m_PAdminData2;
			copyTo.PAdminData3 = m_PAdminData3;
			copyTo.PAdminData4 = m_PAdminData4;
			copyTo.PAfterVATdeductible = m_PAfterVATdeductible;
			copyTo.PAssessmentNumber = m_PAssessmentNumber;
			copyTo.PAssessmentType = m_PAssessmentType;
			copyTo.PBodyShop = m_PBodyShop;
			copyTo.PBrand = m_PBrand;
			copyTo.PCaseType = m_PCaseType;
			copyTo.PClaimReferenceNumber = m_PClaimReferenceNumber;
			copyTo.PCommercialValue = m_PCommercialValue;
			copyTo.PContactPhone = m_PContactPhone;
			copyTo.PContrary = m_PContrary;
			copyTo.PCreatedBy = m_PCreatedBy;
			copyTo.PCreationDate = m_PCreationDate;
			copyTo.PCurrentPurchaseValue = m_PCurrentPurchaseValue;
			copyTo.PDateOfIncident = m_PDateOfIncident;
			copyTo.PDeducInPcnt = m_PDeducInPcnt;
			copyTo.PDeducMinAmount = m_PDeducMinAmount;
			copyTo.PDeliveryPromiseDate = m_PDeliveryPromiseDate;
			copyTo.PFirstContactDate = m_PFirstContactDate;
			copyTo.PGeneralCondition = m_PGeneralCondition;
			copyTo.PInspectionDate = m_PInspectionDate;
			copyTo.PInsuredAmount = m_PInsuredAmount;
			copyTo.PInsuredName = m_PInsuredName;
			copyTo.PInsuredSurname = m_PInsuredSurname;
			copyTo.PInternalReference = m_PInternalReference;
			copyTo.PLocation = m_PLocation;
			copyTo.PModel = m_PModel;
			// Example round trip: a source with IsNull.POdometer true leaves m_POdometer at 0, and
			// this line then assigns 0 to copyTo.POdometer.
			copyTo.POdometer = m_POdometer;
			copyTo.PPolicyExpiryDate = m_PPolicyExpiryDate;
			copyTo.PPolicyIssuedDate = m_PPolicyIssuedDate;
			copyTo.PPolicyNumber = m_PPolicyNumber;
			copyTo.PReference = m_PReference;
			copyTo.PRegistration = m_PRegistration;
			copyTo.PRepairAssignedDate = m_PRepairAssignedDate;
			copyTo.PRepairCompletedDate = m_PRepairCompletedDate;
			copyTo.PRepairEstCost = m_PRepairEstCost;
			copyTo.PRepairStartDate = m_PRepairStartDate;
			copyTo.PSalvageValue = m_PSalvageValue;
			copyTo.PSerialNumber = m_PSerialNumber;
			copyTo.PVehicleAdquisitionValue = m_PVehicleAdquisitionValue;
			copyTo.PVehicleEngineNumber = m_PVehicleEngineNumber;
			copyTo.PVehicleEngineType = m_PVehicleEngineType;
			copyTo.PVehicleGearBox = m_PVehicleGearBox;
			copyTo.pVehiclePolicyYear = m_pVehiclePolicyYear;
			copyTo.PVIN = m_PVIN;
			copyTo.PWAN = m_PWAN;
			// This is the last write. Adding a value to the class means adding a read in the
			// constructor and a write here, in the same relative position, to keep the two lists
			// easy to compare.
			copyTo.PYearManufacture = m_PYearManufacture;
		}

		/// <summary>
		/// Starts as Guid.Empty, so an object made with the parameterless constructor, or one whose
		/// OBID is never set, carries the empty Guid. CopyBack would then write that empty Guid to
		/// the target's OID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		/// <summary>OBID</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Every field/property pair below is plain storage: the getter returns the field and the
		/// setter stores any value given, including null strings and out-of-range numbers or dates,
		/// without validation.
		/// </summary>
		private System.DateTime			m_AssignedDate;
		public System.DateTime			AssignedDate 
		{
			get { return m_AssignedDate; }
			set { m_AssignedDate = value; }
		}
		private System.String			m_CodeReference1;
		public System.String			CodeReference1 
		{
			get { return m_CodeReference1; }
			set { m_CodeReference1 = value; }
		}
		private System.String			m_CodeReference2;
		public System.String			CodeReference2 
		{
			get { return m_CodeReference2; }
			set { m_CodeReference2 = value; }
		}
		private System.String			m_PAccidentCause;
		public System.String			PAccidentCause 
		{
			get { return m_PAccidentCause; }
			set { m_PAccidentCause = value; }
		}
		private System.String			m_PAccidentDescription;
		public System.String			PAccidentDescription 
		{
			get { return m_PAccidentDescription; }
			set { m_PAccidentDescription = value; }
		}
		private System.String			m_PAdminData1;
		public System.String			PAdminData1 
		{
			get { return m_PAdminData1; }
			set { m_PAdminData1 = value; }
		}
		private System.String			m_PAdminData2;
		public System.String			PAdminData2 
		{
			get { return m_PAdminData2; }
			set { m_PAdminData2 = value; }
		}
		private System.String			m_PAdminData3;
		public System.String			PAdminData3 
		{
			get { return m_PAdminData3; }
			set { m_PAdminData3 = value; }
		}
		private System.String			m_PAdminData4;
		public System.String			PAdminData4 
		{
			get { return m_PAdminData4; }
			set { m_PAdminData4 = value; }
		}
		private System.Int32			m_PAfterVATdeductible;
		public System.Int32			PAfterVATdeductible 
		{
			get { return m_PAfterVATdeductible; }
			set { m_PAfterVATdeductible = value; }
		}
		private System.String			m_PAssessmentNumber;
		public System.String			PAssessmentNumber 
		{
			get { return m_PAssessmentNumber; }
			set { m_PAssessmentNumber = value; }
		}
		/// <summary>
		/// The setter does no range check, so any value of the enum's underlying type is kept, even
		/// one with no named member.
		/// </summary>
		private AssessmentTypeEnum			m_PAssessmentType;
		public AssessmentTypeEnum			PAssessmentType 
		{
			get { return m_PAssessmentType; }
			set { m_PAssessmentType = value; }
		}
		private System.String			m_PBodyShop;
		public System.String			PBodyShop 
		{
			get { return m_PBodyShop; }
			set { m_PBodyShop = value; }
		}
		private System.String			m_PBrand;
		public System.String			PBrand 
		{
			get { return m_PBrand; }
			set { m_PBrand = value; }
		}
		private System.String			m_PCaseType;
		public System.String			PCaseType 
		{
			get { return m_PCaseType; }
			set { m_PCaseType = value; }
		}
		private System.String			m_PClaimReferenceNumber;
		public System.String			PClaimReferenceNumber 
		{
			get { return m_PClaimReferenceNumber; }
			set { m_PClaimReferenceNumber = value; }
		}
		/// <summary>
		/// Currency comes from the referenced base-entities namespace. It is moved by plain
		/// assignment in both directions, so it follows Currency's own copy semantics.
		/// </summary>
		private Currency			m_PCommercialValue;
		public Currency			PCommercialValue 
		{
			get { return m_PCommercialValue; }
			set { m_PCommercialValue = value; }
		}
		private System.String			m_PContactPhone;
		public System.String			PContactPhone 
		{
			get { return m_PContactPhone; }
			set { m_PContactPhone = value; }
		}
		private System.String			m_PContrary;
		public System.String			PContrary 
		{
			get { return m_PContrary; }
			set { m_PContrary = value; }
		}
		private System.String			m_PCreatedBy;
		public System.String			PCreatedBy 
		{
			get { return m_PCreatedBy; }
			set { m_PCreatedBy = value; }
		}
		private System.DateTime			m_PCreationDate;
		public System.DateTime			PCreationDate 
		{
			get { return m_PCreationDate; }
			set { m_PCreationDate = value; }
		}
		private Currency			m_PCurrentPurchaseValue;
		public Currency			PCurrentPurchaseValue 
		{
			get { return m_PCurrentPurchaseValue; }
			set { m_PCurrentPurchaseValue = value; }
		}
		private System.DateTime			m_PDateOfIncident;
		public System.DateTime			PDateOfIncident 
		{
			get { return m_PDateOfIncident; }
			set { m_PDateOfIncident = value; }
		}
		/// <summary>
		/// No range is enforced, so negative values or values above 100 are stored and copied back
		/// unchanged.
		/// </summary>
		private System.Double			m_PDeducInPcnt;
		public System.Double			PDeducInPcnt 
		{
			get { return m_PDeducInPcnt; }
			set { m_PDeducInPcnt = value; }
		}
		private Currency			m_PDeducMinAmount;
		public Currency			PDeducMinAmount 
		{
			get { return m_PDeducMinAmount; }
			set { m_PDeducMinAmount = value; }
		}
		private System.DateTime			m_PDeliveryPromiseDate;
		public System.DateTime			PDeliveryPromiseDate 
		{
			get { return m_PDeliveryPromiseDate; }
			set { m_PDeliveryPromiseDate = value; }
		}
		private System.DateTime			m_PFirstContactDate;
		public System.DateTime			PFirstContactDate 
		{
			get { return m_PFirstContactDate; }
			set { m_PFirstContactDate = value; }
		}
		private System.String			m_PGeneralCondition;
		public System.String			PGeneralCondition 
		{
			get { return m_PGeneralCondition; }
			set { m_PGeneralCondition = value; }
		}
		private System.DateTime			m_PInspectionDate;
		public System.DateTime			PInspectionDate 
		{
			get { return m_PInspectionDate; }
			set { m_PInspectionDate = value; }
		}
		private Currency			m_PInsuredAmount;
		public Currency			PInsuredAmount 
		{
			get { return m_PInsuredAmount; }
			set { m_PInsuredAmount = value; }
		}
		private System.String			m_PInsuredName;
		public System.String			PInsuredName 
		{
			get { return m_PInsuredName; }
			set { m_PInsuredName = value; }
		}
		private System.String			m_PInsuredSurname;
		public System.String			PInsuredSurname 
		{
			get { return m_PInsuredSurname; }
			set { m_PInsuredSurname = value; }
		}
		private System.String			m_PInternalReference;
		public System.String			PInternalReference 
		{
			get { return m_PInternalReference; }
			set { m_PInternalReference = value; }
		}
		private System.String			m_PLocation;
		public System.String			PLocation 
		{
			get { return m_PLocation; }
			set { m_PLocation = value; }
		}
		private System.String			m_PModel;
		public System.String			PModel 
		{
			get { return m_PModel; }
			set { m_PModel = value; }
		}
		/// <summary>
		/// A skipped or unset odometer value reads as 0 here. Nothing in this class marks it as
		/// missing.
		/// </summary>
		private System.Int32			m_POdometer;
		public System.Int32			POdometer 
		{
			get { return m_POdometer; }
			set { m_POdometer = value; }
		}
		private System.DateTime			m_PPolicyExpiryDate;
		public System.DateTime			PPolicyExpiryDate 
		{
			get { return m_PPolicyExpiryDate; }
			set { m_PPolicyExpiryDate = value; }
		}
		private System.DateTime			m_PPolicyIssuedDate;
		public System.DateTime			PPolicyIssuedDate 
		{
			get { return m_PPolicyIssuedDate; }
			set { m_PPolicyIssuedDate = value; }
		}
		private System.String			m_PPolicyNumber;
		public System.String			PPolicyNumber 
		{
			get { return m_PPolicyNumber; }
			set { m_PPolicyNumber = value; }
		}
		private System.String			m_PReference;
		public System.String			PReference 
		{
			get { return m_PReference; }
			set { m_PReference = value; }
		}
		private System.String			m_PRegistration;
		public System.String			PRegistration 
		{
			get { return m_PRegistration; }
			set { m_PRegistration = value; }
		}
		private System.DateTime			m_PRepairAssignedDate;
		public System.DateTime			PRepairAssignedDate 
		{
			get { return m_PRepairAssignedDate; }
			set { m_PRepairAssignedDate = value; }
		}
		private System.DateTime			m_PRepairCompletedDate;
		public System.DateTime			PRepairCompletedDate 
		{
			get { return m_PRepairCompletedDate; }
			set { m_PRepairCompletedDate = value; }
		}
		private Currency			m_PRepairEstCost;
		public Currency			PRepairEstCost 
		{
			get { return m_PRepairEstCost; }
			set { m_PRepairEstCost = value; }
		}
		private System.DateTime			m_PRepairStartDate;
		public System.DateTime			PRepairStartDate 
		{
			get { return m_PRepairStartDate; }
			set { m_PRepairStartDate = value; }
		}
		private Currency			m_PSalvageValue;
		public Currency			PSalvageValue 
		{
			get { return m_PSalvageValue; }
			set { m_PSalvageValue = value; }
		}
		private System.String			m_PSerialNumber;
		public System.String			PSerialNumber 
		{
			get { return m_PSerialNumber; }
			set { m_PSerialNumber = value; }
		}
		private Currency			m_PVehicleAdquisitionValue;
		public Currency			PVehicleAdquisitionValue 
		{
			get { return m_PVehicleAdquisitionValue; }
			set { m_PVehicleAdquisitionValue = value; }
		}
		private System.String			m_PVehicleEngineNumber;
		public System.String			PVehicleEngineNumber 
		{
			get { return m_PVehicleEngineNumber; }
			set { m_PVehicleEngineNumber = value; }
		}
		/// <summary>
		/// Like the other enum fields, this keeps the enum's zero value when the source flag is
		/// null or the setter is never used.
		/// </summary>
		private FuelEnum			m_PVehicleEngineType;
		public FuelEnum			PVehicleEngineType 
		{
			get { return m_PVehicleEngineType; }
			set { m_PVehicleEngineType = value; }
		}
		private VehicleGearBoxEnum			m_PVehicleGearBox;
		public VehicleGearBoxEnum			PVehicleGearBox 
		{
			get { return m_PVehicleGearBox; }
			set { m_PVehicleGearBox = value; }
		}
		/// <summary>
		/// The property name keeps the lower-case p so it matches the PreAssessment member it is
		/// copied from and back to. Renaming it here alone would break both copy methods.
		/// </summary>
		private System.Int32			m_pVehiclePolicyYear;
		public System.Int32			pVehiclePolicyYear 
		{
			get { return m_pVehiclePolicyYear; }
			set { m_pVehiclePolicyYear = value; }
		}
		private System.String			m_PVIN;
		public System.String			PVIN 
		{
			get { return m_PVIN; }
			set { m_PVIN = value; }
		}
		private System.String			m_PWAN;
		public System.String			PWAN 
		{
			get { return m_PWAN; }
			set { m_PWAN = value; }
		}
		/// <summary>
		/// This is the last pair in the field list. It mirrors the final lines of the constructor
		/// and of CopyBack, and a new value needs an entry in all three places.
		/// </summary>
		private System.Int32			m_PYearManufacture;
		public System.Int32			PYearManufacture 
		{
			get { return m_PYearManufacture; }
			set { m_PYearManufacture = value; }
		}
		
	}
	#endregion
}
