/*
 * Holds one dashboard row for a mailing as a DocumentEntity, tied to an assessment, company and
 * snapshot, with a mail date and the total excluding VAT. It follows the same pattern as the
 * assessment dashboard entity: properties read and write inherited Attributes entries by string
 * key, and the constructor registers the keys before building the IsNull view over them.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "DBMAIL", "DSL_DASHBOARD")]
	[Serializable]
	public class DashboardMail : DocumentEntity
	{
		public static class Attribute
		{
			public const string AssessmentId = "AssessmentId";
			public const string CompanyId = "CompanyId";
			public const string GrandTotalExcludingVat = "GrandTotalExcludingVat";
			public const string MailDate = "MailDate";
			public const string SnapshotId = "SnapshotId";
		}
		private DashboardMailIsNull m_IsNull;
		public DashboardMailIsNull IsNull
		{
			get { return m_IsNull;}
		}
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssessmentId", 0, typeof(System.Guid));
			AddAttributeInfo("CompanyId", 0, typeof(System.Guid));
			AddAttributeInfo("GrandTotalExcludingVat", 0, typeof(Garvidor.Common.BaseEntities.Currency));
			AddAttributeInfo("MailDate", 0, typeof(System.DateTime));
			AddAttributeInfo("SnapshotId", 0, typeof(System.Guid));
		}
		/// <summary>
		/// Register first, then build IsNull; reversing the two would hand IsNull a collection that
		/// lacks these five keys.
		/// </summary>
		public DashboardMail()
		{
			InitialiseAttributes();
			m_IsNull = new DashboardMailIsNull(Attributes);
		}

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
		public Garvidor.Common.BaseEntities.Currency GrandTotalExcludingVat
		{
			get { return (Garvidor.Common.BaseEntities.Currency)Attributes["GrandTotalExcludingVat"].Value; }
			set { Attributes["GrandTotalExcludingVat"].Value = value; }
		}
		/// <summary>
		/// Like the other value-type getters, this direct cast throws when the entry's Value is
		/// null.
		/// </summary>
		public System.DateTime MailDate
		{
			get { return (System.DateTime)Attributes["MailDate"].Value; }
			set { Attributes["MailDate"].Value = value; }
		}
		public System.Guid SnapshotId
		{
			get { return (System.Guid)Attributes["SnapshotId"].Value; }
			set { Attributes["SnapshotId"].Value = value; }
		}
	}
}
