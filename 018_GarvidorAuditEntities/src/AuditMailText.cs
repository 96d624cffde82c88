/*
 * Holds one piece of mail text, a TextContent string and a TextType enum, together with an
 * AeeBusRole link. Its association keyed AuditMailText toward AuditMailTemplate uses the same key
 * as the template's list of texts. It passes 1 and false where the list side passes 0 and true,
 * and no accessor exists for it here.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]

	[AssociationAttribute("AeeBusRole", typeof(AeeBusRole), 1, AggregationType.Composition, true)]
	[AssociationAttribute("AuditMailText", "AuditMailTemplate", 1, AggregationType.None, false)]
	[PersistenceInfo("OBID", "AUMTXT", "DSL_AUDIT")]
	public class AuditMailText: DocumentEntity
	{
		private AuditMailTextIsNull m_IsNull;
		public AuditMailTextIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("TextContent", 1024, typeof(string));
			AddAttributeInfo("TextType", 0, typeof(AuditMailTextTypeEnum));
		}
		public AuditMailText(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditMailTextIsNull(Attributes);
		}
		// attribute accesor properties
		public string  TextContent
		{
			// Returns null when no string is stored.
			get { return  Attributes["TextContent"].Value as string; }
			set { Attributes["TextContent"].Value = value; }
		}
		public AuditMailTextTypeEnum  TextType
		{
			// The enum cast throws if TextType holds null, unlike the TextContent getter above.
			get { return  (AuditMailTextTypeEnum)Attributes["TextType"].Value; }
			set { Attributes["TextType"].Value = value; }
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
			public const string TextContent = "TextContent";
			public const string TextType = "TextType";

		}
	}
}
