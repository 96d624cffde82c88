/*
 * Records a TableGroup string and a Timestamp in the attribute store inherited from
 * DocumentEntity, and links them to an AeeBusRole. The constructor registers both attributes
 * before it wraps Attributes in the IsNull helper. Each accessor uses the same string keys that
 * the nested Attribute and Association classes list.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[PersistenceInfo("OBID", "AudChg", "DSL_AUDIT")]

	[AssociationAttribute("AeeBusRole", typeof(AeeBusRole), 1, AggregationType.Composition, true)]
	public class AuditChangesJournal: DocumentEntity
	{
		private AuditChangesJournalIsNull m_IsNull;
		public AuditChangesJournalIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("TableGroup", 32, typeof(string));
			AddAttributeInfo("Timestamp", 0, typeof(DateTime));
		}
		public AuditChangesJournal(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditChangesJournalIsNull(Attributes);
		}
		// attribute accesor properties
		public string  TableGroup
		{
			// The as cast gives null when nothing or a non-string is stored, whereas the Timestamp
			// getter below throws in that case.
			get { return  Attributes["TableGroup"].Value as string; }
			set { Attributes["TableGroup"].Value = value; }
		}
		public System.DateTime  Timestamp
		{
			get { return  (System.DateTime)Attributes["Timestamp"].Value; }
			set { Attributes["Timestamp"].Value = value; }
		}
		
		//association accesor properties
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)(Associated["AeeBusRole"].AsObject); }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}

		//association names
		public static class Association
		{
			public const string AeeBusRole = "AeeBusRole";

		}

		//attribute names
		public static class Attribute
		{
			public const string TableGroup = "TableGroup";
			public const string Timestamp = "Timestamp";

		}
	}
}
