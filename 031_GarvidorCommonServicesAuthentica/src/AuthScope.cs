/*
 * Stores a single scope name as a persisted entity that, per its association attributes, both
 * ClientAppScope and AppAuthScope can compose. The constructor registers the Scope attribute
 * before it builds IsNull over the Attributes collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Cache;


namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
    [PersistenceInfo("OBID", "AUTHSP")]
[AssociationAttribute("AuthScope", "ClientAppScope", 0, AggregationType.Composite, false)]
[AssociationAttribute("AuthScope", "AppAuthScope", 0, AggregationType.Composite, false)]
public class AuthScope: DocumentEntity 
	{
		private AuthScopeIsNull m_IsNull;

		public AuthScopeIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{
		
			AddAttributeInfo("Scope", 100, typeof(string));
}

		
		public AuthScope() : base()
		{
			InitialiseAttributes();
			
			m_IsNull = new AuthScopeIsNull( Attributes);
		
		}

		public string Scope
		{
			get
			{
				// Returns null when nothing is stored, or when the stored value is not a string.
				return Attributes["Scope"].Value as string;
			}
			set
			{
				Attributes["Scope"].Value = value;
			}
		}
public static class Attribute
        {
public const string Scope="Scope";
        }
		
	}

}
