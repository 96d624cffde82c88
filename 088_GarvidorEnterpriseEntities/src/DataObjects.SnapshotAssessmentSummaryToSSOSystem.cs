/*
 * Holds serializable copies of five kinds of stored entity record: assessment summaries, split
 * calculation history rows, and three single-sign-on record types. Each data object has a copy
 * constructor that always reads the entity's key and then reads only those fields whose IsNull
 * flag on the entity is false. Each also has a CopyBack method that writes every field, key
 * included, onto another entity. A round trip therefore runs from entity to constructor to data
 * object, through any property edits or serialization, and then through CopyBack onto a target
 * entity. Instances share no state, and CopyBack works the same whichever constructor built the
 * object.
 */
namespace Garvidor.Enterprise.Entities
{

	#region SnapshotAssessmentSummaryDataObject class
	/// <summary>
	/// Contains the definition of the Snapshot Assessment data object attributes
	/// </summary>
	[System.Serializable]
	public class SnapshotAssessmentSummaryDataObject
	{
		/// <summary>
		/// Initializes a new instance of the Snapshot Assessment data object class
		/// </summary>
		/// <param name="copyFrom">Snapshot Assessment entity to copy the data from</param>
		public SnapshotAssessmentSummaryDataObject(SnapshotAssessmentSummary copyFrom)
		{
			// The key is read before any IsNull check and is never skipped, so every copy carries
			// the source's OBID. A null copyFrom throws NullReferenceException on this first
			// access, before any field is set.
			m_OBID = copyFrom.OBID;
			// Each pair below follows one rule: when the entity flags a field as null, the
			// assignment is skipped and the private field keeps its type default. For example, a
			// source with IsNull.AssessmentData true leaves m_AssessmentData null, and one with
			// IsNull.BranchId true leaves m_BranchId at 0.
			if(!copyFrom.IsNull.AssessmentData)
				m_AssessmentData = copyFrom.AssessmentData;
			if(!copyFrom.IsNull.AssessmentType)
				m_AssessmentType = copyFrom.AssessmentType;
			if(!copyFrom.IsNull.AuthorisationStatus)
				m_AuthorisationStatus = copyFrom.AuthorisationStatus;
			if(!copyFrom.IsNull.BranchId)
				m_BranchId = copyFrom.BranchId;
			if(!copyFrom.IsNull.CertificateNumber)
				m_CertificateNumber = copyFrom.CertificateNumber;
			if(!copyFrom.IsNull.ClaimReferenceNumber)
				m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if(!copyFrom.IsNull.Closed)
				m_Closed = copyFrom.Closed;
			// Currency values are taken as the getter returns them. When CommercialValue is
			// flagged null, the field keeps the default of the Currency type, and the same holds
			// for the other Currency totals further down.
			if(!copyFrom.IsNull.CommercialValue)
				m_CommercialValue = copyFrom.CommercialValue;
			// A skipped DateTime field keeps default(DateTime), which is DateTime.MinValue, so
			// after copying a flagged-null CompletionDate reads as MinValue; the two dates below
			// behave the same way.
			if(!copyFrom.IsNull.CompletionDate)
				m_CompletionDate = copyFrom.CompletionDate;
			if(!copyFrom.IsNull.DateOfIncident)
				m_DateOfIncident = copyFrom.DateOfIncident;
			if(!copyFrom.IsNull.DateOfInspection)
				m_DateOfInspection = copyFrom.DateOfInspection;
			if(!copyFrom.IsNull.DocumentId)
				m_DocumentId = copyFrom.DocumentId;
			if(!copyFrom.IsNull.DocumentType)
				m_DocumentType = copyFrom.DocumentType;
			if(!copyFrom.IsNull.DVC)
				m_DVC = copyFrom.DVC;
			if(!copyFrom.IsNull.Excess)
				m_Excess = copyFrom.Excess;
			if(!copyFrom.IsNull.Franquia)
				m_Franquia = copyFrom.Franquia;
			if(!copyFrom.IsNull.GrandTotalIncludingVAT)
				m_GrandTotalIncludingVAT = copyFrom.GrandTotalIncludingVAT;
			// HasCalculation is marked Required in its summary, yet it is skipped on null like
			// every other field and left false; nothing in this constructor enforces a Required
			// field.
			if(!copyFrom.IsNull.HasCalculation)
				m_HasCalculation = copyFrom.HasCalculation;
			if(!copyFrom.IsNull.HasDamageNotCovered)
				m_HasDamageNotCovered = copyFrom.HasDamageNotCovered;
			if(!copyFrom.IsNull.HasFiscalNotes)
				m_HasFiscalNotes = copyFrom.HasFiscalNotes;
			if(!copyFrom.IsNull.HasFornecidas)
				m_HasFornecidas = copyFrom.HasFornecidas;
			if(!copyFrom.IsNull.HasMechanicParts)
				m_HasMechanicParts = copyFrom.HasMechanicParts;
			if(!copyFrom.IsNull.HasServiceOreder)
				m_HasServiceOreder = copyFrom.HasServiceOreder;
			if(!copyFrom.IsNull.InpartParts)
				m_InpartParts = copyFrom.InpartParts;
			if(!copyFrom.IsNull.InspectionSite)
				m_InspectionSite = copyFrom.InspectionSite;
			if(!copyFrom.IsNull.InsuredValue)
				m_InsuredValue = copyFrom.InsuredValue;
			// A skipped bool such as IsThidParty reads as false, so a reader of the data object
			// sees the same value whether the source was flagged null or stored false.
			if(!copyFrom.IsNull.IsThidParty)
				m_IsThidParty = copyFrom.IsThidParty;
			if(!copyFrom.IsNull.LastUpdatedBy)
				m_LastUpdatedBy = copyFrom.LastUpdatedBy;
			if(!copyFrom.IsNull.LastUpdatedDate)
				m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			if(!copyFrom.IsNull.MailMessageType)
				m_MailMessageType = copyFrom.MailMessageType;
			if(!copyFrom.IsNull.ManufacturerName)
				m_ManufacturerName = copyFrom.ManufacturerName;
			if(!copyFrom.IsNull.ManufacturerYear)
				m_ManufacturerYear = copyFrom.ManufacturerYear;
			if(!copyFrom.IsNull.ManufModelVerCode)
				m_ManufModelVerCode = copyFrom.ManufModelVerCode;
			if(!copyFrom.IsNull.ModelName)
				m_ModelName = copyFrom.ModelName;
			// NumParts, also marked Required, becomes 0 when flagged null, which is the same value
			// as a stored count of zero.
			if(!copyFrom.IsNull.NumParts)
				m_NumParts = copyFrom.NumParts;
			if(!copyFrom.IsNull.OtherReference)
				m_OtherReference = copyFrom.OtherReference;
			if(!copyFrom.IsNull.Parked)
				m_Parked = copyFrom.Parked;
			if(!copyFrom.IsNull.PaymentDate)
				m_PaymentDate = copyFrom.PaymentDate;
			if(!copyFrom.IsNull.PolicyNumber)
				m_PolicyNumber = copyFrom.PolicyNumber;
			if(!copyFrom.IsNull.ReferenceName)
				m_ReferenceName = copyFrom.ReferenceName;
			if(!copyFrom.IsNull.Registration)
				m_Registration = copyFrom.Registration;
			if(!copyFrom.IsNull.RepairerName)
				m_RepairerName = copyFrom.RepairerName;
			if(!copyFrom.IsNull.RequestNumber)
				m_RequestNumber = copyFrom.RequestNumber;
			// Enum fields such as SalvageCategory keep the enum's zero value when skipped,
			// whichever member, if any, that value names.
			if(!copyFrom.IsNull.SalvageCategory)
				m_SalvageCategory = copyFrom.SalvageCategory;
			if(!copyFrom.IsNull.State)
				m_State = copyFrom.State;
			if(!copyFrom.IsNull.TotalElectric)
				m_TotalElectric = copyFrom.TotalElectric;
			if(!copyFrom.IsNull.TotalGlassUpholstery)
				m_TotalGlassUpholstery = copyFrom.TotalGlassUpholstery;
			if(!copyFrom.IsNull.TotalLabourAmt)
				m_TotalLabourAmt = copyFrom.TotalLabourAmt;
			if(!copyFrom.IsNull.TotalLabourPaintAmt)
				m_TotalLabourPaintAmt = copyFrom.TotalLabourPaintAmt;
			if(!copyFrom.IsNull.TotalMechanical)
				m_TotalMechanical = copyFrom.TotalMechanical;
			if(!copyFrom.IsNull.TotalPartsAmt)
				m_TotalPartsAmt = copyFrom.TotalPartsAmt;
			if(!copyFrom.IsNull.TotalRepairLabour)
				m_TotalRepairLabour = copyFrom.TotalRepairLabour;
			if(!copyFrom.IsNull.TotalSheetMetal)
				m_TotalSheetMetal = copyFrom.TotalSheetMetal;
			// TotalValExcludedVat is an int here, not a Currency like the other totals, and it is
			// copied as that integer.
			if(!copyFrom.IsNull.TotalValExcludedVat)
				m_TotalValExcludedVat = copyFrom.TotalValExcludedVat;
			if(!copyFrom.IsNull.UnRead)
				m_UnRead = copyFrom.UnRead;
			if(!copyFrom.IsNull.UserStatus)
				m_UserStatus = copyFrom.UserStatus;
			if(!copyFrom.IsNull.VehicleType)
				m_VehicleType = copyFrom.VehicleType;
			if(!copyFrom.IsNull.VIN)
				m_VIN = copyFrom.VIN;
			if(!copyFrom.IsNull.VIN2)
				m_VIN2 = copyFrom.VIN2;
			if(!copyFrom.IsNull.WAN)
				m_WAN = copyFrom.WAN;
			// This is the last guarded copy. Any field added to the class needs a matching guarded
			// copy here and an assignment in CopyBack, or round trips will drop it.
			if(!copyFrom.IsNull.WorkstationVersion)
				m_WorkstationVersion = copyFrom.WorkstationVersion;
		}

