/*
 * Holds one dashboard row for an assessment as a DocumentEntity: identifiers of the assessment,
 * company, site, estimator, work provider and snapshot, plus a creation date, image counts, a
 * salvage category and the money totals. Every typed property reads and writes an entry of the
 * inherited Attributes collection by its string key, so the entity keeps no field of its own apart
 * from the IsNull view. The constructor must register every key through InitialiseAttributes
 * before it builds IsNull over that collection. The nested Attribute constants give callers the
 * same keys without writing literal strings.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The persistence layer reads these three arguments; the first is shared by every entity in
	/// this document, while the second and third differ per entity.
	/// </summary>
	[PersistenceInfo("OBID", "DBLASS", "DSL_DASHBOARD")]
	[Serializable]
	public class DashboardAssessment : DocumentEntity
	{
		/// <summary>
		/// Keys for the attribute entries. Each constant equals the literal used in
		/// InitialiseAttributes and in the matching property, and all three must change together
		/// because every lookup is by exact string.
		/// </summary>
		public static class Attribute
		{
			public const string AssessmentId = "AssessmentId";
			public const string CompanyId = "CompanyId";
			public const string CreationDate = "CreationDate";
			public const string EstimatorId = "EstimatorId";
			public const string GrandTotalExcludingVat = "GrandTotalExcludingVat";
			public const string ImagesSent = "ImagesSent";
			public const string NumberImagesSent = "NumberImagesSent";
			public const string SalvageCategory = "SalvageCategory";
			public const string SiteId = "SiteId";
			public const string SnapshotId = "SnapshotId";
			public const string TotalLabour = "TotalLabour";
			public const string TotalLabourHours = "TotalLabourHours";
			public const string TotalOther = "TotalOther";
			public const string TotalPaint = "TotalPaint";
			public const string TotalParts = "TotalParts";
			public const string WorkproviderId = "WorkproviderId";
		}
		/// <summary>
		/// Assigned only in the constructor and private, so the getter always returns the instance
		/// built over this entity's Attributes.
		/// </summary>
		private DashboardAssessmentIsNull m_IsNull;
		public DashboardAssessmentIsNull IsNull
		{
			get { return m_IsNull;}
		}
		/// <summary>
		/// Registers each key with its CLR type, and every entry here passes 0 as the second
		/// argument. The properties below cast to exactly these types, so a type changed here must
		/// also change in its property.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssessmentId", 0, typeof(System.Guid));
			AddAttributeInfo("CompanyId", 0, typeof(System.Guid));
			AddAttributeInfo("CreationDate", 0, typeof(System.DateTime));
			AddAttributeInfo("EstimatorId", 0, typeof(System.Guid));
			AddAttributeInfo("GrandTotalExcludingVat", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("ImagesSent", 0, typeof(bool));
			AddAttributeInfo("NumberImagesSent", 0, typeof(int));
			AddAttributeInfo("SalvageCategory", 0, typeof(int));
			AddAttributeInfo("SiteId", 0, typeof(System.Guid));
			AddAttributeInfo("SnapshotId", 0, typeof(System.Guid));
			AddAttributeInfo("TotalLabour", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalLabourHours", 0, typeof(double));
			AddAttributeInfo("TotalOther", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalPaint", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("TotalParts", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("WorkproviderId", 0, typeof(System.Guid));
		}
		/// <summary>
		/// Order matters: IsNull is handed the Attributes collection only after every key has been
		/// registered.
		/// </summary>
		public DashboardAssessment()
		{
			InitialiseAttributes();
			m_IsNull = new DashboardAssessmentIsNull(Attributes);
		}

		/// <summary>
		/// Value-type getters such as this one unbox with a direct cast. Reading an entry whose
		/// Value is still null, or holds another boxed type, therefore throws instead of returning
		/// Guid.Empty.
		/// </summary>
		public System.Guid AssessmentId
		{
			get { return (System.Guid)Attributes["AssessmentId"].Value; }
			set { Attributes["AssessmentId"].Value = value; }
		}
		public System.Guid CompanyId
		{
			get { return (System.Guid)Attributes["CompanyId"].Value; }
			set { Attributes["CompanyId"].Value = value; }
		}
		public System.DateTime CreationDate
		{
			get { return (System.DateTime)Attributes["CreationDate"].Value; }
			set { Attributes["CreationDate"].Value = value; }
		}
		public System.Guid EstimatorId
		{
			get { return (System.Guid)Attributes["EstimatorId"].Value; }
			set { Attributes["EstimatorId"].Value = value; }
		}
		public Garvidor.Common.BaseEntities.Currency GrandTotalExcludingVat
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["GrandTotalExcludingVat"].Value; }
			set { Attributes["GrandTotalExcludingVat"].Value = value; }
		}
		public bool ImagesSent
		{
			get { return (bool)Attributes["ImagesSent"].Value; }
			set { Attributes["ImagesSent"].Value = value; }
		}
		public int NumberImagesSent
		{
			get { return (int)Attributes["NumberImagesSent"].Value; }
			set { Attributes["NumberImagesSent"].Value = value; }
		}
		public int SalvageCategory
		{
			get { return (int)Attributes["SalvageCategory"].Value; }
			set { Attributes["SalvageCategory"].Value = value; }
		}
		public System.Guid SiteId
		{
			get { return (System.Guid)Attributes["SiteId"].Value; }
			set { Attributes["SiteId"].Value = value; }
		}
		public System.Guid SnapshotId
		{
			get { return (System.Guid)Attributes["SnapshotId"].Value; }
			set { Attributes["SnapshotId"].Value = value; }
		}
		public Garvidor.Common.BaseEntities.Currency TotalLabour
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalLabour"].Value; }
			set { Attributes["TotalLabour"].Value = value; }
		}
		public double TotalLabourHours
		{
			get { return (double)Attributes["TotalLabourHours"].Value; }
			set { Attributes["TotalLabourHours"].Value = value; }
		}
		public Garvidor.Common.BaseEntities.Currency TotalOther
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalOther"].Value; }
			set { Attributes["TotalOther"].Value = value; }
		}
		public Garvidor.Common.BaseEntities.Currency TotalPaint
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalPaint"].Value; }
			set { Attributes["TotalPaint"].Value = value; }
		}
		public Garvidor.Common.BaseEntities.Currency TotalParts
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["TotalParts"].Value; }
			set { Attributes["TotalParts"].Value = value; }
		}
		public System.Guid WorkproviderId
		{
			get { return (System.Guid)Attributes["WorkproviderId"].Value; }
			set { Attributes["WorkproviderId"].Value = value; }
		}
	}
}
