/*
 * Carries a snapshot of an AoAssessment record's vehicle, owner, policy, claim and cost values in
 * a serializable object that holds no reference to the record itself. The data constructor reads
 * the OBID and then each value whose IsNull flag is clear. It skips flagged values, so their
 * fields keep their defaults. Edits made through the properties stay local until CopyBack writes
 * the identity and every field onto a target AoAssessment in one pass. The parameterless
 * constructor gives an object with all fields at their defaults, for callers that fill it through
 * the properties before calling CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoAssessmentDataObject
	{
		/// <summary>
		/// String fields such as this stay null when the source flags the value null, and CopyBack
		/// then assigns null to the entity, so readers of any string property must allow for null.
		/// </summary>
		private string m_AccidentCause;
		private Guid m_Assessment_fk;
		private string m_AssessmentNumber;
		/// <summary>
		/// An unset enum holds default(AssessmentTypeEnum), the value whose underlying number is 0,
		/// and CopyBack writes it back like any chosen member.
		/// </summary>
		private AssessmentTypeEnum m_AssessmentType;
		/// <summary>
		/// DateTime fields not copied from the source hold DateTime.MinValue. For example, if an
		/// assessment's AuthorizationDate is flagged null, AuthorizationDate here equals
		/// DateTime.MinValue and CopyBack passes that MinValue to the entity.
		/// </summary>
		private DateTime m_AuthorizationDate;
		private DateTime m_BodyShopJoinDate;
		private DateTime m_CalculationDate;
		/// <summary>
		/// Currency amounts keep the Currency type's default when the source flags them null. This
		/// class does no arithmetic on them, so CalculationTotal and CalculationTotalIVA are two
		/// separately stored values and neither is derived from the other here.
		/// </summary>
		private Currency m_CalculationTotal;
		private Currency m_CalculationTotalIVA;
		private DateTime m_ClaimDate;
		private AoClaimTypeEnum m_ClaimType;
		private DateTime m_CreationDate;
		/// <summary>
		/// Integer fields such as DoorsNumber, ManufactureYear, Odometer and SeatsNumber read 0
		/// when unset, so once copied into this object a real zero and a value the source flagged
		/// null look the same.
		/// </summary>
		private int m_DoorsNumber;
		private string m_EngineNumber;
		private DateTime m_InspectionDate;
		/// <summary>
		/// An unset bool reads false, the same as an explicit false from the source.
		/// </summary>
		private bool m_IsUniqueOwner;
		private DateTime m_LastUpdatedDate;
		private string m_LicenseNumber;
		private string m_Manufacturer;
		private int m_ManufactureYear;
		private Currency m_MarketValue;
		private string m_ModelName;
		private string m_MotorType;
		private int m_Odometer;
		private string m_OwnerBusPhone;
		private string m_OwnerCellPhone;
		private string m_OwnerEmail;
		private string m_OwnerFirstName;
		private string m_OwnerHomePhone;
		private string m_OwnerLastName;
		private string m_PolicyNumber;
		private string m_PolicyStatus;
		private string m_PolicyType;
		private int m_SeatsNumber;
		/// <summary>
		/// This enum follows the same rule as AssessmentType and ClaimType: an unset value is the
		/// enum default of 0.
		/// </summary>
		private VehicleGearBoxEnum m_TransmissionType;
		private string m_ValuationNumber;
		private Currency m_ValueRemains;
		private string m_VehicleColor;
		private string m_VehicleType;
		private string m_VehicleVersion;
		private string m_Vin;
		
		/// <summary>
		/// Static Identity.
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Guid.Empty matches the field's default. An object made by the parameterless constructor
		/// keeps it until OBID is set, and CopyBack writes whatever is here to the entity's OID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// Data constructor.
		/// </summary>
		/// <param name="copyFrom">Entity to create this data object from.</param>
		public AoAssessmentDataObject(AoAssessment copyFrom)
		{
			// The identity is copied first and without any IsNull check. copyFrom must not be
			// null, because this first member access on a null reference throws
			// NullReferenceException.
			m_OBID = copyFrom.OBID;
			// Each line copies one value only when its IsNull flag is clear and otherwise leaves
			// the field at its default. For example, with IsNull.Odometer set, m_Odometer stays 0
			// and the Odometer property returns 0. The order of these lines does not matter, since
			// each touches only its own field.
			if (!copyFrom.IsNull.AccidentCause) m_AccidentCause = copyFrom.AccidentCause;
			if (!copyFrom.IsNull.Assessment_fk) m_Assessment_fk = copyFrom.Assessment_fk;
			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.AssessmentType) m_AssessmentType = copyFrom.AssessmentType;
			if (!copyFrom.IsNull.AuthorizationDate) m_AuthorizationDate = copyFrom.AuthorizationDate;
			if (!copyFrom.IsNull.BodyShopJoinDate) m_BodyShopJoinDate = copyFrom.BodyShopJoinDate;
			if (!copyFrom.IsNull.CalculationDate) m_CalculationDate = copyFrom.CalculationDate;
			if (!copyFrom.IsNull.CalculationTotal) m_CalculationTotal = copyFrom.CalculationTotal;
			if (!copyFrom.IsNull.CalculationTotalIVA) m_CalculationTotalIVA = copyFrom.CalculationTotalIVA;
			if (!copyFrom.IsNull.ClaimDate) m_ClaimDate = copyFrom.ClaimDate;
			if (!copyFrom.IsNull.ClaimType) m_ClaimType = copyFrom.ClaimType;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.DoorsNumber) m_DoorsNumber = copyFrom.DoorsNumber;
			if (!copyFrom.IsNull.EngineNumber) m_EngineNumber = copyFrom.EngineNumber;
			if (!copyFrom.IsNull.InspectionDate) m_InspectionDate = copyFrom.InspectionDate;
			if (!copyFrom.IsNull.IsUniqueOwner) m_IsUniqueOwner = copyFrom.IsUniqueOwner;
			if (!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			if (!copyFrom.IsNull.LicenseNumber) m_LicenseNumber = copyFrom.LicenseNumber;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.ManufactureYear) m_ManufactureYear = copyFrom.ManufactureYear;
			if (!copyFrom.IsNull.MarketValue) m_MarketValue = copyFrom.MarketValue;
			if (!copyFrom.IsNull.ModelName) m_ModelName = copyFrom.ModelName;
			if (!copyFrom.IsNull.MotorType) m_MotorType = copyFrom.MotorType;
			if (!copyFrom.IsNull.Odometer) m_Odometer = copyFrom.Odometer;
			if (!copyFrom.IsNull.OwnerBusPhone) m_OwnerBusPhone = copyFrom.OwnerBusPhone;
			if (!copyFrom.IsNull.OwnerCellPhone) m_OwnerCellPhone = copyFrom.OwnerCellPhone;
			if (!copyFrom.IsNull.OwnerEmail) m_OwnerEmail = copyFrom.OwnerEmail;
			if (!copyFrom.IsNull.OwnerFirstName) m_OwnerFirstName = copyFrom.OwnerFirstName;
			if (!copyFrom.IsNull.OwnerHomePhone) m_OwnerHomePhone = copyFrom.OwnerHomePhone;
			if (!copyFrom.IsNull.OwnerLastName) m_OwnerLastName = copyFrom.OwnerLastName;
			if (!copyFrom.IsNull.PolicyNumber) m_PolicyNumber = copyFrom.PolicyNumber;
			if (!copyFrom.IsNull.PolicyStatus) m_PolicyStatus = copyFrom.PolicyStatus;
			if (!copyFrom.IsNull.PolicyType) m_PolicyType = copyFrom.PolicyType;
			if (!copyFrom.IsNull.SeatsNumber) m_SeatsNumber = copyFrom.SeatsNumber;
			if (!copyFrom.IsNull.TransmissionType) m_TransmissionType = copyFrom.TransmissionType;
			if (!copyFrom.IsNull.ValuationNumber) m_ValuationNumber = copyFrom.ValuationNumber;
			if (!copyFrom.IsNull.ValueRemains) m_ValueRemains = copyFrom.ValueRemains;
			if (!copyFrom.IsNull.VehicleColor) m_VehicleColor = copyFrom.VehicleColor;
			if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
			if (!copyFrom.IsNull.VehicleVersion) m_VehicleVersion = copyFrom.VehicleVersion;
			if (!copyFrom.IsNull.Vin) m_Vin = copyFrom.Vin;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoAssessmentDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoAssessment copyTo)
		{
			// The identity goes through the entity's OID object rather than an OBID property, and
			// a null copyTo throws here. Unlike the data constructor, every following line assigns
			// without a condition. Values flagged null on read are therefore written as null
			// strings, Guid defaults, 0, false, DateTime.MinValue, or the enum and Currency
			// defaults.
			copyTo.OID.OBID = m_OBID;
			copyTo.AccidentCause = m_AccidentCause;
			copyTo.Assessment_fk = m_Assessment_fk;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.AssessmentType = m_AssessmentType;
			copyTo.AuthorizationDate = m_AuthorizationDate;
			copyTo.BodyShopJoinDate = m_BodyShopJoinDate;
			copyTo.CalculationDate = m_CalculationDate;
			copyTo.CalculationTotal = m_CalculationTotal;
			copyTo.CalculationTotalIVA = m_CalculationTotalIVA;
			copyTo.ClaimDate = m_ClaimDate;
			copyTo.ClaimType = m_ClaimType;
			copyTo.CreationDate = m_CreationDate;
			copyTo.DoorsNumber = m_DoorsNumber;
			copyTo.EngineNumber = m_EngineNumber;
			copyTo.InspectionDate = m_InspectionDate;
			copyTo.IsUniqueOwner = m_IsUniqueOwner;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.LicenseNumber = m_LicenseNumber;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.ManufactureYear = m_ManufactureYear;
			copyTo.MarketValue = m_MarketValue;
			copyTo.ModelName = m_ModelName;
			copyTo.MotorType = m_MotorType;
			copyTo.Odometer = m_Odometer;
			copyTo.OwnerBusPhone = m_OwnerBusPhone;
			copyTo.OwnerCellPhone = m_OwnerCellPhone;
			copyTo.OwnerEmail = m_OwnerEmail;
			copyTo.OwnerFirstName = m_OwnerFirstName;
			copyTo.OwnerHomePhone = m_OwnerHomePhone;
			copyTo.OwnerLastName = m_OwnerLastName;
			copyTo.PolicyNumber = m_PolicyNumber;
			copyTo.PolicyStatus = m_PolicyStatus;
			copyTo.PolicyType = m_PolicyType;
			copyTo.SeatsNumber = m_SeatsNumber;
			copyTo.TransmissionType = m_TransmissionType;
			copyTo.ValuationNumber = m_ValuationNumber;
			copyTo.ValueRemains = m_ValueRemains;
			copyTo.VehicleColor = m_VehicleColor;
			copyTo.VehicleType = m_VehicleType;
			copyTo.VehicleVersion = m_VehicleVersion;
			copyTo.Vin = m_Vin;
		}
		/// <summary>
		/// The properties below pass straight through to the fields, with no validation or change
		/// tracking, so any value set here, null included, is exactly what CopyBack later writes.
		/// </summary>
		public string AccidentCause
		{
			get { return m_AccidentCause; }
			set { m_AccidentCause = value; }
		}
		public Guid Assessment_fk
		{
			get { return m_Assessment_fk; }
			set { m_Assessment_fk = value; }
		}
		public string AssessmentNumber
		{
			get { return m_AssessmentNumber; }
			set { m_AssessmentNumber = value; }
		}
		public AssessmentTypeEnum AssessmentType
		{
			get { return m_AssessmentType; }
			set { m_AssessmentType = value; }
		}
		public DateTime AuthorizationDate
		{
			get { return m_AuthorizationDate; }
			set { m_AuthorizationDate = value; }
		}
		public DateTime BodyShopJoinDate
		{
			get { return m_BodyShopJoinDate; }
			set { m_BodyShopJoinDate = value; }
		}
		public DateTime CalculationDate
		{
			get { return m_CalculationDate; }
			set { m_CalculationDate = value; }
		}
		public Currency CalculationTotal
		{
			get { return m_CalculationTotal; }
			set { m_CalculationTotal = value; }
		}
		public Currency CalculationTotalIVA
		{
			get { return m_CalculationTotalIVA; }
			set { m_CalculationTotalIVA = value; }
		}
		public DateTime ClaimDate
		{
			get { return m_ClaimDate; }
			set { m_ClaimDate = value; }
		}
		public AoClaimTypeEnum ClaimType
		{
			get { return m_ClaimType; }
			set { m_ClaimType = value; }
		}
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}
		public int DoorsNumber
		{
			get { return m_DoorsNumber; }
			set { m_DoorsNumber = value; }
		}
		public string EngineNumber
		{
			get { return m_EngineNumber; }
			set { m_EngineNumber = value; }
		}
		public DateTime InspectionDate
		{
			get { return m_InspectionDate; }
			set { m_InspectionDate = value; }
		}
		public bool IsUniqueOwner
		{
			get { return m_IsUniqueOwner; }
			set { m_IsUniqueOwner = value; }
		}
		public DateTime LastUpdatedDate
		{
			get { return m_LastUpdatedDate; }
			set { m_LastUpdatedDate = value; }
		}
		public string LicenseNumber
		{
			get { return m_LicenseNumber; }
			set { m_LicenseNumber = value; }
		}
		public string Manufacturer
		{
			get { return m_Manufacturer; }
			set { m_Manufacturer = value; }
		}
		public int ManufactureYear
		{
			get { return m_ManufactureYear; }
			set { m_ManufactureYear = value; }
		}
		public Currency MarketValue
		{
			get { return m_MarketValue; }
			set { m_MarketValue = value; }
		}
		public string ModelName
		{
			get { return m_ModelName; }
			set { m_ModelName = value; }
		}
		public string MotorType
		{
			get { return m_MotorType; }
			set { m_MotorType = value; }
		}
		/// <summary>
		/// Odometer accepts any int, negative values included; no range is enforced on it or on the
		/// other numeric properties.
		/// </summary>
		public int Odometer
		{
			get { return m_Odometer; }
			set { m_Odometer = value; }
		}
		public string OwnerBusPhone
		{
			get { return m_OwnerBusPhone; }
			set { m_OwnerBusPhone = value; }
		}
		public string OwnerCellPhone
		{
			get { return m_OwnerCellPhone; }
			set { m_OwnerCellPhone = value; }
		}
		public string OwnerEmail
		{
			get { return m_OwnerEmail; }
			set { m_OwnerEmail = value; }
		}
		public string OwnerFirstName
		{
			get { return m_OwnerFirstName; }
			set { m_OwnerFirstName = value; }
		}
		public string OwnerHomePhone
		{
			get { return m_OwnerHomePhone; }
			set { m_OwnerHomePhone = value; }
		}
		public string OwnerLastName
		{
			get { return m_OwnerLastName; }
			set { m_OwnerLastName = value; }
		}
		public string PolicyNumber
		{
			get { return m_PolicyNumber; }
			set { m_PolicyNumber = value; }
		}
		public string PolicyStatus
		{
			get { return m_PolicyStatus; }
			set { m_PolicyStatus = value; }
		}
		public string PolicyType
		{
			get { return m_PolicyType; }
			set { m_PolicyType = value; }
		}
		public int SeatsNumber
		{
			get { return m_SeatsNumber; }
			set { m_SeatsNumber = value; }
		}
		public VehicleGearBoxEnum TransmissionType
		{
			get { return m_TransmissionType; }
			set { m_TransmissionType = value; }
		}
		public string ValuationNumber
		{
			get { return m_ValuationNumber; }
			set { m_ValuationNumber = value; }
		}
		public Currency ValueRemains
		{
			get { return m_ValueRemains; }
			set { m_ValueRemains = value; }
		}
		public string VehicleColor
		{
			get { return m_VehicleColor; }
			set { m_VehicleColor = value; }
		}
		public string VehicleType
		{
			get { return m_VehicleType; }
			set { m_VehicleType = value; }
		}
		public string VehicleVersion
		{
			get { return m_VehicleVersion; }
			set { m_VehicleVersion = value; }
		}
		/// <summary>
		/// Vin is stored and written back as given, with no format or length check, like the other
		/// identifiers such as LicenseNumber and EngineNumber.
		/// </summary>
		public string Vin
		{
			get { return m_Vin; }
			set { m_Vin = value; }
		}
	}
}
