/*
 * Carries no attributes of its own, because InitialiseAttributes is empty. The IsNull helper is
 * therefore built over whatever Attributes the base class supplies. The only data the class holds
 * is the MasterList_SiteId association.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	// This class is used to detemine if Prredictive Authorisation is switched
	// on or off
	[Serializable()]
	[PersistenceInfo("OBID", "AUDPAS", "DSL_AUDIT")]
	[AssociationAttribute("MasterList_SiteId", typeof(MasterList_SiteId), 1, AggregationType.Composition, true)]
	public class AuditPredictiveAuthSite: DocumentEntity
	{
		private AuditPredictiveAuthSiteIsNull m_IsNull;
		public AuditPredictiveAuthSiteIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
		}
		public AuditPredictiveAuthSite(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditPredictiveAuthSiteIsNull(Attributes);
		}		
		//association accesor properties
		public MasterList_SiteId MasterList_SiteId
		{
			// Reads through AsObject and writes by replacing the contents of the AsList view under
			// the same key.
			get { return (MasterList_SiteId)(Associated["MasterList_SiteId"].AsObject); }
			set { Associated["MasterList_SiteId"].AsList.Replace(value); }
		}

		//association names
		public static class Association
		{
			public const string MasterList_SiteId = "MasterList_SiteId";
		}
	}
}
