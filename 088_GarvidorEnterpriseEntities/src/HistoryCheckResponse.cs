/*
 * A persistent entity holding 24 attributes in the inherited Attributes collection, including
 * claim, policy, vehicle and repair-cost values. The constructor registers each attribute's name,
 * size and type, then wraps the collection in HistoryCheckResponseIsNull, and every property is a
 * typed cast over one named entry. No associations are declared; the linked assessment, company
 * and snapshot are held as Guid attributes. BranchID is the one property kept outside the
 * attribute collection.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{     
	[Serializable()]
	[PersistenceInfo("OBID", "HISCKR", "LEGACY_NET")] 
	public class HistoryCheckResponse: DocumentEntity
	{
		/// <summary>
		/// These are the keys for all 24 attributes, listed in the same order they are registered
		/// in InitialiseAttributes.
		/// </summary>
		public static class Attribute
		{
			public const string AccidentDate = "AccidentDate";
			public const string Assessment = "Assessment";
			public const string AssessmentChar = "AssessmentChar";
			public const string AssessmentNumber = "AssessmentNumber";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string CompanyID = "CompanyID";
			public const string CreationDate = "CreationDate";
			public const string DataSource = "DataSource";
			public const string EngineNumber = "EngineNumber";
			public const string InsuredName = "InsuredName";
			public const string Manufacturer = "Manufacturer";
			public const string Mileage = "Mileage";
			public const string Model = "Model";
			public const string Originator = "Originator";
			public const string PolicyNumber = "PolicyNumber";
			public const string Registration = "Registration";
			public const string RepairCostExVAT = "RepairCostExVAT";
			public const string RepairCostIncVAT = "RepairCostIncVAT";
			public const string SalvageCategory = "SalvageCategory";
			public const string SnapshotID = "SnapshotID";
			public const string VersionDate = "VersionDate";
			public const string VIN = "VIN";
			public const string WorkProviderCode = "WorkProviderCode";
			public const string WorkproviderReference = "WorkproviderReference";

		}//End Attribute class 

		/// <summary>
		/// This is the null-tracking view over Attributes, and HistoryCheckResponseIsNull receives
		/// the collection only after it is populated.
		/// </summary>
		private HistoryCheckResponseIsNull m_IsNull;
		
        /// <summary>
        /// A plain auto-property that is not registered with AddAttributeInfo, so it has no
        /// Attributes entry and no Attribute key constant.
        /// </summary>
        public int BranchID { get; set; } 

		public HistoryCheckResponseIsNull IsNull
		{
			get{return	m_IsNull;}
		}

		/// <summary>
		/// String attributes carry a maximum size, such as VIN 17 and AssessmentNumber 8. Guid,
		/// DateTime, numeric, Currency and enum attributes are registered with 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AccidentDate", 0, typeof(DateTime));
			// The related assessment is kept as a bare Guid value rather than an association, so
			// this class has no Associated entry or navigation property for it.
			AddAttributeInfo("Assessment", 0, typeof(System.Guid));
			AddAttributeInfo("AssessmentChar", 40, typeof(String));
			AddAttributeInfo("AssessmentNumber", 8, typeof(String));
			AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
			AddAttributeInfo("CompanyID", 0, typeof(System.Guid));
			AddAttributeInfo("CreationDate", 0, typeof(DateTime));
			AddAttributeInfo("DataSource", 8, typeof(String));
			AddAttributeInfo("EngineNumber", 35, typeof(String));
			AddAttributeInfo("InsuredName", 100, typeof(String));
			AddAttributeInfo("Manufacturer", 30, typeof(String));
			AddAttributeInfo("Mileage", 0, typeof(Int32));
			AddAttributeInfo("Model", 30, typeof(String));
			AddAttributeInfo("Originator", 8, typeof(String));
			AddAttributeInfo("PolicyNumber", 50, typeof(String));
			AddAttributeInfo("Registration", 30, typeof(String));
			AddAttributeInfo("RepairCostExVAT", 0, typeof(Currency));
			AddAttributeInfo("RepairCostIncVAT", 0, typeof(Currency));
			AddAttributeInfo("SalvageCategory", 0, typeof(SalvageCategoryEnum));
			AddAttributeInfo("SnapshotID", 0, typeof(System.Guid));
			AddAttributeInfo("VersionDate", 0, typeof(DateTime));
			AddAttributeInfo("VIN", 17, typeof(String));
			AddAttributeInfo("WorkProviderCode", 0, typeof(Int32));
			AddAttributeInfo("WorkproviderReference", 50, typeof(String));
		}//End of InitialiseAttributes method

		/// <summary>
		/// Order matters here: building the IsNull wrapper before InitialiseAttributes would hand
		/// it a collection without these entries.
		/// </summary>
		public HistoryCheckResponse()
		{			
			InitialiseAttributes();
			m_IsNull = new HistoryCheckResponseIsNull(Attributes);	
		}

		/// <summary>
		/// Non-string getters unbox the stored object to the registered type, while string getters
		/// use as and give null for anything else.
		/// </summary>
		public DateTime AccidentDate
		{
			get{return (DateTime)Attributes["AccidentDate"].Value;}
			set{Attributes["AccidentDate"].Value = value;}
		}

		public System.Guid Assessment
		{
			get{return (System.Guid)Attributes["Assessment"].Value;}
			set{Attributes["Assessment"].Value = value;}
		}

		public String AssessmentChar
		{
			get{return Attributes["AssessmentChar"].Value as String;}
			set{Attributes["AssessmentChar"].Value = value;}
		}

		public String AssessmentNumber
		{
			get{return Attributes["AssessmentNumber"].Value as String;}
			set{Attributes["AssessmentNumber"].Value = value;}
		}

		public String ClaimReferenceNumber
		{
			get{return Attributes["ClaimReferenceNumber"].Value as String;}
			set{Attributes["ClaimReferenceNumber"].Value = value;}
		}

		public System.Guid CompanyID
		{
			get{return (System.Guid)Attributes["CompanyID"].Value;}
			set{Attributes["CompanyID"].Value = value;}
		}

		public DateTime CreationDate
		{
			get{return (DateTime)Attributes["CreationDate"].Value;}
			set{Attributes["CreationDate"].Value = value;}
		}

		public String DataSource
		{
			get{return Attributes["DataSource"].Value as String;}
			set{Attributes["DataSource"].Value = value;}
		}

		public String EngineNumber
		{
			get{return Attributes["EngineNumber"].Value as String;}
			set{Attributes["EngineNumber"].Value = value;}
		}

		public String InsuredName
		{
			get{return Attributes["InsuredName"].Value as String;}
			set{Attributes["InsuredName"].Value = value;}
		}

		public String Manufacturer
		{
			get{return Attributes["Manufacturer"].Value as String;}
			set{Attributes["Manufacturer"].Value = value;}
		}

		public Int32 Mileage
		{
			get{return (Int32)Attributes["Mileage"].Value;}
			set{Attributes["Mileage"].Value = value;}
		}

		public String Model
		{
			get{return Attributes["Model"].Value as String;}
			set{Attributes["Model"].Value = value;}
		}

		public String Originator
		{
			get{return Attributes["Originator"].Value as String;}
			set{Attributes["Originator"].Value = value;}
		}

		public String PolicyNumber
		{
			get{return Attributes["PolicyNumber"].Value as String;}
			set{Attributes["PolicyNumber"].Value = value;}
		}

		public String Registration
		{
			get{return Attributes["Registration"].Value as String;}
			set{Attributes["Registration"].Value = value;}
		}

		/// <summary>
		/// Both repair costs use the Currency type and are stored independently, and nothing here
		/// derives one from the other.
		/// </summary>
		public Currency RepairCostExVAT
		{
			get{return (Currency)Attributes["RepairCostExVAT"].Value;}
			set{Attributes["RepairCostExVAT"].Value = value;}
		}

		public Currency RepairCostIncVAT
		{
			get{return (Currency)Attributes["RepairCostIncVAT"].Value;}
			set{Attributes["RepairCostIncVAT"].Value = value;}
		}

		/// <summary>
		/// The stored value is cast to SalvageCategoryEnum, which is the type registered for it in
		/// InitialiseAttributes.
		/// </summary>
		public SalvageCategoryEnum SalvageCategory
		{
			get{return (SalvageCategoryEnum)Attributes["SalvageCategory"].Value;}
			set{Attributes["SalvageCategory"].Value = value;}
		}

		/// <summary>
		/// SnapshotID, like Assessment and CompanyID, is a Guid attribute rather than an
		/// association.
		/// </summary>
		public System.Guid SnapshotID
		{
			get{return (System.Guid)Attributes["SnapshotID"].Value;}
			set{Attributes["SnapshotID"].Value = value;}
		}

		public DateTime VersionDate
		{
			get{return (DateTime)Attributes["VersionDate"].Value;}
			set{Attributes["VersionDate"].Value = value;}
		}

		public String VIN
		{
			get{return Attributes["VIN"].Value as String;}
			set{Attributes["VIN"].Value = value;}
		}

		/// <summary>
		/// WorkProviderCode is an Int32, while WorkproviderReference is a String of up to 50. The
		/// two keys also differ in the case of the letter p, so each must be used exactly as
		/// spelled.
		/// </summary>
		public Int32 WorkProviderCode
		{
			get{return (Int32)Attributes["WorkProviderCode"].Value;}
			set{Attributes["WorkProviderCode"].Value = value;}
		}

		public String WorkproviderReference
		{
			get{return Attributes["WorkproviderReference"].Value as String;}
			set{Attributes["WorkproviderReference"].Value = value;}
		}
	}//End of class HistoryCheckResponse 
}//End of namespace Garvidor.Enterprise.Entities
