/*
 * Stores a RecipientTerminalId, a TargetTerminalId and an AuditEngineerCode, each registered with
 * 8 as its second argument, plus an IsDeleted flag and a LastUpdated time. AuditMultiRoute holds a
 * list of destination rows, but this entity carries a single target string. Data lives in the
 * DocumentEntity attribute store under the keys repeated in the nested Attribute class. Both
 * associations are single-object links, read through AsObject and written through AsList.Replace.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// Routing
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID", "AUDOUT", "DSL_AUDIT")]

	[AssociationAttribute("AeeBusRole", typeof(AeeBusRole), 1, AggregationType.Composition, true)]
	[AssociationAttribute("AuditRuleSet", "AuditRuleSet", 1, AggregationType.Composition, true)]
	public class AuditOutwardRouting: DocumentEntity
	{
		private AuditOutwardRoutingIsNull m_IsNull;
		public AuditOutwardRoutingIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("RecipientTerminalId", 8, typeof(string));
			AddAttributeInfo("TargetTerminalId", 8, typeof(string));
			AddAttributeInfo("AuditEngineerCode", 8, typeof(string));
			AddAttributeInfo("IsDeleted", 0, typeof(bool));
			AddAttributeInfo("LastUpdated", 0, typeof(DateTime));
		}
		public AuditOutwardRouting(): base()
		{
			InitialiseAttributes();
			// This is created only after all five attributes are registered, so IsNull is built
			// over the full Attributes collection.
			m_IsNull = new AuditOutwardRoutingIsNull(Attributes);
		}
		// attribute accesor properties
		public string  RecipientTerminalId
		{
			get { return  Attributes["RecipientTerminalId"].Value as string; }
			set { Attributes["RecipientTerminalId"].Value = value; }
		}
		public string  TargetTerminalId
		{
			get { return  Attributes["TargetTerminalId"].Value as string; }
			set { Attributes["TargetTerminalId"].Value = value; }
		}
		public string  AuditEngineerCode
		{
			get { return  Attributes["AuditEngineerCode"].Value as string; }
			set { Attributes["AuditEngineerCode"].Value = value; }
		}
		public bool  IsDeleted
		{
			// These are unboxing casts, so IsDeleted and LastUpdated throw if their stored value
			// is null, while the three string getters return null instead.
			get { return  (bool)Attributes["IsDeleted"].Value; }
			set { Attributes["IsDeleted"].Value = value; }
		}
		public System.DateTime  LastUpdated
		{
			get { return  (System.DateTime)Attributes["LastUpdated"].Value; }
			set { Attributes["LastUpdated"].Value = value; }
		}
		
		//association accesor properties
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
			/// <summary>
			/// These keys must match the first argument of this class's AssociationAttribute
			/// declarations, because the accessors index Associated with the same strings.
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
			public const string AuditRuleSet = "AuditRuleSet";

		}

		//attribute names
		public static class Attribute
		{
			public const string RecipientTerminalId = "RecipientTerminalId";
			public const string TargetTerminalId = "TargetTerminalId";
			public const string AuditEngineerCode = "AuditEngineerCode";
			public const string IsDeleted = "IsDeleted";
			public const string LastUpdated = "LastUpdated";

		}
	}
}
