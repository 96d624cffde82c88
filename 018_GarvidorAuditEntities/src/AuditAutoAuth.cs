/*
 * Holds one Currency amount, Value, in the keyed attribute store inherited from DocumentEntity,
 * and links to a rule set, an AeeBusRole and a MasterList_SiteId through the Associated
 * collection. The constructor registers the attribute before it builds the IsNull helper over
 * Attributes. Every property reads and writes by string key, so the keys passed to
 * AddAttributeInfo, used in the accessors and listed in the nested name classes must stay
 * identical.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[AssociationAttribute("AuditRuleSet", "AuditRuleSet", 1, AggregationType.Composition, true)]
	[PersistenceInfo("OBID", "AUDAUT", "DSL_AUDIT")]

	[AssociationAttribute("AeeBusRole", typeof(AeeBusRole), 1, AggregationType.Composition, true)]
	[AssociationAttribute("MasterList_SiteId", typeof(MasterList_SiteId), 1, AggregationType.Composition, true)]
	public class AuditAutoAuth: DocumentEntity
	{
		private AuditAutoAuthIsNull m_IsNull;
		public AuditAutoAuthIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Value", 0, typeof(Currency));
		}
		public AuditAutoAuth(): base()
		{
			InitialiseAttributes();
			// This runs after InitialiseAttributes, so the helper is created over a collection
			// that already contains Value.
			m_IsNull = new AuditAutoAuthIsNull(Attributes);
		}
		// attribute accesor properties
		public Currency  Value
		{
			// The unboxing cast throws if the stored value is null or is not a Currency.
			get { return  (Currency)Attributes["Value"].Value; }
			set { Attributes["Value"].Value = value; }
		}
		
		//association accesor properties
		public MasterList_SiteId MasterList_SiteId
		{
			get { return (MasterList_SiteId)(Associated["MasterList_SiteId"].AsObject); }
			set { Associated["MasterList_SiteId"].AsList.Replace(value); }
		}
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)(Associated["AeeBusRole"].AsObject); }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
		public AuditRuleSet AuditRuleSet
		{
			get { return (AuditRuleSet)(Associated["AuditRuleSet"].AsObject); }
			set { Associated["AuditRuleSet"].AsList.Replace(value); }
		}

		//association names
		public static class Association
		{
			public const string MasterList_SiteId = "MasterList_SiteId";
			public const string AeeBusRole = "AeeBusRole";
			public const string AuditRuleSet = "AuditRuleSet";
		}

		//attribute names
		public static class Attribute
		{
			public const string Value = "Value";

		}
	}
}
