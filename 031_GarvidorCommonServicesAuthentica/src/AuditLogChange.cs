/*
 * Keeps one recorded field change for an audit log as a persisted document entity: the changed
 * field as an AuditFieldEnum, plus its new and old values as text. Each value lives in the base
 * class's Attributes collection under a name the constructor registers, and the typed properties
 * read and write that collection by the same names.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Cache;


namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
    [PersistenceInfo("OBID", "ALOCHA")]
[AssociationAttribute("AuditLogChange", "AuditLog", 1, AggregationType.Composite, false)]
public class AuditLogChange: DocumentEntity 
	{
		private AuditLogChangeIsNull m_IsNull;

		public AuditLogChangeIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{
		
			// Names registered here must match the indexer keys in the properties and the
			// Attribute constants, or the lookups break at run time.
			AddAttributeInfo("Field", 255, typeof(Garvidor.Common.Services.Authentication.Entities.AuditFieldEnum));

			AddAttributeInfo("NewValue", 255, typeof(string));

			AddAttributeInfo("OldValue", 255, typeof(string));
}

		
		public AuditLogChange() : base()
		{
			InitialiseAttributes();
			
			m_IsNull = new AuditLogChangeIsNull( Attributes);
		
		}

		public Garvidor.Common.Services.Authentication.Entities.AuditFieldEnum Field
		{
			get
			{
				// A null stored value makes this unboxing cast throw. The string properties return
				// null instead.
				return (Garvidor.Common.Services.Authentication.Entities.AuditFieldEnum)Attributes["Field"].Value;
			}
			set
			{
				Attributes["Field"].Value = value;
			}
		}

		public string NewValue
		{
			get
			{
				return Attributes["NewValue"].Value as string;
			}
			set
			{
				Attributes["NewValue"].Value = value;
			}
		}

		public string OldValue
		{
			get
			{
				return Attributes["OldValue"].Value as string;
			}
			set
			{
				Attributes["OldValue"].Value = value;
			}
		}
public static class Attribute
        {
public const string Field="Field";
public const string NewValue="NewValue";
public const string OldValue="OldValue";
        }
		
	}

}
