/*
 * Groups a RuleType string with a list of AuditRateParameterValue entries, scoped by a
 * MasterList_SiteId and an AeeBusRole. A further association, keyed AuditRateParameter, points to
 * AuditRuleSet and has no accessor on this class. The value list has no setter, so its contents
 * change only through the returned EntityList. That list's cast assumes the list stored under this
 * key holds AuditRateParameterValue objects.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[AssociationAttribute("MasterList_SiteId", typeof(MasterList_SiteId), 1, AggregationType.Composition, true)]
	[AssociationAttribute("AuditRateParameterValue", "AuditRateParameterValue", 0, AggregationType.None, true)]
	[AssociationAttribute("AuditRateParameter", "AuditRuleSet", 1, AggregationType.None, false)]
	[PersistenceInfo("OBID", "ARRPAR", "DSL_AUDIT")]
	[AssociationAttribute("AeeBusRole", typeof(AeeBusRole), 1, AggregationType.Composition, true)]
	public class AuditRateParameter: DocumentEntity
	{
		private AuditRateParameterIsNull m_IsNull;
		public AuditRateParameterIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			// RuleType is kept as a plain string, and its getter returns null when nothing is
			// stored.
			AddAttributeInfo("RuleType", 50, typeof(string));
		}
		public AuditRateParameter(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditRateParameterIsNull(Attributes);
		}
		// attribute accesor properties
		public string  RuleType
		{
			get { return  Attributes["RuleType"].Value as string; }
			set { Attributes["RuleType"].Value = value; }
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
		public EntityList<AuditRateParameterValue> AuditRateParameterValue
		{
			get { return (EntityList<AuditRateParameterValue>)(Associated["AuditRateParameterValue"].AsList); }
		}

		//association names
		public static class Association
		{
			public const string MasterList_SiteId = "MasterList_SiteId";
			public const string AeeBusRole = "AeeBusRole";
			/// <summary>
			/// This matches the key that AuditRateParameterValue uses for its link back to this
			/// class.
			/// </summary>
			public const string AuditRateParameterValue = "AuditRateParameterValue";

		}

		//attribute names
		public static class Attribute
		{
			public const string RuleType = "RuleType";

		}
	}
}
