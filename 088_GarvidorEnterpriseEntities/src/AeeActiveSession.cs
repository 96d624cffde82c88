/*
 * Records one sign-on session: a token with its expiry date, the client IP and client information,
 * the system it belongs to, and when it was created and last accessed. The session links to two
 * AeeBusRole objects under separate role names, AeeBusRole and Company. It also declares an
 * SSO_AeeActiveSession role that has no typed property here. Scalar properties are views over the
 * inherited Attributes collection and the roles over Associated. The constructor registers the
 * attributes before it builds the IsNull helper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="AeeActiveSession"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","AEACTS", "ADMIN_NET")]
    [AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("Company", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("AeeActiveSession", "SSO_AeeActiveSession", 0, AggregationType.composite, false)]
	
	public class AeeActiveSession : DocumentEntity
	{
		/// <summary>
		/// Assigned only in the constructor, over the same Attributes collection the properties
		/// use.
		/// </summary>
		private AeeActiveSessionIsNull m_IsNull;
		public AeeActiveSessionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// ClientInformation is the only string registered with 0 as its second argument. ClientIP
		/// uses 15 and Token uses 2000.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("ClientInformation", 0, typeof(String));
			AddAttributeInfo("ClientIP", 15, typeof(String));
			AddAttributeInfo("DateCreated", 0, typeof(DateTime));
			AddAttributeInfo("LastAccessed", 0, typeof(DateTime));
			// System is registered with SystemEnum. Inside this class the simple name System binds
			// to this member, so references to the System namespace written here need
			// global::System.
			AddAttributeInfo("System", 0, typeof(SystemEnum));
			AddAttributeInfo("Token", 2000, typeof(String));
			AddAttributeInfo("TokenExpDate", 0, typeof(DateTime));
		}
	
		public AeeActiveSession()
		{
		    // Attribute registration has to come before AeeActiveSessionIsNull is created, because
		    // that helper is handed the Attributes collection and all seven keys should already
		    // exist by then.
		    InitialiseAttributes();
			m_IsNull = new AeeActiveSessionIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="AeeActiveSession"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
			/// <summary>
			/// Defines a composition role name between <see cref="AeeActiveSession"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string Company = "Company";
		} // End of class Association		

		/// <summary>
		/// Defines db column mapping for the attributes of this entity.
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeActiveSession.ClientInformation"/>.
			/// </summary>
			public const string ClientInformation = "ClientInformation";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeActiveSession.ClientIP"/>.
			/// </summary>
			public const string ClientIP = "ClientIP";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeActiveSession.DateCreated"/>.
			/// </summary>
			public const string DateCreated = "DateCreated";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeActiveSession.LastAccessed"/>.
			/// </summary>
			public const string LastAccessed = "LastAccessed";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeActiveSession.System"/>.
			/// </summary>
			public const string System = "System";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeActiveSession.Token"/>.
			/// </summary>
			public const string Token = "Token";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeActiveSession.TokenExpDate"/>.
			/// </summary>
			public const string TokenExpDate = "TokenExpDate";
		} // End of class Attribute
		
		#region Entity Attribute Properties
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeActiveSession.ClientInformation"/> in the <see cref="AeeActiveSession"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>ClientInformation:</b> C0</newpara>
		/// </remarks>
		public String ClientInformation
		{
			get { return Attributes["ClientInformation"].Value as String; }
			set { Attributes["ClientInformation"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeActiveSession.ClientIP"/> in the <see cref="AeeActiveSession"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>ClientIP:</b> C15</newpara>
		/// </remarks>
		public String ClientIP
		{
			get { return Attributes["ClientIP"].Value as String; }
			set { Attributes["ClientIP"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeActiveSession.DateCreated"/> in the <see cref="AeeActiveSession"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>DateCreated:</b> N</newpara>
		/// </remarks>
		public DateTime DateCreated
		{
			// DateCreated, LastAccessed and TokenExpDate unbox straight to DateTime, so a null
			// entry throws on read. The string properties return null instead.
			get { return (DateTime)Attributes["DateCreated"].Value; }
			set { Attributes["DateCreated"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeActiveSession.LastAccessed"/> in the <see cref="AeeActiveSession"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>LastAccessed:</b> N</newpara>
		/// </remarks>
		public DateTime LastAccessed
		{
			get { return (DateTime)Attributes["LastAccessed"].Value; }
			set { Attributes["LastAccessed"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeActiveSession.System"/> in the <see cref="AeeActiveSession"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>System:</b> N</newpara>
		/// </remarks>
		public SystemEnum System
		{
			// Unboxes to SystemEnum; the setter stores the enum value under the System key.
			get { return (SystemEnum)Attributes["System"].Value; }
			set { Attributes["System"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeActiveSession.Token"/> in the <see cref="AeeActiveSession"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Token:</b> C2000</newpara>
		/// </remarks>
		public String Token
		{
			// Token is read with as String, so an unset token reads back as null rather than
			// throwing.
			get { return Attributes["Token"].Value as String; }
			set { Attributes["Token"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeActiveSession.TokenExpDate"/> in the <see cref="AeeActiveSession"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>TokenExpDate:</b> N</newpara>
		/// </remarks>
		public DateTime TokenExpDate
		{
			get { return (DateTime)Attributes["TokenExpDate"].Value; }
			// No ordering between DateCreated, LastAccessed and TokenExpDate is enforced here;
			// each date is stored as given.
			set { Attributes["TokenExpDate"].Value = value; }
		}
		#endregion

		#region Entity Relation Properties
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole AeeBusRole
		{
			// This role and Company both hold an AeeBusRole, but each is addressed by its own key
			// in Associated, so reading one never goes through the other's entry.
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			set
			{
				Associated["AeeBusRole"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole Company
		{
			get { return (AeeBusRole)Associated["Company"].AsObject; }
			set
			{
				// Replace is called on the Company entry only. Changing the session's AeeBusRole
				// takes a separate assignment to that property.
				Associated["Company"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class AeeActiveSession

} // End of Namespace
