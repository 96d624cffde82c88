/*
 * Joins a user to a role. It registers no attributes of its own and carries only links. The link
 * to UserDefinition has the last flag true and is exposed as a property. The link named
 * RoleMembership points to RoleDefinition with the flag false and gets no property here. The
 * constructor still calls the empty registration method before it builds the IsNull helper.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class RoleMembership

	/// <summary>
	/// Entity class for Authentication.RoleMembership
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserDefinition", "UserDefinition", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, true ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("RoleMembership", "RoleDefinition", 1, Garvidor.Common.BaseEntities.AggregationType.Composite, false ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "ROLMEM" )]
	public class RoleMembership : Garvidor.Common.BaseEntities.DocumentEntity
	{
		private RoleMembershipIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public RoleMembershipIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public RoleMembership()
		{
			InitialiseAttributes();
			m_IsNull = new RoleMembershipIsNull( base.Attributes );
		}

		/// <summary> 
		/// Defines associations contants for each association name as defined in this entity.
		/// </summary> 
		public static class Association
		{
			public const string UserDefinition = "UserDefinition";
		}

		public UserDefinition UserDefinition
		{
			get { return (UserDefinition)base.Associated["UserDefinition"].AsObject; }
			// The setter passes the new user to Replace on the link's list view, while the getter
			// reads the single-object view of the same link.
			set { base.Associated["UserDefinition"].AsList.Replace(value); }
		}
	}
	#endregion

}