		/// <summary>
		/// Initializes a new instance of the Snapshot Assessment data object class
		/// </summary>
		public SnapshotAssessmentSummaryDataObject()
		{
		}

		/// <summary>
		/// Used to copy the object attributes back to a SnapshotAssessmentSummary entity
		/// </summary>
		/// <param name="copyTo">SnapshotAssessmentSummary entity to copy the data to</param>
		public void CopyBack(SnapshotAssessmentSummary copyTo)
		{
			// The key goes onto the target through its OID object, while the constructor reads it
			// from copyFrom.OBID. A null copyTo throws here before any other field is written.
			copyTo.OID.OBID = m_OBID;
			// From here on, every property is assigned with no IsNull check, so a field the
			// constructor skipped is written back as its default. For example, a source with
			// IsNull.ClaimReferenceNumber true gives a target whose ClaimReferenceNumber is set to
			// null, and one with IsNull.NumParts true gives a target with NumParts set to 0.
			copyTo.AssessmentData = m_AssessmentData;
			copyTo.AssessmentType = m_AssessmentType;
			copyTo.AuthorisationStatus = m_AuthorisationStatus;
			copyTo.BranchId = m_BranchId;
			copyTo.CertificateNumber = m_CertificateNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.Closed = m_Closed;
			copyTo.CommercialValue = m_CommercialValue;
			copyTo.CompletionDate = m_CompletionDate;
			copyTo.DateOfIncident = m_DateOfIncident;
			copyTo.DateOfInspection = m_DateOfInspection;
			copyTo.DocumentId = m_DocumentId;
			copyTo.DocumentType = m_DocumentType;
			copyTo.DVC = m_DVC;
			copyTo.Excess = m_Excess;
			copyTo.Franquia = m_Franquia;
			copyTo.GrandTotalIncludingVAT = m_GrandTotalIncludingVAT;
			copyTo.HasCalculation = m_HasCalculation;
			copyTo.HasDamageNotCovered = m_HasDamageNotCovered;
			copyTo.HasFiscalNotes = m_HasFiscalNotes;
			copyTo.HasFornecidas = m_HasFornecidas;
			copyTo.HasMechanicParts = m_HasMechanicParts;
			copyTo.HasServiceOreder = m_HasServiceOreder;
			copyTo.InpartParts = m_InpartParts;
			copyTo.InspectionSite = m_InspectionSite;
			copyTo.InsuredValue = m_InsuredValue;
			copyTo.IsThidParty = m_IsThidParty;
			copyTo.LastUpdatedBy = m_LastUpdatedBy;
			// LastUpdatedBy and LastUpdatedDate are written exactly as held; CopyBack sets no user
			// or timestamp of its own.
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.MailMessageType = m_MailMessageType;
			copyTo.ManufacturerName = m_ManufacturerName;
			copyTo.ManufacturerYear = m_ManufacturerYear;
			copyTo.ManufModelVerCode = m_ManufModelVerCode;
			copyTo.ModelName = m_ModelName;
			copyTo.NumParts = m_NumParts;
			copyTo.OtherReference = m_OtherReference;
			copyTo.Parked = m_Parked;
			copyTo.PaymentDate = m_PaymentDate;
			copyTo.PolicyNumber = m_PolicyNumber;
			copyTo.ReferenceName = m_ReferenceName;
			copyTo.Registration = m_Registration;
			copyTo.RepairerName = m_RepairerName;
			copyTo.RequestNumber = m_RequestNumber;
			copyTo.SalvageCategory = m_SalvageCategory;
			copyTo.State = m_State;
			copyTo.TotalElectric = m_TotalElectric;
			copyTo.TotalGlassUpholstery = m_TotalGlassUpholstery;
			copyTo.TotalLabourAmt = m_TotalLabourAmt;
			copyTo.TotalLabourPaintAmt = m_TotalLabourPaintAmt;
			copyTo.TotalMechanical = m_TotalMechanical;
			copyTo.TotalPartsAmt = m_TotalPartsAmt;
			copyTo.TotalRepairLabour = m_TotalRepairLabour;
			copyTo.TotalSheetMetal = m_TotalSheetMetal;
			copyTo.TotalValExcludedVat = m_TotalValExcludedVat;
			copyTo.UnRead = m_UnRead;
			copyTo.UserStatus = m_UserStatus;
			copyTo.VehicleType = m_VehicleType;
			copyTo.VIN = m_VIN;
			copyTo.VIN2 = m_VIN2;
			copyTo.WAN = m_WAN;
			// This is the last assignment. Each field the constructor copies has exactly one write
			// in this method, so the two member lists must be kept in step.
			copyTo.WorkstationVersion = m_WorkstationVersion;
		}

