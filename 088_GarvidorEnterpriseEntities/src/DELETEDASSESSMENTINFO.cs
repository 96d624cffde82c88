/*
 * Keeps a record of an assessment after its deletion: its numbers and references, the work
 * provider, assignee and state keys, manufacturer and model text, the creation, calculation,
 * update and deletion dates, and the totals with and without VAT. As in the other entities, each
 * property maps to an entry of the inherited Attributes collection by string key, and the
 * constructor registers those entries before building the IsNull view. String properties read with
 * as and value-type properties with a direct cast, so the two kinds behave differently when a
 * value is missing.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Unlike the other entities in this document, this persistence attribute takes two arguments
	/// rather than three.
	/// </summary>
	[PersistenceInfo("OBID", "DELAIF")]
	[Serializable]
	public class DELETEDASSESSMENTINFO : DocumentEntity
	{
		/// <summary>
		/// GrandTotalExcludingVAT and GrandTotalIncludingVAT end in upper-case VAT, while the
		/// dashboard entities spell it Vat, so these constants cannot be shared across the classes.
		/// </summary>
		public static class Attribute
		{
			public const string AssessmentNumber = "AssessmentNumber";
			public const string AssignedToFK = "AssignedToFK";
			public const string CalculationDate = "CalculationDate";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string CreationDate = "CreationDate";
			public const string CreatorSiteId = "CreatorSiteId";
			public const string CustomerNumber = "CustomerNumber";
			public const string DateDeleted = "DateDeleted";
			public const string GrandTotalExcludingVAT = "GrandTotalExcludingVAT";
			public const string GrandTotalIncludingVAT = "GrandTotalIncludingVAT";
			public const string InternalReference = "InternalReference";
			public const string LastUpdatedBy = "LastUpdatedBy";
			public const string LastUpdatedDate = "LastUpdatedDate";
			public const string ManufacturerText = "ManufacturerText";
			public const string ModelText = "ModelText";
			public const string StateFK = "StateFK";
			public const string WAN = "WAN";
			public const string WorkProviderFK = "WorkProviderFK";
		}
		private DELETEDASSESSMENTINFOIsNull m_IsNull;
		public DELETEDASSESSMENTINFOIsNull IsNull
		{
			get { return m_IsNull;}
		}
		/// <summary>
		/// Here the second argument is nonzero for every string key and for the two Guid keys
		/// ending in FK. It is 0 for the dates, the totals and StateFK, whereas the dashboard
		/// entities pass 0 for every key.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssessmentNumber", 8, typeof(string));
			AddAttributeInfo("AssignedToFK", 16, typeof(System.Guid));
			AddAttributeInfo("CalculationDate", 0, typeof(System.DateTime));
			AddAttributeInfo("ClaimReferenceNumber", 50, typeof(string));
			AddAttributeInfo("CreationDate", 0, typeof(System.DateTime));
			AddAttributeInfo("CreatorSiteId", 8, typeof(string));
			AddAttributeInfo("CustomerNumber", 6, typeof(string));
			AddAttributeInfo("DateDeleted", 0, typeof(System.DateTime));
			AddAttributeInfo("GrandTotalExcludingVAT", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("GrandTotalIncludingVAT", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("InternalReference", 75, typeof(string));
			AddAttributeInfo("LastUpdatedBy", 25, typeof(string));
			AddAttributeInfo("LastUpdatedDate", 0, typeof(System.DateTime));
			AddAttributeInfo("ManufacturerText", 20, typeof(string));
			AddAttributeInfo("ModelText", 20, typeof(string));
			AddAttributeInfo("StateFK", 0, typeof(int));
			AddAttributeInfo("WAN", 20, typeof(string));
			AddAttributeInfo("WorkProviderFK", 16, typeof(System.Guid));
		}
		/// <summary>
		/// IsNull needs the registered entries, so InitialiseAttributes must stay first.
		/// </summary>
		public DELETEDASSESSMENTINFO()
		{
			InitialiseAttributes();
			m_IsNull = new DELETEDASSESSMENTINFOIsNull(Attributes);
		}

		/// <summary>
		/// String getters use as, so an unset or non-string Value comes back as null instead of
		/// throwing; callers must handle null for every string property here.
		/// </summary>
		public string AssessmentNumber
		{
			get { return Attributes["AssessmentNumber"].Value as string; }
			set { Attributes["AssessmentNumber"].Value = value; }
		}
		/// <summary>
		/// The FK Guid keys are read with a direct cast, so an unset Value throws rather than
		/// yielding Guid.Empty.
		/// </summary>
		public System.Guid AssignedToFK
		{
			get { return (System.Guid)Attributes["AssignedToFK"].Value; }
			set { Attributes["AssignedToFK"].Value = value; }
		}
		public System.DateTime CalculationDate
		{
			get { return (System.DateTime)Attributes["CalculationDate"].Value; }
			set { Attributes["CalculationDate"].Value = value; }
		}
		public string ClaimReferenceNumber
		{
			get { return Attributes["ClaimReferenceNumber"].Value as string; }
			set { Attributes["ClaimReferenceNumber"].Value = value; }
		}
		public System.DateTime CreationDate
		{
			get { return (System.DateTime)Attributes["CreationDate"].Value; }
			set { Attributes["CreationDate"].Value = value; }
		}
		public string CreatorSiteId
		{
			get { return Attributes["CreatorSiteId"].Value as string; }
			set { Attributes["CreatorSiteId"].Value = value; }
		}
		public string CustomerNumber
		{
			get { return Attributes["CustomerNumber"].Value as string; }
			set { Attributes["CustomerNumber"].Value = value; }
		}
		public System.DateTime DateDeleted
		{
			get { return (System.DateTime)Attributes["DateDeleted"].Value; }
			set { Attributes["DateDeleted"].Value = value; }
		}
		/// <summary>
		/// Currency comes from the base entities library. The getter casts whatever is stored, so a
		/// value stored as another numeric type fails the cast.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency GrandTotalExcludingVAT
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["GrandTotalExcludingVAT"].Value; }
			set { Attributes["GrandTotalExcludingVAT"].Value = value; }
		}
		public Garvidor.Common.BaseEntities.Currency GrandTotalIncludingVAT
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["GrandTotalIncludingVAT"].Value; }
			set { Attributes["GrandTotalIncludingVAT"].Value = value; }
		}
		public string InternalReference
		{
			get { return Attributes["InternalReference"].Value as string; }
			set { Attributes["InternalReference"].Value = value; }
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
		public string ManufacturerText
		{
			get { return Attributes["ManufacturerText"].Value as string; }
			set { Attributes["ManufacturerText"].Value = value; }
		}
		public string ModelText
		{
			get { return Attributes["ModelText"].Value as string; }
			set { Attributes["ModelText"].Value = value; }
		}
		/// <summary>
		/// StateFK is a plain int, not a Guid like the other FK keys. It is unboxed directly, so a
		/// null Value throws.
		/// </summary>
		public int StateFK
		{
			get { return (int)Attributes["StateFK"].Value; }
			set { Attributes["StateFK"].Value = value; }
		}
		public string WAN
		{
			get { return Attributes["WAN"].Value as string; }
			set { Attributes["WAN"].Value = value; }
		}
		public System.Guid WorkProviderFK
		{
			get { return (System.Guid)Attributes["WorkProviderFK"].Value; }
			set { Attributes["WorkProviderFK"].Value = value; }
		}
	}
}
