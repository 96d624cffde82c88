/*
 * Describes a role by application name, company code and role name, and exposes the role's
 * memberships as a list. The constructor registers the three slots before it builds the
 * RoleDefinitionIsNull helper over the attribute collection. The link named RoleMembership has the
 * last flag true here. RoleMembership declares the same name pointing back to this class with the
 * flag false and offers no property for it.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class RoleDefinition

	/// <summary>
	/// Entity class for Authentication.RoleDefinition
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("RoleMembership", "RoleMembership", 0, Garvidor.Common.BaseEntities.AggregationType.Composite, true ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "ROLDEF" )]
	public class RoleDefinition : Garvidor.Common.BaseEntities.DocumentEntity
	{
		private RoleDefinitionIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public RoleDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo( "ApplicationName", 100, typeof(System.String) );
			// CompanyCode uses size 20 here, while SignOnDetails registers 50 and UserDefinition
			// registers 255 for attributes of the same name.
			base.AddAttributeInfo( "CompanyCode", 20, typeof(System.String) );
			base.AddAttributeInfo( "RoleName", 255, typeof(System.String) );
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public RoleDefinition()
		{
			InitialiseAttributes();
			m_IsNull = new RoleDefinitionIsNull( base.Attributes );
		}

		/// <summary> 
		/// Defines associations contants for each association name as defined in this entity.
		/// </summary> 
		public static class Association
		{
			/// <summary>
			/// This string has to stay identical to the link name in the class attribute and to the
			/// key used by the RoleMembership property below.
			/// </summary>
			public const string RoleMembership = "RoleMembership";
		}

		
		public System.String ApplicationName
		{
			get { return base.Attributes["ApplicationName"].Value as System.String; }
			set { base.Attributes["ApplicationName"].Value = value; }
		}
		
		public System.String CompanyCode
		{
			get { return base.Attributes["CompanyCode"].Value as System.String; }
			set { base.Attributes["CompanyCode"].Value = value; }
		}
		
		public System.String RoleName
		{
			get { return base.Attributes["RoleName"].Value as System.String; }
			set { base.Attributes["RoleName"].Value = value; }
		}

		/// <summary>
		/// Casts the link's list view to EntityList&lt;RoleMembership&gt;. No setter is declared,
		/// so the returned list is the only way to reach the memberships from here.
		/// </summary>
		public Garvidor.Common.BaseEntities.EntityList<RoleMembership> RoleMembership
		{
			get { return (Garvidor.Common.BaseEntities.EntityList<RoleMembership>)base.Associated["RoleMembership"].AsList; }
		}

		#region Attribute Constants

		/// <summary>
		/// Defines constants for each attribute name as defined in this entity
		/// </summary>
		public static class Attribute
		{
			public const string ApplicationName = "ApplicationName";
			public const string CompanyCode = "CompanyCode";
			public const string RoleName = "RoleName";
		}

		#endregion
	}
	#endregion

}
