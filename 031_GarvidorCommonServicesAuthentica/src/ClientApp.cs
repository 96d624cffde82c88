/*
 * Describes a client application of the sign-in service as a persisted entity: owner details,
 * callback and post-logout addresses, secret, status, SSO flag and audit dates. Scalar values sit
 * in the Attributes collection under names that InitialiseAttributes registers. Linked entities
 * come through the Associated collection: authorizations, scopes, callback URLs, discussions,
 * access permissions and a parent application, as typed lists or a single object. The class
 * attributes declare these links for the persistence layer, and the Association and Attribute
 * constants repeat the keys the properties use.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Cache;


namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
    [PersistenceInfo("OBID", "CLAPPS")]
[AssociationAttribute("ClientAppScope", "ClientAppScope", 0, AggregationType.None, true)]
[AssociationAttribute("Parent", "ClientApp", 1, AggregationType.Composite, true)]
[AssociationAttribute("ClientAppCallbackUrls", "ClientAppCallbackUrls", 0, AggregationType.None, true)]
[AssociationAttribute("ClientAppAuth", "ClientAppAuth", 0, AggregationType.None, true)]
[AssociationAttribute("ClientApp", "ClientAppTerms", 0, AggregationType.Composite, false)]
[AssociationAttribute("Discussion", "Discussion", 0, AggregationType.None, true)]
[AssociationAttribute("Parent", "ClientApp", 0, AggregationType.Composite, false)]
[AssociationAttribute("AccessPermission", "AccessPermission", 0, AggregationType.None, true)]
public class ClientApp: DocumentEntity 
	{
		private ClientAppIsNull m_IsNull;

		public ClientAppIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{
		
			AddAttributeInfo("CompanyCode", 255, typeof(string));

			AddAttributeInfo("CreationBy", 255, typeof(string));

			AddAttributeInfo("CreationDate", 0, typeof(System.DateTime));

			AddAttributeInfo("DefaultCallback", 1024, typeof(string));

			AddAttributeInfo("DefaultFilterId", 0, typeof(System.Guid));

			AddAttributeInfo("Description", 0, typeof(string));

			AddAttributeInfo("Email", 255, typeof(string));

			AddAttributeInfo("Firstname", 100, typeof(string));

			AddAttributeInfo("IsInternal", 0, typeof(bool));

			AddAttributeInfo("Lastname", 100, typeof(string));

			AddAttributeInfo("LastUpdatedDate", 0, typeof(System.DateTime));

			AddAttributeInfo("Name", 100, typeof(string));

			AddAttributeInfo("PostLogoutRedirectUri", 1024, typeof(string));

			AddAttributeInfo("Secret", 512, typeof(string));

			AddAttributeInfo("SsoEnabled", 0, typeof(bool));

			AddAttributeInfo("Status", 0, typeof(Garvidor.Common.Services.Authentication.Entities.ClientAppStatusEnum));

			AddAttributeInfo("UpdatedBy", 255, typeof(string));
}

		
		public ClientApp() : base()
		{
			InitialiseAttributes();
			// IsNull is built only after every attribute is registered, so it receives the
			// complete Attributes collection.
			m_IsNull = new ClientAppIsNull( Attributes);
		
		}

		public string CompanyCode
		{
			get
			{
				return Attributes["CompanyCode"].Value as string;
			}
			set
			{
				Attributes["CompanyCode"].Value = value;
			}
		}

		public string CreationBy
		{
			get
			{
				return Attributes["CreationBy"].Value as string;
			}
			set
			{
				Attributes["CreationBy"].Value = value;
			}
		}

		public System.DateTime CreationDate
		{
			get
			{
				// CreationDate, DefaultFilterId, IsInternal, LastUpdatedDate, SsoEnabled and
				// Status all unbox their stored value, so reading one that holds null throws. The
				// string properties return null instead.
				return (System.DateTime)Attributes["CreationDate"].Value;
			}
			set
			{
				Attributes["CreationDate"].Value = value;
			}
		}

		public string DefaultCallback
		{
			get
			{
				return Attributes["DefaultCallback"].Value as string;
			}
			set
			{
				Attributes["DefaultCallback"].Value = value;
			}
		}

		public System.Guid DefaultFilterId
		{
			get
			{
				return (System.Guid)Attributes["DefaultFilterId"].Value;
			}
			set
			{
				Attributes["DefaultFilterId"].Value = value;
			}
		}

		public string Description
		{
			get
			{
				return Attributes["Description"].Value as string;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}

		public string Email
		{
			get
			{
				return Attributes["Email"].Value as string;
			}
			set
			{
				Attributes["Email"].Value = value;
			}
		}

		public string Firstname
		{
			get
			{
				return Attributes["Firstname"].Value as string;
			}
			set
			{
				Attributes["Firstname"].Value = value;
			}
		}

		public bool IsInternal
		{
			get
			{
				return (bool)Attributes["IsInternal"].Value;
			}
			set
			{
				Attributes["IsInternal"].Value = value;
			}
		}

		public string Lastname
		{
			get
			{
				return Attributes["Lastname"].Value as string;
			}
			set
			{
				Attributes["Lastname"].Value = value;
			}
		}

		public System.DateTime LastUpdatedDate
		{
			get
			{
				return (System.DateTime)Attributes["LastUpdatedDate"].Value;
			}
			set
			{
				Attributes["LastUpdatedDate"].Value = value;
			}
		}

		public string Name
		{
			get
			{
				return Attributes["Name"].Value as string;
			}
			set
			{
				Attributes["Name"].Value = value;
			}
		}

		public string PostLogoutRedirectUri
		{
			get
			{
				return Attributes["PostLogoutRedirectUri"].Value as string;
			}
			set
			{
				Attributes["PostLogoutRedirectUri"].Value = value;
			}
		}

		public string Secret
		{
			get
			{
				return Attributes["Secret"].Value as string;
			}
			set
			{
				Attributes["Secret"].Value = value;
			}
		}

		public bool SsoEnabled
		{
			get
			{
				return (bool)Attributes["SsoEnabled"].Value;
			}
			set
			{
				Attributes["SsoEnabled"].Value = value;
			}
		}

		public Garvidor.Common.Services.Authentication.Entities.ClientAppStatusEnum Status
		{
			get
			{
				return (Garvidor.Common.Services.Authentication.Entities.ClientAppStatusEnum)Attributes["Status"].Value;
			}
			set
			{
				Attributes["Status"].Value = value;
			}
		}

		public string UpdatedBy
		{
			get
			{
				return Attributes["UpdatedBy"].Value as string;
			}
			set
			{
				Attributes["UpdatedBy"].Value = value;
			}
		}

		/// <summary>
		/// The association lists have no setters, so callers change links through the returned
		/// EntityList. The cast throws InvalidCastException if the Associated entry holds a list of
		/// a different entity type.
		/// </summary>
		public EntityList<Garvidor.Common.Services.Authentication.Entities.ClientAppAuth> ClientAppAuth
		{
			get
			{
				return (EntityList<Garvidor.Common.Services.Authentication.Entities.ClientAppAuth>)(Associated["ClientAppAuth"].AsList);
			}
		}
		public EntityList<Garvidor.Common.Services.Authentication.Entities.ClientAppScope> ClientAppScope
		{
			get
			{
				return (EntityList<Garvidor.Common.Services.Authentication.Entities.ClientAppScope>)(Associated["ClientAppScope"].AsList);
			}
		}
		public EntityList<Garvidor.Common.Services.Authentication.Entities.ClientAppCallbackUrls> ClientAppCallbackUrls
		{
			get
			{
				return (EntityList<Garvidor.Common.Services.Authentication.Entities.ClientAppCallbackUrls>)(Associated["ClientAppCallbackUrls"].AsList);
			}
		}

		/// <summary>
		/// Parent is a single application held in the same association store as the lists. The
		/// getter reads it through AsObject, and the setter calls Replace on the association's list
		/// with the given value.
		/// </summary>
		public Garvidor.Common.Services.Authentication.Entities.ClientApp Parent
		{
			get
			{
				return (Garvidor.Common.Services.Authentication.Entities.ClientApp)(Associated["Parent"].AsObject);
			}
			set
			{
				Associated["Parent"].AsList.Replace(value);
			}
		}

		/// <summary>
		/// Discussion and AccessPermission, like ClientAppScope and ClientAppCallbackUrls, are
		/// exposed only as lists. ClientAppTerms appears in the class attributes but has no
		/// property here.
		/// </summary>
		public EntityList<Garvidor.Common.Services.Authentication.Entities.Discussion> Discussion
		{
			get
			{
				return (EntityList<Garvidor.Common.Services.Authentication.Entities.Discussion>)(Associated["Discussion"].AsList);
			}
		}

		public EntityList<Garvidor.Common.Services.Authentication.Entities.AccessPermission> AccessPermission
		{
			get
			{
				return (EntityList<Garvidor.Common.Services.Authentication.Entities.AccessPermission>)(Associated["AccessPermission"].AsList);
			}
		}
/// <summary>
/// The Association keys here and the Attribute keys below mirror the strings used in the indexers,
/// so outside code can name a link or value without literals. A renamed key must be changed in both
/// places.
/// </summary>
public static class Association
        {
public const string ClientAppAuth="ClientAppAuth";
public const string ClientAppScope="ClientAppScope";
public const string ClientAppCallbackUrls="ClientAppCallbackUrls";
public const string Parent="Parent";
public const string Discussion="Discussion";
public const string AccessPermission="AccessPermission";
        }
public static class Attribute
        {
public const string CompanyCode="CompanyCode";
public const string CreationBy="CreationBy";
public const string CreationDate="CreationDate";
public const string DefaultCallback="DefaultCallback";
public const string DefaultFilterId="DefaultFilterId";
public const string Description="Description";
public const string Email="Email";
public const string Firstname="Firstname";
public const string IsInternal="IsInternal";
public const string Lastname="Lastname";
public const string LastUpdatedDate="LastUpdatedDate";
public const string Name="Name";
public const string PostLogoutRedirectUri="PostLogoutRedirectUri";
public const string Secret="Secret";
public const string SsoEnabled="SsoEnabled";
public const string Status="Status";
public const string UpdatedBy="UpdatedBy";
        }
		
	}

}