		/// <summary>
		/// Key Field
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// The explicit Guid.Empty matches the default value. An object made with the parameterless
		/// constructor keeps it, so CopyBack from such an object writes Guid.Empty as the target
		/// key unless OBID was set first.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// AssessmentData - Required!
		/// </summary>
		public string AssessmentData
		{
			get { return m_AssessmentData;  }
			set { m_AssessmentData = value; }
		}
		/// <summary>
		/// Because the class is marked Serializable, runtime serialization stores these private
		/// fields by name, so renaming any m_ field changes the serialized shape of the object.
		/// </summary>
		private string m_AssessmentData;

		/// <summary>
		/// AssessmentType
		/// </summary>
		public AssessmentTypeEnum AssessmentType
		{
			get { return m_AssessmentType;  }
			set { m_AssessmentType = value; }
		}
		/// <summary>
		/// Holds the enum's zero value until set, both after the parameterless constructor and when
		/// the source flags AssessmentType null.
		/// </summary>
		private AssessmentTypeEnum m_AssessmentType;

		/// <summary>
		/// AuthorisationStatus
		/// </summary>
		public AuthorisationStatusEnum AuthorisationStatus
		{
			get { return m_AuthorisationStatus;  }
			set { m_AuthorisationStatus = value; }
		}
		private AuthorisationStatusEnum m_AuthorisationStatus;

		/// <summary>
		/// BranchId - Required!
		/// </summary>
		public int BranchId
		{
			get { return m_BranchId;  }
			set { m_BranchId = value; }
		}
		/// <summary>
		/// BranchId is marked Required, but a fresh or flagged-null object holds 0 here, and
		/// CopyBack writes that 0 to the target.
		/// </summary>
		private int m_BranchId;

		/// <summary>
		/// CertificateNumber
		/// </summary>
		public string CertificateNumber
		{
			get { return m_CertificateNumber;  }
			set { m_CertificateNumber = value; }
		}
		private string m_CertificateNumber;

		/// <summary>
		/// ClaimReferenceNumber
		/// </summary>
		public string ClaimReferenceNumber
		{
			get { return m_ClaimReferenceNumber;  }
			set { m_ClaimReferenceNumber = value; }
		}
		private string m_ClaimReferenceNumber;

