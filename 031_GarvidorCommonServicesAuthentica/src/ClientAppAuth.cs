/*
 * Records one authorization granted to a client application: the user it was issued for, its issue
 * and expiry times, and its scopes through the AppAuthScope association list. Values sit in the
 * Attributes collection under registered names. The class attributes tie the entity to ClientApp
 * and AppAuthScope for the persistence layer.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Cache;


namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
    [AssociationAttribute("ClientAppAuth", "ClientApp", 1, AggregationType.None, false)]
[PersistenceInfo("OBID", "CLAPAT")]
[AssociationAttribute("AppAuthScope", "AppAuthScope", 0, AggregationType.None, true)]
public class ClientAppAuth: DocumentEntity 
	{
		private ClientAppAuthIsNull m_IsNull;

		public ClientAppAuthIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{
		
			AddAttributeInfo("ExpirationDate", 0, typeof(System.DateTime));

			AddAttributeInfo("IssueDate", 0, typeof(System.DateTime));

			AddAttributeInfo("UserId", 100, typeof(string));
}

		
		public ClientAppAuth() : base()
		{
			InitialiseAttributes();
			m_IsNull = new ClientAppAuthIsNull( Attributes);
		
		}

		public System.DateTime ExpirationDate
		{
			get
			{
				// ExpirationDate and IssueDate unbox their stored values, so reading either while
				// it holds null throws; UserId returns null instead.
				return (System.DateTime)Attributes["ExpirationDate"].Value;
			}
			set
			{
				Attributes["ExpirationDate"].Value = value;
			}
		}

		public System.DateTime IssueDate
		{
			get
			{
				return (System.DateTime)Attributes["IssueDate"].Value;
			}
			set
			{
				Attributes["IssueDate"].Value = value;
			}
		}

		public string UserId
		{
			get
			{
				return Attributes["UserId"].Value as string;
			}
			set
			{
				Attributes["UserId"].Value = value;
			}
		}

		public EntityList<Garvidor.Common.Services.Authentication.Entities.AppAuthScope> AppAuthScope
		{
			get
			{
				// The list has no setter, so scope links change through the returned EntityList.
				// The cast throws if the Associated entry holds a list of another type.
				return (EntityList<Garvidor.Common.Services.Authentication.Entities.AppAuthScope>)(Associated["AppAuthScope"].AsList);
			}
		}
public static class Association
        {
public const string AppAuthScope="AppAuthScope";
        }
public static class Attribute
        {
public const string ExpirationDate="ExpirationDate";
public const string IssueDate="IssueDate";
public const string UserId="UserId";
        }
		
	}

}
