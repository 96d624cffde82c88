/*
 * The SnapshotAssessmentSummary entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "SNPASM", "LEGACY_NET")]
	[Association("AuthReason", "AuthReason", 1, AggregationType.None, true)]
	[Association("InspectionType", "InspectionType", 1, AggregationType.None, true)]
	[Association("Warranty", "Warranty", 1, AggregationType.None, true)]
	[Association("WFStatus", "WFStatus", 1, AggregationType.None, true)]
	[Association("EventType", "EventType", 1, AggregationType.None, true)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.None, true)]
	public class SnapshotAssessmentSummary : DocumentEntity
	{
		private SnapshotAssessmentSummaryIsNull m_IsNull;
		public SnapshotAssessmentSummaryIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssessmentData", 0, typeof(string));
			AddAttributeInfo("AssessmentType", 0, typeof(AssessmentTypeEnum));
			AddAttributeInfo("AuthorisationStatus", 0, typeof(AuthorisationStatusEnum));
			AddAttributeInfo("BranchId", 0, typeof(int));
			AddAttributeInfo("CertificateNumber", 0, typeof(string));
			AddAttributeInfo("ClaimReferenceNumber", 0, typeof(string));
			AddAttributeInfo("Closed", 0, typeof(bool));
			AddAttributeInfo("CommercialValue", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("CompletionDate", 0, typeof(System.DateTime));
			AddAttributeInfo("DateOfIncident", 0, typeof(System.DateTime));
			AddAttributeInfo("DateOfInspection", 0, typeof(System.DateTime));
			AddAttributeInfo("DocumentId", 0, typeof(System.Guid));
			AddAttributeInfo("DocumentType", 0, typeof(DocumentTypeEnum));
			AddAttributeInfo("DVC", 0, typeof(System.DateTime));
			AddAttributeInfo("Excess", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("Franquia", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("GrandTotalIncludingVAT", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("HasCalculation", 0, typeof(bool));
			AddAttributeInfo("HasDamageNotCovered", 0, typeof(bool));
			AddAttributeInfo("HasFiscalNotes", 0, typeof(bool));
			AddAttributeInfo("HasFornecidas", 0, typeof(bool));
			AddAttributeInfo("HasMechanicParts", 0, typeof(bool));
			AddAttributeInfo("HasServiceOreder", 0, typeof(bool));
			AddAttributeInfo("InpartParts", 0, typeof(bool));
			AddAttributeInfo("InspectionSite", 0, typeof(string));
			AddAttributeInfo("InsuredValue", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("IsThidParty", 0, typeof(bool));
			AddAttributeInfo("LastUpdatedBy", 0, typeof(string));
			AddAttributeInfo("LastUpdatedDate", 0, typeof(System.DateTime));
			AddAttributeInfo("MailMessageType", 0, typeof(MailMessageTypeEnum));
			AddAttributeInfo("ManufacturerName", 0, typeof(string));
			AddAttributeInfo("ManufacturerYear", 0, typeof(int));
			AddAttributeInfo("ManufModelVerCode", 0, typeof(string));
			AddAttributeInfo("ModelName", 0, typeof(string));
			AddAttributeInfo("NumParts", 0, typeof(int));
			AddAttributeInfo("OtherReference", 0, typeof(string));
			AddAttributeInfo("Parked", 0, typeof(bool));
			AddAttributeInfo("PaymentDate", 0, typeof(System.DateTime));
			AddAttributeInfo("PolicyNumber", 0, typeof(string));
			AddAttributeInfo("ReferenceName", 0, typeof(string));
			AddAttributeInfo("Registration", 0, typeof(string));
			AddAttributeInfo("RepairerName", 0, typeof(string));
			AddAttributeInfo("RequestNumber", 0, typeof(string));
			AddAttributeInfo("SalvageCategory", 0, typeof(SalvageCategoryEnum));
			AddAttributeInfo("State", 0, typeof(AssessmentStateEnum));
			AddAttributeInfo("TotalElectric", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalGlassUpholstery", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalLabourAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalLabourPaintAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalMechanical", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalPartsAmt", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalRepairLabour", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalSheetMetal", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalValExcludedVat", 0, typeof(int));
			AddAttributeInfo("UnRead", 0, typeof(bool));
			AddAttributeInfo("UserStatus", 0, typeof(string));
			AddAttributeInfo("VehicleType", 0, typeof(VehicleTypeEnum));
			AddAttributeInfo("VIN", 0, typeof(string));
			AddAttributeInfo("VIN2", 0, typeof(string));
			AddAttributeInfo("WAN", 0, typeof(string));
			AddAttributeInfo("WorkstationVersion", 0, typeof(string));
		}

		public SnapshotAssessmentSummary()
		{
			InitialiseAttributes();
			m_IsNull = new SnapshotAssessmentSummaryIsNull(Attributes);
		}

		public static class Association
		{
			public const string AuthReason = "AuthReason";
			public const string InspectionType = "InspectionType";
			public const string Warranty = "Warranty";
		}

		public static class Attribute
		{
			public const string AssessmentData = "AssessmentData";
			public const string AssessmentType = "AssessmentType";
			public const string AuthorisationStatus = "AuthorisationStatus";
			public const string BranchId = "BranchId";
			public const string CertificateNumber = "CertificateNumber";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string Closed = "Closed";
			public const string CommercialValue = "CommercialValue";
			public const string CompletionDate = "CompletionDate";
			public const string DateOfIncident = "DateOfIncident";
			public const string DateOfInspection = "DateOfInspection";
			public const string DocumentId = "DocumentId";
			public const string DocumentType = "DocumentType";
			public const string DVC = "DVC";
			public const string Excess = "Excess";
			public const string Franquia = "Franquia";
			public const string GrandTotalIncludingVAT = "GrandTotalIncludingVAT";
			public const string HasCalculation = "HasCalculation";
			public const string HasDamageNotCovered = "HasDamageNotCovered";
			public const string HasFiscalNotes = "HasFiscalNotes";
			public const string HasFornecidas = "HasFornecidas";
			public const string HasMechanicParts = "HasMechanicParts";
			public const string HasServiceOreder = "HasServiceOreder";
			public const string InpartParts = "InpartParts";
			public const string InspectionSite = "InspectionSite";
			public const string InsuredValue = "InsuredValue";
			public const string IsThidParty = "IsThidParty";
			public const string LastUpdatedBy = "LastUpdatedBy";
			public const string LastUpdatedDate = "LastUpdatedDate";
			public const string MailMessageType = "MailMessageType";
			public const string ManufacturerName = "ManufacturerName";
			public const string ManufacturerYear = "ManufacturerYear";
			public const string ManufModelVerCode = "ManufModelVerCode";
			public const string ModelName = "ModelName";
			public const string NumParts = "NumParts";
			public const string OtherReference = "OtherReference";
			public const string Parked = "Parked";
			public const string PaymentDate = "PaymentDate";
			public const string PolicyNumber = "PolicyNumber";
			public const string ReferenceName = "ReferenceName";
			public const string Registration = "Registration";
			public const string RepairerName = "RepairerName";
			public const string RequestNumber = "RequestNumber";
			public const string SalvageCategory = "SalvageCategory";
			public const string State = "State";
			public const string TotalElectric = "TotalElectric";
			public const string TotalGlassUpholstery = "TotalGlassUpholstery";
			public const string TotalLabourAmt = "TotalLabourAmt";
			public const string TotalLabourPaintAmt = "TotalLabourPaintAmt";
			public const string TotalMechanical = "TotalMechanical";
			public const string TotalPartsAmt = "TotalPartsAmt";
			public const string TotalRepairLabour = "TotalRepairLabour";
			public const string TotalSheetMetal = "TotalSheetMetal";
			public const string TotalValExcludedVat = "TotalValExcludedVat";
			public const string UnRead = "UnRead";
			public const string UserStatus = "UserStatus";
			public const string VehicleType = "VehicleType";
			public const string VIN = "VIN";
			public const string VIN2 = "VIN2";
			public const string WAN = "WAN";
			public const string WorkstationVersion = "WorkstationVersion";
		}

		public string AssessmentData
		{
			get { return Attributes["AssessmentData"].Value as string; }
			set { Attributes["AssessmentData"].Value = value; }
		}

		public AssessmentTypeEnum AssessmentType
		{
			get { return (AssessmentTypeEnum)Attributes["AssessmentType"].Value; }
			set { Attributes["AssessmentType"].Value = value; }
		}

		public AuthorisationStatusEnum AuthorisationStatus
		{
			get { return (AuthorisationStatusEnum)Attributes["AuthorisationStatus"].Value; }
			set { Attributes["AuthorisationStatus"].Value = value; }
		}

		public int BranchId
		{
			get { return (int)Attributes["BranchId"].Value; }
			set { Attributes["BranchId"].Value = value; }
		}

		public string CertificateNumber
		{
			get { return Attributes["CertificateNumber"].Value as string; }
			set { Attributes["CertificateNumber"].Value = value; }
		}

		public string ClaimReferenceNumber
		{
			get { return Attributes["ClaimReferenceNumber"].Value as string; }
			set { Attributes["ClaimReferenceNumber"].Value = value; }
		}

		public bool Closed
		{
			get { return (bool)Attributes["Closed"].Value; }
			set { Attributes["Closed"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency CommercialValue
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["CommercialValue"].Value; }
			set { Attributes["CommercialValue"].Value = value; }
		}

		public System.DateTime CompletionDate
		{
			get { return (System.DateTime)Attributes["CompletionDate"].Value; }
			set { Attributes["CompletionDate"].Value = value; }
		}

		public System.DateTime DateOfIncident
		{
			get { return (System.DateTime)Attributes["DateOfIncident"].Value; }
			set { Attributes["DateOfIncident"].Value = value; }
		}

		public System.DateTime DateOfInspection
		{
			get { return (System.DateTime)Attributes["DateOfInspection"].Value; }
			set { Attributes["DateOfInspection"].Value = value; }
		}

		public System.Guid DocumentId
		{
			get { return (System.Guid)Attributes["DocumentId"].Value; }
			set { Attributes["DocumentId"].Value = value; }
		}

		public DocumentTypeEnum DocumentType
		{
			get { return (DocumentTypeEnum)Attributes["DocumentType"].Value; }
			set { Attributes["DocumentType"].Value = value; }
		}

		public System.DateTime DVC
		{
			get { return (System.DateTime)Attributes["DVC"].Value; }
			set { Attributes["DVC"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency Excess
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["Excess"].Value; }
			set { Attributes["Excess"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency Franquia
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["Franquia"].Value; }
			set { Attributes["Franquia"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency GrandTotalIncludingVAT
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["GrandTotalIncludingVAT"].Value; }
			set { Attributes["GrandTotalIncludingVAT"].Value = value; }
		}

		public bool HasCalculation
		{
			get { return (bool)Attributes["HasCalculation"].Value; }
			set { Attributes["HasCalculation"].Value = value; }
		}

		public bool HasDamageNotCovered
		{
			get { return (bool)Attributes["HasDamageNotCovered"].Value; }
			set { Attributes["HasDamageNotCovered"].Value = value; }
		}

		public bool HasFiscalNotes
		{
			get { return (bool)Attributes["HasFiscalNotes"].Value; }
			set { Attributes["HasFiscalNotes"].Value = value; }
		}

		public bool HasFornecidas
		{
			get { return (bool)Attributes["HasFornecidas"].Value; }
			set { Attributes["HasFornecidas"].Value = value; }
		}

		public bool HasMechanicParts
		{
			get { return (bool)Attributes["HasMechanicParts"].Value; }
			set { Attributes["HasMechanicParts"].Value = value; }
		}

		public bool HasServiceOreder
		{
			get { return (bool)Attributes["HasServiceOreder"].Value; }
			set { Attributes["HasServiceOreder"].Value = value; }
		}

		public bool InpartParts
		{
			get { return (bool)Attributes["InpartParts"].Value; }
			set { Attributes["InpartParts"].Value = value; }
		}

		public string InspectionSite
		{
			get { return Attributes["InspectionSite"].Value as string; }
			set { Attributes["InspectionSite"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency InsuredValue
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["InsuredValue"].Value; }
			set { Attributes["InsuredValue"].Value = value; }
		}

		public bool IsThidParty
		{
			get { return (bool)Attributes["IsThidParty"].Value; }
			set { Attributes["IsThidParty"].Value = value; }
		}

		public string LastUpdatedBy
		{
			get { return Attributes["LastUpdatedBy"].Value as string; }
			set { Attributes["LastUpdatedBy"].Value = value; }
		}

		public System.DateTime LastUpdatedDate
		{
			get { return (System.DateTime)Attributes["LastUpdatedDate"].Value; }
			set { Attributes["LastUpdatedDate"].Value = value; }
		}

		public MailMessageTypeEnum MailMessageType
		{
			get { return (MailMessageTypeEnum)Attributes["MailMessageType"].Value; }
			set { Attributes["MailMessageType"].Value = value; }
		}

		public string ManufacturerName
		{
			get { return Attributes["ManufacturerName"].Value as string; }
			set { Attributes["ManufacturerName"].Value = value; }
		}

		public int ManufacturerYear
		{
			get { return (int)Attributes["ManufacturerYear"].Value; }
			set { Attributes["ManufacturerYear"].Value = value; }
		}

		public string ManufModelVerCode
		{
			get { return Attributes["ManufModelVerCode"].Value as string; }
			set { Attributes["ManufModelVerCode"].Value = value; }
		}

		public string ModelName
		{
			get { return Attributes["ModelName"].Value as string; }
			set { Attributes["ModelName"].Value = value; }
		}

		public int NumParts
		{
			get { return (int)Attributes["NumParts"].Value; }
			set { Attributes["NumParts"].Value = value; }
		}

		public string OtherReference
		{
			get { return Attributes["OtherReference"].Value as string; }
			set { Attributes["OtherReference"].Value = value; }
		}

		public bool Parked
		{
			get { return (bool)Attributes["Parked"].Value; }
			set { Attributes["Parked"].Value = value; }
		}

		public System.DateTime PaymentDate
		{
			get { return (System.DateTime)Attributes["PaymentDate"].Value; }
			set { Attributes["PaymentDate"].Value = value; }
		}

		public string PolicyNumber
		{
			get { return Attributes["PolicyNumber"].Value as string; }
			set { Attributes["PolicyNumber"].Value = value; }
		}

		public string ReferenceName
		{
			get { return Attributes["ReferenceName"].Value as string; }
			set { Attributes["ReferenceName"].Value = value; }
		}

		public string Registration
		{
			get { return Attributes["Registration"].Value as string; }
			set { Attributes["Registration"].Value = value; }
		}

		public string RepairerName
		{
			get { return Attributes["RepairerName"].Value as string; }
			set { Attributes["RepairerName"].Value = value; }
		}

		public string RequestNumber
		{
			get { return Attributes["RequestNumber"].Value as string; }
			set { Attributes["RequestNumber"].Value = value; }
		}

		public SalvageCategoryEnum SalvageCategory
		{
			get { return (SalvageCategoryEnum)Attributes["SalvageCategory"].Value; }
			set { Attributes["SalvageCategory"].Value = value; }
		}

		public AssessmentStateEnum State
		{
			get { return (AssessmentStateEnum)Attributes["State"].Value; }
			set { Attributes["State"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalElectric
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalElectric"].Value; }
			set { Attributes["TotalElectric"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalGlassUpholstery
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalGlassUpholstery"].Value; }
			set { Attributes["TotalGlassUpholstery"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalLabourAmt
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalLabourAmt"].Value; }
			set { Attributes["TotalLabourAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalLabourPaintAmt
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalLabourPaintAmt"].Value; }
			set { Attributes["TotalLabourPaintAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalMechanical
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalMechanical"].Value; }
			set { Attributes["TotalMechanical"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalPartsAmt
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalPartsAmt"].Value; }
			set { Attributes["TotalPartsAmt"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalRepairLabour
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalRepairLabour"].Value; }
			set { Attributes["TotalRepairLabour"].Value = value; }
		}

		public Garvidor.Common.BaseEntities.Currency TotalSheetMetal
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalSheetMetal"].Value; }
			set { Attributes["TotalSheetMetal"].Value = value; }
		}

		public int TotalValExcludedVat
		{
			get { return (int)Attributes["TotalValExcludedVat"].Value; }
			set { Attributes["TotalValExcludedVat"].Value = value; }
		}

		public bool UnRead
		{
			get { return (bool)Attributes["UnRead"].Value; }
			set { Attributes["UnRead"].Value = value; }
		}

		public string UserStatus
		{
			get { return Attributes["UserStatus"].Value as string; }
			set { Attributes["UserStatus"].Value = value; }
		}

		public VehicleTypeEnum VehicleType
		{
			get { return (VehicleTypeEnum)Attributes["VehicleType"].Value; }
			set { Attributes["VehicleType"].Value = value; }
		}

		public string VIN
		{
			get { return Attributes["VIN"].Value as string; }
			set { Attributes["VIN"].Value = value; }
		}

		public string VIN2
		{
			get { return Attributes["VIN2"].Value as string; }
			set { Attributes["VIN2"].Value = value; }
		}

		public string WAN
		{
			get { return Attributes["WAN"].Value as string; }
			set { Attributes["WAN"].Value = value; }
		}

		public string WorkstationVersion
		{
			get { return Attributes["WorkstationVersion"].Value as string; }
			set { Attributes["WorkstationVersion"].Value = value; }
		}

		public AuthReason AuthReason
		{
			get { return (AuthReason)Associated["AuthReason"].AsObject; }
			set { Associated["AuthReason"].AsList.Replace(value); }
		}

		public InspectionType InspectionType
		{
			get { return (InspectionType)Associated["InspectionType"].AsObject; }
			set { Associated["InspectionType"].AsList.Replace(value); }
		}

		public Warranty Warranty
		{
			get { return (Warranty)Associated["Warranty"].AsObject; }
			set { Associated["Warranty"].AsList.Replace(value); }
		}
	
		public WFStatus WFStatus
		{
			get { return (WFStatus)Associated["WFStatus"].AsObject; }
			set { Associated["WFStatus"].AsList.Replace(value); }
		}

		public EventType EventType
		{
			get { return (EventType)Associated["EventType"].AsObject; }
			set { Associated["EventType"].AsList.Replace(value); }
		}
}
}