		/// <summary>
		/// Closed
		/// </summary>
		public bool Closed
		{
			get { return m_Closed;  }
			set { m_Closed = value; }
		}
		private bool m_Closed;

		/// <summary>
		/// CommercialValue
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency CommercialValue
		{
			get { return m_CommercialValue;  }
			set { m_CommercialValue = value; }
		}
		/// <summary>
		/// The getter returns the stored Currency itself; this class makes no copy of it on get or
		/// set.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_CommercialValue;

		/// <summary>
		/// CompletionDate
		/// </summary>
		public System.DateTime CompletionDate
		{
			get { return m_CompletionDate;  }
			set { m_CompletionDate = value; }
		}
		private System.DateTime m_CompletionDate;

		/// <summary>
		/// DateOfIncident
		/// </summary>
		public System.DateTime DateOfIncident
		{
			get { return m_DateOfIncident;  }
			set { m_DateOfIncident = value; }
		}
		private System.DateTime m_DateOfIncident;

		/// <summary>
		/// DateOfInspection
		/// </summary>
		public System.DateTime DateOfInspection
		{
			get { return m_DateOfInspection;  }
			set { m_DateOfInspection = value; }
		}
		private System.DateTime m_DateOfInspection;

		/// <summary>
		/// DocumentId - Required!
		/// </summary>
		public System.Guid DocumentId
		{
			get { return m_DocumentId;  }
			set { m_DocumentId = value; }
		}
		/// <summary>
		/// DocumentId also defaults to Guid.Empty, though it has no initializer. Its value comes
		/// only from the copy constructor or the setter.
		/// </summary>
		private System.Guid m_DocumentId;

		/// <summary>
		/// DocumentType
		/// </summary>
		public DocumentTypeEnum DocumentType
		{
			get { return m_DocumentType;  }
			set { m_DocumentType = value; }
		}
		private DocumentTypeEnum m_DocumentType;

		/// <summary>
		/// DVC
		/// </summary>
		public System.DateTime DVC
		{
			get { return m_DVC;  }
			set { m_DVC = value; }
		}
		private System.DateTime m_DVC;

