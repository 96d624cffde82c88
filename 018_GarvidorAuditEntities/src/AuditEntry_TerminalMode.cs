/*
 * Stores a terminal type as an AuditTerminalTypeEnum value and ties it to an AuditEntry_TerminalID
 * through a composition association. Like the other audit entities, it keeps its data in the
 * DocumentEntity attribute store by string key. It registers Type before the IsNull helper is
 * built over Attributes.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[AssociationAttribute("AuditEntry_TerminalID", typeof(AuditEntry_TerminalID), 1, AggregationType.Composition, true)]
	[PersistenceInfo("OBID", "AUDETT", "DSL_AUDIT")]
	public class AuditEntry_TerminalMode: DocumentEntity
	{
		private AuditEntry_TerminalModeIsNull m_IsNull;
		public AuditEntry_TerminalModeIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Type", 0, typeof(AuditTerminalTypeEnum));
		}
		public AuditEntry_TerminalMode(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditEntry_TerminalModeIsNull(Attributes);
		}
		// attribute accesor properties
		public AuditTerminalTypeEnum  Type
		{
			// The cast to the enum type throws if the stored value is null.
			get { return  (AuditTerminalTypeEnum)Attributes["Type"].Value; }
			set { Attributes["Type"].Value = value; }
		}
		
		//association accesor properties
		public AuditEntry_TerminalID AuditEntry_TerminalID
		{
			get { return (AuditEntry_TerminalID)(Associated["AuditEntry_TerminalID"].AsObject); }
			set { Associated["AuditEntry_TerminalID"].AsList.Replace(value); }
		}

		//association names
		public static class Association
		{
			public const string AuditEntry_TerminalID = "AuditEntry_TerminalID";

		}

		//attribute names
		public static class Attribute
		{
			public const string Type = "Type";

		}
	}
}
