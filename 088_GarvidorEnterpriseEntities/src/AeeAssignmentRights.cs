/*
 * Stores four Boolean flags, CanAssignToGroup, CanAssignToSelf, IncludeGroupUsers and
 * MustBeAdministrator, together with three mandatory AeeBusRole links named SourceBusRole,
 * TargetGroup and TargetUser. All three links share the type AeeBusRole and differ only by the
 * role-name key used in Associated, so the key alone decides which side of the record an object
 * sits on. The flags live in the inherited Attributes collection under the keys registered in
 * InitialiseAttributes. The constructor runs that registration before it creates the IsNull
 * helper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="AeeAssignmentRights"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","AEASRI", "LEGACY_NET")]
    [AssociationAttribute("SourceBusRole", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("TargetGroup", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("TargetUser", "AeeBusRole", 1, AggregationType.composite, true)]
	
	public class AeeAssignmentRights : DocumentEntity
	{
		/// <summary>
		/// Assigned only in the constructor, after attribute registration.
		/// </summary>
		private AeeAssignmentRightsIsNull m_IsNull;
		public AeeAssignmentRightsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// All four attributes are Boolean with 0 as their second argument. The getters below unbox
		/// them, so each entry must hold a boxed Boolean.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("CanAssignToGroup", 0, typeof(Boolean));
			AddAttributeInfo("CanAssignToSelf", 0, typeof(Boolean));
			AddAttributeInfo("IncludeGroupUsers", 0, typeof(Boolean));
			AddAttributeInfo("MustBeAdministrator", 0, typeof(Boolean));
		}
	
		public AeeAssignmentRights()
		{
		    // Registration comes first so the IsNull helper built on the next line is handed a
		    // collection that already contains the four flag keys.
		    InitialiseAttributes();
			m_IsNull = new AeeAssignmentRightsIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="AeeAssignmentRights"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string SourceBusRole = "SourceBusRole";
			/// <summary>
			/// Defines a composition role name between <see cref="AeeAssignmentRights"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string TargetGroup = "TargetGroup";
			/// <summary>
			/// Defines a composition role name between <see cref="AeeAssignmentRights"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string TargetUser = "TargetUser";
		} // End of class Association		

		/// <summary>
		/// Defines db column mapping for the attributes of this entity.
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeAssignmentRights.CanAssignToGroup"/>.
			/// </summary>
			public const string CanAssignToGroup = "CanAssignToGroup";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeAssignmentRights.CanAssignToSelf"/>.
			/// </summary>
			public const string CanAssignToSelf = "CanAssignToSelf";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeAssignmentRights.IncludeGroupUsers"/>.
			/// </summary>
			public const string IncludeGroupUsers = "IncludeGroupUsers";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeAssignmentRights.MustBeAdministrator"/>.
			/// </summary>
			public const string MustBeAdministrator = "MustBeAdministrator";
		} // End of class Attribute
		
		#region Entity Attribute Properties
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeAssignmentRights.CanAssignToGroup"/> in the <see cref="AeeAssignmentRights"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>CanAssignToGroup:</b> N</newpara>
		/// </remarks>
		public Boolean CanAssignToGroup
		{
			// A direct unboxing cast to Boolean. An entry holding null, or a 0 or 1 stored as an
			// Int32, throws here instead of converting to false or true.
			get { return (Boolean)Attributes["CanAssignToGroup"].Value; }
			set { Attributes["CanAssignToGroup"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeAssignmentRights.CanAssignToSelf"/> in the <see cref="AeeAssignmentRights"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>CanAssignToSelf:</b> N</newpara>
		/// </remarks>
		public Boolean CanAssignToSelf
		{
			get { return (Boolean)Attributes["CanAssignToSelf"].Value; }
			set { Attributes["CanAssignToSelf"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeAssignmentRights.IncludeGroupUsers"/> in the <see cref="AeeAssignmentRights"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>IncludeGroupUsers:</b> N</newpara>
		/// </remarks>
		public Boolean IncludeGroupUsers
		{
			// Each flag is stored on its own. The class does not derive IncludeGroupUsers from
			// CanAssignToGroup or check any combination of the four.
			get { return (Boolean)Attributes["IncludeGroupUsers"].Value; }
			set { Attributes["IncludeGroupUsers"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeAssignmentRights.MustBeAdministrator"/> in the <see cref="AeeAssignmentRights"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>MustBeAdministrator:</b> N</newpara>
		/// </remarks>
		public Boolean MustBeAdministrator
		{
			get { return (Boolean)Attributes["MustBeAdministrator"].Value; }
			set { Attributes["MustBeAdministrator"].Value = value; }
		}
		#endregion

		#region Entity Relation Properties
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole SourceBusRole
		{
			// SourceBusRole, TargetGroup and TargetUser all cast to AeeBusRole. Swapping two
			// role-name strings would still compile and would store the object under the other
			// role.
			get { return (AeeBusRole)Associated["SourceBusRole"].AsObject; }
			set
			{
				// No check is made that the source differs from the targets, so the same
				// AeeBusRole object can be passed to all three setters.
				Associated["SourceBusRole"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole TargetGroup
		{
			get { return (AeeBusRole)Associated["TargetGroup"].AsObject; }
			set
			{
				// Only the TargetGroup entry is passed to Replace here; TargetUser and
				// SourceBusRole are set through their own properties.
				Associated["TargetGroup"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole TargetUser
		{
			get { return (AeeBusRole)Associated["TargetUser"].AsObject; }
			set
			{
				Associated["TargetUser"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class AeeAssignmentRights

} // End of Namespace