		/// <summary>
		/// Excess
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency Excess
		{
			get { return m_Excess;  }
			set { m_Excess = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_Excess;

		/// <summary>
		/// Franquia
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency Franquia
		{
			get { return m_Franquia;  }
			set { m_Franquia = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_Franquia;

		/// <summary>
		/// GrandTotalIncludingVAT
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency GrandTotalIncludingVAT
		{
			get { return m_GrandTotalIncludingVAT;  }
			set { m_GrandTotalIncludingVAT = value; }
		}
		/// <summary>
		/// GrandTotalIncludingVAT is held as given. This class computes no totals and does not
		/// check this value against the part, labour or other amounts.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalIncludingVAT;

		/// <summary>
		/// HasCalculation - Required!
		/// </summary>
		public bool HasCalculation
		{
			get { return m_HasCalculation;  }
			set { m_HasCalculation = value; }
		}
		private bool m_HasCalculation;

		/// <summary>
		/// HasDamageNotCovered - Required!
		/// </summary>
		public bool HasDamageNotCovered
		{
			get { return m_HasDamageNotCovered;  }
			set { m_HasDamageNotCovered = value; }
		}
		private bool m_HasDamageNotCovered;

		/// <summary>
		/// HasFiscalNotes
		/// </summary>
		public bool HasFiscalNotes
		{
			get { return m_HasFiscalNotes;  }
			set { m_HasFiscalNotes = value; }
		}
		private bool m_HasFiscalNotes;

		/// <summary>
		/// HasFornecidas
		/// </summary>
		public bool HasFornecidas
		{
			get { return m_HasFornecidas;  }
			set { m_HasFornecidas = value; }
		}
		private bool m_HasFornecidas;

		/// <summary>
		/// HasMechanicParts
		/// </summary>
		public bool HasMechanicParts
		{
			get { return m_HasMechanicParts;  }
			set { m_HasMechanicParts = value; }
		}
		private bool m_HasMechanicParts;

		/// <summary>
		/// HasServiceOreder
		/// </summary>
		public bool HasServiceOreder
		{
			get { return m_HasServiceOreder;  }
			set { m_HasServiceOreder = value; }
		}
		private bool m_HasServiceOreder;

		/// <summary>
		/// InpartParts
		/// </summary>
		public bool InpartParts
		{
			get { return m_InpartParts;  }
			set { m_InpartParts = value; }
		}
		private bool m_InpartParts;

		/// <summary>
		/// InspectionSite
		/// </summary>
		public string InspectionSite
		{
			get { return m_InspectionSite;  }
			set { m_InspectionSite = value; }
		}
		private string m_InspectionSite;

		/// <summary>
		/// InsuredValue
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency InsuredValue
		{
			get { return m_InsuredValue;  }
			set { m_InsuredValue = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_InsuredValue;

		/// <summary>
		/// IsThidParty
		/// </summary>
		public bool IsThidParty
		{
			get { return m_IsThidParty;  }
			set { m_IsThidParty = value; }
		}
		private bool m_IsThidParty;

		/// <summary>
		/// LastUpdatedBy
		/// </summary>
		public string LastUpdatedBy
		{
			get { return m_LastUpdatedBy;  }
			set { m_LastUpdatedBy = value; }
		}
		private string m_LastUpdatedBy;

		/// <summary>
		/// LastUpdatedDate
		/// </summary>
		public System.DateTime LastUpdatedDate
		{
			get { return m_LastUpdatedDate;  }
			set { m_LastUpdatedDate = value; }
		}
		/// <summary>
		/// LastUpdatedDate stays DateTime.MinValue on a fresh object, and CopyBack writes that
		/// value unless it was set first.
		/// </summary>
		private System.DateTime m_LastUpdatedDate;

		/// <summary>
		/// MailMessageType
		/// </summary>
		public MailMessageTypeEnum MailMessageType
		{
			get { return m_MailMessageType;  }
			set { m_MailMessageType = value; }
		}
		private MailMessageTypeEnum m_MailMessageType;

		/// <summary>
		/// ManufacturerName
		/// </summary>
		public string ManufacturerName
		{
			get { return m_ManufacturerName;  }
			set { m_ManufacturerName = value; }
		}
		private string m_ManufacturerName;

		/// <summary>
		/// ManufacturerYear
		/// </summary>
		public int ManufacturerYear
		{
			get { return m_ManufacturerYear;  }
			set { m_ManufacturerYear = value; }
		}
		private int m_ManufacturerYear;

		/// <summary>
		/// ManufModelVerCode
		/// </summary>
		public string ManufModelVerCode
		{
			get { return m_ManufModelVerCode;  }
			set { m_ManufModelVerCode = value; }
		}
		private string m_ManufModelVerCode;

		/// <summary>
		/// ModelName
		/// </summary>
		public string ModelName
		{
			get { return m_ModelName;  }
			set { m_ModelName = value; }
		}
		private string m_ModelName;

		/// <summary>
		/// NumParts - Required!
		/// </summary>
		public int NumParts
		{
			get { return m_NumParts;  }
			set { m_NumParts = value; }
		}
		/// <summary>
		/// NumParts is stored on its own; nothing here keeps it in step with TotalPartsAmt or with
		/// flags such as HasMechanicParts.
		/// </summary>
		private int m_NumParts;

		/// <summary>
		/// OtherReference
		/// </summary>
		public string OtherReference
		{
			get { return m_OtherReference;  }
			set { m_OtherReference = value; }
		}
		private string m_OtherReference;

		/// <summary>
		/// Parked
		/// </summary>
		public bool Parked
		{
			get { return m_Parked;  }
			set { m_Parked = value; }
		}
		private bool m_Parked;

		/// <summary>
		/// PaymentDate
		/// </summary>
		public System.DateTime PaymentDate
		{
			get { return m_PaymentDate;  }
			set { m_PaymentDate = value; }
		}
		private System.DateTime m_PaymentDate;

		/// <summary>
		/// PolicyNumber
		/// </summary>
		public string PolicyNumber
		{
			get { return m_PolicyNumber;  }
			set { m_PolicyNumber = value; }
		}
		private string m_PolicyNumber;

		/// <summary>
		/// ReferenceName
		/// </summary>
		public string ReferenceName
		{
			get { return m_ReferenceName;  }
			set { m_ReferenceName = value; }
		}
		private string m_ReferenceName;

		/// <summary>
		/// Registration
		/// </summary>
		public string Registration
		{
			get { return m_Registration;  }
			set { m_Registration = value; }
		}
		private string m_Registration;

		/// <summary>
		/// RepairerName
		/// </summary>
		public string RepairerName
		{
			get { return m_RepairerName;  }
			set { m_RepairerName = value; }
		}
		private string m_RepairerName;

		/// <summary>
		/// RequestNumber
		/// </summary>
		public string RequestNumber
		{
			get { return m_RequestNumber;  }
			set { m_RequestNumber = value; }
		}
		private string m_RequestNumber;

		/// <summary>
		/// SalvageCategory
		/// </summary>
		public SalvageCategoryEnum SalvageCategory
		{
			get { return m_SalvageCategory;  }
			set { m_SalvageCategory = value; }
		}
		private SalvageCategoryEnum m_SalvageCategory;

		/// <summary>
		/// State
		/// </summary>
		public AssessmentStateEnum State
		{
			get { return m_State;  }
			set { m_State = value; }
		}
		/// <summary>
		/// State holds the AssessmentStateEnum value as copied; this class applies no rules about
		/// moving between states.
		/// </summary>
		private AssessmentStateEnum m_State;

		/// <summary>
		/// TotalElectric
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalElectric
		{
			get { return m_TotalElectric;  }
			set { m_TotalElectric = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalElectric;

		/// <summary>
		/// TotalGlassUpholstery
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalGlassUpholstery
		{
			get { return m_TotalGlassUpholstery;  }
			set { m_TotalGlassUpholstery = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalGlassUpholstery;

		/// <summary>
		/// TotalLabourAmt
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalLabourAmt
		{
			get { return m_TotalLabourAmt;  }
			set { m_TotalLabourAmt = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalLabourAmt;

		/// <summary>
		/// TotalLabourPaintAmt
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalLabourPaintAmt
		{
			get { return m_TotalLabourPaintAmt;  }
			set { m_TotalLabourPaintAmt = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalLabourPaintAmt;

		/// <summary>
		/// TotalMechanical
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalMechanical
		{
			get { return m_TotalMechanical;  }
			set { m_TotalMechanical = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalMechanical;

		/// <summary>
		/// TotalPartsAmt
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalPartsAmt
		{
			get { return m_TotalPartsAmt;  }
			set { m_TotalPartsAmt = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalPartsAmt;

		/// <summary>
		/// TotalRepairLabour
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalRepairLabour
		{
			get { return m_TotalRepairLabour;  }
			set { m_TotalRepairLabour = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalRepairLabour;

		/// <summary>
		/// TotalSheetMetal
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalSheetMetal
		{
			get { return m_TotalSheetMetal;  }
			set { m_TotalSheetMetal = value; }
		}
		private Garvidor.Common.BaseEntities.Currency m_TotalSheetMetal;

		/// <summary>
		/// TotalValExcludedVat
		/// </summary>
		public int TotalValExcludedVat
		{
			get { return m_TotalValExcludedVat;  }
			set { m_TotalValExcludedVat = value; }
		}
		/// <summary>
		/// As an int, TotalValExcludedVat holds whole numbers only.
		/// </summary>
		private int m_TotalValExcludedVat;

		/// <summary>
		/// UnRead - Required!
		/// </summary>
		public bool UnRead
		{
			get { return m_UnRead;  }
			set { m_UnRead = value; }
		}
		private bool m_UnRead;

		/// <summary>
		/// UserStatus
		/// </summary>
		public string UserStatus
		{
			get { return m_UserStatus;  }
			set { m_UserStatus = value; }
		}
		private string m_UserStatus;

		/// <summary>
		/// VehicleType
		/// </summary>
		public VehicleTypeEnum VehicleType
		{
			get { return m_VehicleType;  }
			set { m_VehicleType = value; }
		}
		private VehicleTypeEnum m_VehicleType;

		/// <summary>
		/// VIN
		/// </summary>
		public string VIN
		{
			get { return m_VIN;  }
			set { m_VIN = value; }
		}
		/// <summary>
		/// VIN, VIN2 and the other strings are stored without trimming, length checks or format
		/// validation.
		/// </summary>
		private string m_VIN;

		/// <summary>
		/// VIN2
		/// </summary>
		public string VIN2
		{
			get { return m_VIN2;  }
			set { m_VIN2 = value; }
		}
		private string m_VIN2;

		/// <summary>
		/// WAN
		/// </summary>
		public string WAN
		{
			get { return m_WAN;  }
			set { m_WAN = value; }
		}
		private string m_WAN;

		/// <summary>
		/// WorkstationVersion
		/// </summary>
		public string WorkstationVersion
		{
			get { return m_WorkstationVersion;  }
			set { m_WorkstationVersion = value; }
		}
		private string m_WorkstationVersion;
	}
	#endregion
		
	#region SplitCalculationHistoryDataObject class
	/// <summary>
	/// Contains the definition of the Split Calculation History data object attributes
	/// </summary>
	[System.Serializable]
	public class SplitCalculationHistoryDataObject
	{
		/// <summary>
		/// Initializes a new instance of the Split Calculation History data object class
		/// </summary>
		/// <param name="copyFrom">Split Calculation History entity to copy the data from</param>
		public SplitCalculationHistoryDataObject(SplitCalculationHistory copyFrom)
		{
			// The key is read unconditionally, as in the other copy constructors, and the ten
			// guarded copies below follow the same skip-on-null rule.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AssessmentNumber)
				m_AssessmentNumber = copyFrom.AssessmentNumber;
			if(!copyFrom.IsNull.CalcSplitCode)
				m_CalcSplitCode = copyFrom.CalcSplitCode;
			if(!copyFrom.IsNull.DateOfCalculation)
				m_DateOfCalculation = copyFrom.DateOfCalculation;
			// When DocumentId is flagged null it stays Guid.Empty, as does SnapshotId or SessionId
			// in the same case, and CopyBack then writes Guid.Empty to the target.
			if(!copyFrom.IsNull.DocumentId)
				m_DocumentId = copyFrom.DocumentId;
			// The constructor stores the array reference that the getter returns and makes no copy
			// of its own. If that getter hands out the entity's own array, both objects share one
			// array and see each other's changes to its contents.
			if(!copyFrom.IsNull.InputData)
				m_InputData = copyFrom.InputData;
			if(!copyFrom.IsNull.Originator)
				m_Originator = copyFrom.Originator;
			if(!copyFrom.IsNull.Output90Data)
				m_Output90Data = copyFrom.Output90Data;
			// Sequence becomes 0 when flagged null, the same value a fresh object holds.
			if(!copyFrom.IsNull.Sequence)
				m_Sequence = copyFrom.Sequence;
			if(!copyFrom.IsNull.SessionId)
				m_SessionId = copyFrom.SessionId;
			if(!copyFrom.IsNull.SnapshotId)
				m_SnapshotId = copyFrom.SnapshotId;
		}

		/// <summary>
		/// Initializes a new instance of the Split Calculation History data object class
		/// </summary>
		public SplitCalculationHistoryDataObject()
		{
		}

		/// <summary>
		/// Used to copy the object attributes back to a SplitCalculationHistory entity
		/// </summary>
		/// <param name="copyTo">SplitCalculationHistory entity to copy the data to</param>
		public void CopyBack(SplitCalculationHistory copyTo)
		{
			// The key is written through OID.OBID, as in the other CopyBack methods, and a null
			// copyTo throws here.
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.CalcSplitCode = m_CalcSplitCode;
			copyTo.DateOfCalculation = m_DateOfCalculation;
			copyTo.DocumentId = m_DocumentId;
			// Both byte arrays are handed over by reference with no cloning in this method, and a
			// null array is passed through as null.
			copyTo.InputData = m_InputData;
			copyTo.Originator = m_Originator;
			copyTo.Output90Data = m_Output90Data;
			copyTo.Sequence = m_Sequence;
			copyTo.SessionId = m_SessionId;
			copyTo.SnapshotId = m_SnapshotId;
		}

		/// <summary>
		/// Key Field
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Stays Guid.Empty until the copy constructor or the setter supplies a key.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// AssessmentNumber
		/// </summary>
		public string AssessmentNumber
		{
			get { return m_AssessmentNumber;  }
			set { m_AssessmentNumber = value; }
		}
		private string m_AssessmentNumber;

		/// <summary>
		/// CalcSplitCode
		/// </summary>
		public string CalcSplitCode
		{
			get { return m_CalcSplitCode;  }
			set { m_CalcSplitCode = value; }
		}
		private string m_CalcSplitCode;

		/// <summary>
		/// DateOfCalculation
		/// </summary>
		public System.DateTime DateOfCalculation
		{
			get { return m_DateOfCalculation;  }
			set { m_DateOfCalculation = value; }
		}
		/// <summary>
		/// DateOfCalculation is DateTime.MinValue when the source flags it null or the
		/// parameterless constructor was used.
		/// </summary>
		private System.DateTime m_DateOfCalculation;

		/// <summary>
		/// DocumentId - Required!
		/// </summary>
		public System.Guid DocumentId
		{
			get { return m_DocumentId;  }
			set { m_DocumentId = value; }
		}
		private System.Guid m_DocumentId;

		/// <summary>
		/// InputData
		/// </summary>
		public byte[] InputData
		{
			get { return m_InputData;  }
			set { m_InputData = value; }
		}
		/// <summary>
		/// The array travels with the object when it is serialized, and its length is not limited
		/// or checked here.
		/// </summary>
		private byte[] m_InputData;

		/// <summary>
		/// Originator
		/// </summary>
		public string Originator
		{
			get { return m_Originator;  }
			set { m_Originator = value; }
		}
		private string m_Originator;

		/// <summary>
		/// Output90Data
		/// </summary>
		public byte[] Output90Data
		{
			get { return m_Output90Data;  }
			set { m_Output90Data = value; }
		}
		private byte[] m_Output90Data;

		/// <summary>
		/// Sequence
		/// </summary>
		public int Sequence
		{
			get { return m_Sequence;  }
			set { m_Sequence = value; }
		}
		/// <summary>
		/// Sequence carries no ordering logic in this class; it is an int copied in both
		/// directions.
		/// </summary>
		private int m_Sequence;

		/// <summary>
		/// SessionId
		/// </summary>
		public System.Guid SessionId
		{
			get { return m_SessionId;  }
			set { m_SessionId = value; }
		}
		private System.Guid m_SessionId;

		/// <summary>
		/// SnapshotId
		/// </summary>
		public System.Guid SnapshotId
		{
			get { return m_SnapshotId;  }
			set { m_SnapshotId = value; }
		}
		private System.Guid m_SnapshotId;
	}
	#endregion
		
	#region SSO_AeeActiveSessionDataObject class
	/// <summary>
	/// Contains the definition of the SSO_ Aee Active Session data object attributes
	/// </summary>
	[System.Serializable]
	public class SSO_AeeActiveSessionDataObject
	{
		/// <summary>
		/// Initializes a new instance of the SSO_ Aee Active Session data object class
		/// </summary>
		/// <param name="copyFrom">SSO_ Aee Active Session entity to copy the data from</param>
		public SSO_AeeActiveSessionDataObject(SSO_AeeActiveSession copyFrom)
		{
			// The key is copied first, then three guarded fields; a null copyFrom throws on this
			// line.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.DateCreated)
				m_DateCreated = copyFrom.DateCreated;
			if(!copyFrom.IsNull.LastAccessed)
				m_LastAccessed = copyFrom.LastAccessed;
			// copyFrom.System and IsNull.System are member accesses, so the property named System
			// causes no clash here, unlike in the initializer of m_OBID.
			if(!copyFrom.IsNull.System)
				m_System = copyFrom.System;
		}

		/// <summary>
		/// Initializes a new instance of the SSO_ Aee Active Session data object class
		/// </summary>
		public SSO_AeeActiveSessionDataObject()
		{
		}

		/// <summary>
		/// Used to copy the object attributes back to a SSO_AeeActiveSession entity
		/// </summary>
		/// <param name="copyTo">SSO_AeeActiveSession entity to copy the data to</param>
		public void CopyBack(SSO_AeeActiveSession copyTo)
		{
			// CopyBack writes all three fields without IsNull checks, so a skipped DateCreated
			// reaches the target as DateTime.MinValue.
			copyTo.OID.OBID = m_OBID;
			copyTo.DateCreated = m_DateCreated;
			copyTo.LastAccessed = m_LastAccessed;
			copyTo.System = m_System;
		}

		/// <summary>
		/// Key Field
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// global:: is needed in this initializer because, inside the class, System in an
		/// expression binds to the System property rather than the namespace, and the line would
		/// not compile. System.Guid on the property line still resolves to the namespace, because
		/// only types and namespaces are looked up in a type position.
		/// </summary>
		private System.Guid m_OBID = global::System.Guid.Empty;

		/// <summary>
		/// DateCreated - Required!
		/// </summary>
		public System.DateTime DateCreated
		{
			get { return m_DateCreated;  }
			set { m_DateCreated = value; }
		}
		/// <summary>
		/// DateCreated is marked Required, but it is DateTime.MinValue after the parameterless
		/// constructor or a flagged-null copy.
		/// </summary>
		private System.DateTime m_DateCreated;

		/// <summary>
		/// LastAccessed - Required!
		/// </summary>
		public System.DateTime LastAccessed
		{
			get { return m_LastAccessed;  }
			set { m_LastAccessed = value; }
		}
		/// <summary>
		/// LastAccessed is stored as copied; nothing here updates it when the session is used.
		/// </summary>
		private System.DateTime m_LastAccessed;

		/// <summary>
		/// System - Required!
		/// </summary>
		public SystemEnum System
		{
			get { return m_System;  }
			set { m_System = value; }
		}
		/// <summary>
		/// Holds the zero value of SystemEnum until set.
		/// </summary>
		private SystemEnum m_System;
	}
	#endregion
		
	#region SSO_AeeSessionHistoryDataObject class
	/// <summary>
	/// Contains the definition of the SSO_ Aee Session History data object attributes
	/// </summary>
	[System.Serializable]
	public class SSO_AeeSessionHistoryDataObject
	{
		/// <summary>
		/// Initializes a new instance of the SSO_ Aee Session History data object class
		/// </summary>
		/// <param name="copyFrom">SSO_ Aee Session History entity to copy the data from</param>
		public SSO_AeeSessionHistoryDataObject(SSO_AeeSessionHistory copyFrom)
		{
			// Same shape as the active-session copy: the key is copied unconditionally, then
			// EndTime, StartTime and System only when not flagged null.
			m_OBID = copyFrom.OBID;
			// When EndTime is flagged null it stays DateTime.MinValue, which is earlier than any
			// real StartTime, so EndTime minus StartTime comes out negative for such a copy.
			if(!copyFrom.IsNull.EndTime)
				m_EndTime = copyFrom.EndTime;
			if(!copyFrom.IsNull.StartTime)
				m_StartTime = copyFrom.StartTime;
			if(!copyFrom.IsNull.System)
				m_System = copyFrom.System;
		}

		/// <summary>
		/// Initializes a new instance of the SSO_ Aee Session History data object class
		/// </summary>
		public SSO_AeeSessionHistoryDataObject()
		{
		}

		/// <summary>
		/// Used to copy the object attributes back to a SSO_AeeSessionHistory entity
		/// </summary>
		/// <param name="copyTo">SSO_AeeSessionHistory entity to copy the data to</param>
		public void CopyBack(SSO_AeeSessionHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.EndTime = m_EndTime;
			copyTo.StartTime = m_StartTime;
			// All three fields are written back without checks, and no ordering between StartTime
			// and EndTime is enforced.
			copyTo.System = m_System;
		}

		/// <summary>
		/// Key Field
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// global:: is used for the same reason as in the active-session class: the System property
		/// would otherwise capture the name in this expression.
		/// </summary>
		private System.Guid m_OBID = global::System.Guid.Empty;

		/// <summary>
		/// EndTime
		/// </summary>
		public System.DateTime EndTime
		{
			get { return m_EndTime;  }
			set { m_EndTime = value; }
		}
		private System.DateTime m_EndTime;

		/// <summary>
		/// StartTime
		/// </summary>
		public System.DateTime StartTime
		{
			get { return m_StartTime;  }
			set { m_StartTime = value; }
		}
		private System.DateTime m_StartTime;

		/// <summary>
		/// System
		/// </summary>
		public SystemEnum System
		{
			get { return m_System;  }
			set { m_System = value; }
		}
		private SystemEnum m_System;
	}
	#endregion
		
	#region SSO_SystemDataObject class
	/// <summary>
	/// Contains the definition of the SSO_ System data object attributes
	/// </summary>
	[System.Serializable]
	public class SSO_SystemDataObject
	{
		/// <summary>
		/// Initializes a new instance of the SSO_ System data object class
		/// </summary>
		/// <param name="copyFrom">SSO_ System entity to copy the data from</param>
		public SSO_SystemDataObject(SSO_System copyFrom)
		{
			// The key is copied first; Image, IsActive, System and Url are each skipped when
			// flagged null.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Image)
				m_Image = copyFrom.Image;
			// IsActive stays false when flagged null, so a copied system reads as inactive in that
			// case.
			if(!copyFrom.IsNull.IsActive)
				m_IsActive = copyFrom.IsActive;
			if(!copyFrom.IsNull.System)
				m_System = copyFrom.System;
			if(!copyFrom.IsNull.Url)
				m_Url = copyFrom.Url;
		}

		/// <summary>
		/// Initializes a new instance of the SSO_ System data object class
		/// </summary>
		public SSO_SystemDataObject()
		{
		}

		/// <summary>
		/// Used to copy the object attributes back to a SSO_System entity
		/// </summary>
		/// <param name="copyTo">SSO_System entity to copy the data to</param>
		public void CopyBack(SSO_System copyTo)
		{
			// All four fields are written back, so a skipped Url or Image is written to the target
			// as null.
			copyTo.OID.OBID = m_OBID;
			copyTo.Image = m_Image;
			copyTo.IsActive = m_IsActive;
			copyTo.System = m_System;
			copyTo.Url = m_Url;
		}

		/// <summary>
		/// Key Field
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// global:: is needed here as well, because this class also has a property named System.
		/// </summary>
		private System.Guid m_OBID = global::System.Guid.Empty;

		/// <summary>
		/// Image
		/// </summary>
		public string Image
		{
			get { return m_Image;  }
			set { m_Image = value; }
		}
		/// <summary>
		/// Image is held as a string and passed through unchanged in both directions.
		/// </summary>
		private string m_Image;

		/// <summary>
		/// IsActive - Required!
		/// </summary>
		public bool IsActive
		{
			get { return m_IsActive;  }
			set { m_IsActive = value; }
		}
		private bool m_IsActive;

		/// <summary>
		/// System - Required!
		/// </summary>
		public SystemEnum System
		{
			get { return m_System;  }
			set { m_System = value; }
		}
		private SystemEnum m_System;

		/// <summary>
		/// Url
		/// </summary>
		public string Url
		{
			get { return m_Url;  }
			set { m_Url = value; }
		}
		/// <summary>
		/// Url is stored as a plain string, with no parsing or validation in this class.
		/// </summary>
		private string m_Url;
	}
	#endregion
		
}
