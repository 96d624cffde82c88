/*
 * Describes a route for one RecipientTerminalId that holds a list of AuditDestination rows and
 * belongs to an AuditRuleSet. It also keeps an IsDeleted flag and a LastUpdated time, and nothing
 * in this class sets either one on its own. The destination list has no setter, so its contents
 * change only through the EntityList that the getter returns.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[AssociationAttribute("AuditRuleSet", "AuditRuleSet", 1, AggregationType.Composition, true)]
	[AssociationAttribute("AuditDestination", "AuditDestination", 0, AggregationType.None, true)]
	[PersistenceInfo("OBID", "AUEOUT", "DSL_AUDIT")]
	public class AuditMultiRoute: DocumentEntity
	{
		private AuditMultiRouteIsNull m_IsNull;
		public AuditMultiRouteIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("RecipientTerminalId", 8, typeof(string));
			AddAttributeInfo("IsDeleted", 0, typeof(bool));
			AddAttributeInfo("LastUpdated", 0, typeof(DateTime));
		}
		public AuditMultiRoute(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditMultiRouteIsNull(Attributes);
		}
		// attribute accesor properties
		public string  RecipientTerminalId
		{
			get { return  Attributes["RecipientTerminalId"].Value as string; }
			set { Attributes["RecipientTerminalId"].Value = value; }
		}
		public bool  IsDeleted
		{
			// IsDeleted and LastUpdated are value types, so these getters throw if the attribute
			// holds null.
			get { return  (bool)Attributes["IsDeleted"].Value; }
			set { Attributes["IsDeleted"].Value = value; }
		}
		public System.DateTime  LastUpdated
		{
			get { return  (System.DateTime)Attributes["LastUpdated"].Value; }
			set { Attributes["LastUpdated"].Value = value; }
		}
		
		//association accesor properties
		public AuditRuleSet AuditRuleSet
		{
			get { return (AuditRuleSet)(Associated["AuditRuleSet"].AsObject); }
			set { Associated["AuditRuleSet"].AsList.Replace(value); }
		}
		public EntityList<AuditDestination> AuditDestination
		{
			// The list is keyed AuditDestination, the same key that AuditDestination declares for
			// its link back to this class.
			get { return (EntityList<AuditDestination>)(Associated["AuditDestination"].AsList); }
		}

		//association names
		public static class Association
		{
			public const string AuditRuleSet = "AuditRuleSet";
			public const string AuditDestination = "AuditDestination";

		}

		//attribute names
		public static class Attribute
		{
			public const string RecipientTerminalId = "RecipientTerminalId";
			public const string IsDeleted = "IsDeleted";
			public const string LastUpdated = "LastUpdated";

		}
	}
}
