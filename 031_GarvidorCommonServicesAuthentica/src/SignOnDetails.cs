/*
 * Holds saved sign-on settings: company code, user name, password and a remember-me switch as
 * attribute slots. It also links to one ProxyDetails entity and to a list of AppPreferences. Both
 * links carry the last flag true and are exposed as read-only properties; ProxyDetails declares
 * the matching link back with the flag false. The constructor registers the four slots before it
 * builds the SignOnDetailsIsNull helper over the attribute collection.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class SignOnDetails

	/// <summary>
	/// Entity class for Authentication.SignOnDetails
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("ProxyDetails", "ProxyDetails", 1, Garvidor.Common.BaseEntities.AggregationType.None, true ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("AppPreferences", "AppPreferences", 0, Garvidor.Common.BaseEntities.AggregationType.None, true ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "SIGDET" )]
	public class SignOnDetails : Garvidor.Common.BaseEntities.DocumentEntity
	{
		private SignOnDetailsIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public SignOnDetailsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			// The three string slots use size 50. CompanyCode differs here from the 20 used by
			// RoleDefinition and the 255 used by UserDefinition.
			base.AddAttributeInfo( "CompanyCode", 50, typeof(System.String) );
			base.AddAttributeInfo( "Password", 50, typeof(System.String) );
			base.AddAttributeInfo( "RememberMe", 0, typeof(System.Boolean) );
			base.AddAttributeInfo( "Username", 50, typeof(System.String) );
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public SignOnDetails()
		{
			InitialiseAttributes();
			m_IsNull = new SignOnDetailsIsNull( base.Attributes );
		}

		
		public System.String CompanyCode
		{
			get { return base.Attributes["CompanyCode"].Value as System.String; }
			set { base.Attributes["CompanyCode"].Value = value; }
		}
		
		public System.String Password
		{
			get { return base.Attributes["Password"].Value as System.String; }
			set { base.Attributes["Password"].Value = value; }
		}
		
		public System.Boolean RememberMe
		{
			// This getter unboxes directly, so a null slot makes it throw, while the string
			// getters in this class return null.
			get { return (System.Boolean)base.Attributes["RememberMe"].Value; }
			set { base.Attributes["RememberMe"].Value = value; }
		}
		
		public System.String Username
		{
			get { return base.Attributes["Username"].Value as System.String; }
			set { base.Attributes["Username"].Value = value; }
		}
		
		/// <summary> 
		/// Defines associations contants for each association name as defined in this entity.
		/// </summary> 
		public static class Association
		{
			public const string ProxyDetails = "ProxyDetails";
			public const string AppPreferences = "AppPreferences";
		}

		public ProxyDetails ProxyDetails
		{
			// No setter is declared, unlike the single links in RoleMembership and the session
			// entities. The proxy entity is only read here, through the link's object view.
			get { return (ProxyDetails)base.Associated["ProxyDetails"].AsObject; }
		}

		public Garvidor.Common.BaseEntities.EntityList<AppPreferences> AppPreferences
		{
			// Casts the AppPreferences link's list view to a typed EntityList. Like ProxyDetails,
			// it has no setter.
			get { return (Garvidor.Common.BaseEntities.EntityList<AppPreferences>)base.Associated["AppPreferences"].AsList; }
		}

		#region Attribute Constants

		/// <summary>
		/// Defines constants for each attribute name as defined in this entity
		/// </summary>
		public static class Attribute
		{
			public const string CompanyCode = "CompanyCode";
			public const string Password = "Password";
			public const string RememberMe = "RememberMe";
			public const string Username = "Username";
		}

		#endregion
	}
	#endregion

}
