/*
 * Holds proxy settings (domain, password, server, user name and a default-credentials switch) as
 * named attribute slots in the base entity. The constructor registers the slots and then builds
 * the ProxyDetailsIsNull helper over the attribute collection. Each property reads or writes its
 * slot by a name string. The class attributes link this entity to SignOnDetails under the name
 * ProxyDetails with the last flag false, and no link property is offered here; SignOnDetails
 * declares the same link name with the flag true and exposes it.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class ProxyDetails

	/// <summary>
	/// Entity class for Authentication.ProxyDetails
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("ProxyDetails", "SignOnDetails", 1, Garvidor.Common.BaseEntities.AggregationType.None, false ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "PRXDET" )]
	public class ProxyDetails : Garvidor.Common.BaseEntities.DocumentEntity
	{
		private ProxyDetailsIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public ProxyDetailsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			// The four string slots all use size 100. The same literal names appear again in the
			// properties and in the Attribute constants, so a rename has to change all three
			// places together.
			base.AddAttributeInfo( "ProxyDomain", 100, typeof(System.String) );
			base.AddAttributeInfo( "ProxyPassword", 100, typeof(System.String) );
			base.AddAttributeInfo( "ProxyServer", 100, typeof(System.String) );
			base.AddAttributeInfo( "ProxyUsername", 100, typeof(System.String) );
			base.AddAttributeInfo( "UseDefaultCredentials", 0, typeof(System.Boolean) );
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public ProxyDetails()
		{
			// Registration runs first, so the IsNull helper is constructed only after every slot
			// is in the attribute collection.
			InitialiseAttributes();
			m_IsNull = new ProxyDetailsIsNull( base.Attributes );
		}

		
		public System.String ProxyDomain
		{
			// The as cast yields null when the slot holds null or a non-string value, so the
			// string getters return null instead of throwing.
			get { return base.Attributes["ProxyDomain"].Value as System.String; }
			set { base.Attributes["ProxyDomain"].Value = value; }
		}
		
		public System.String ProxyPassword
		{
			get { return base.Attributes["ProxyPassword"].Value as System.String; }
			set { base.Attributes["ProxyPassword"].Value = value; }
		}
		
		public System.String ProxyServer
		{
			get { return base.Attributes["ProxyServer"].Value as System.String; }
			set { base.Attributes["ProxyServer"].Value = value; }
		}
		
		public System.String ProxyUsername
		{
			get { return base.Attributes["ProxyUsername"].Value as System.String; }
			set { base.Attributes["ProxyUsername"].Value = value; }
		}
		
		public System.Boolean UseDefaultCredentials
		{
			// This getter unboxes directly, unlike the string getters. A null slot throws
			// NullReferenceException, and any value that is not a boxed Boolean throws
			// InvalidCastException.
			get { return (System.Boolean)base.Attributes["UseDefaultCredentials"].Value; }
			set { base.Attributes["UseDefaultCredentials"].Value = value; }
		}

		#region Attribute Constants

		/// <summary>
		/// Defines constants for each attribute name as defined in this entity
		/// </summary>
		public static class Attribute
		{
			public const string ProxyDomain = "ProxyDomain";
			public const string ProxyPassword = "ProxyPassword";
			public const string ProxyServer = "ProxyServer";
			public const string ProxyUsername = "ProxyUsername";
			public const string UseDefaultCredentials = "UseDefaultCredentials";
		}

		#endregion
	}
	#endregion

}
