/*
 * Names a mail template and holds a list of AuditMailText entries, reached through an EntityList
 * that has no setter. Membership therefore changes only through the list object that the getter
 * returns. A second association, keyed AuditMailTemplate, points to AuditRuleSet and has no
 * accessor here.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[AssociationAttribute("AuditMailText", "AuditMailText", 0, AggregationType.None, true)]
	[AssociationAttribute("AuditMailTemplate", "AuditRuleSet", 1, AggregationType.Composition, false)]
	[PersistenceInfo("OBID", "AMTMPL", "DSL_AUDIT")]
	public class AuditMailTemplate: DocumentEntity
	{
		private AuditMailTemplateIsNull m_IsNull;
		public AuditMailTemplateIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Name", 64, typeof(string));
		}
		public AuditMailTemplate(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditMailTemplateIsNull(Attributes);
		}
		// attribute accesor properties
		public string  Name
		{
			get { return  Attributes["Name"].Value as string; }
			set { Attributes["Name"].Value = value; }
		}
		
		//association accesor properties
		public EntityList<AuditMailText> AuditMailText
		{
			// The cast assumes that the AsList view under this key is an EntityList of
			// AuditMailText; any other list type throws InvalidCastException.
			get { return (EntityList<AuditMailText>)(Associated["AuditMailText"].AsList); }
		}


		//association names
		public static class Association
		{
			public const string AuditMailText = "AuditMailText";

		}

		//attribute names
		public static class Attribute
		{
			public const string Name = "Name";

		}
	}
}
