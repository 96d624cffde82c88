/*
 * Links one user to one assessment case. The record carries a single RelationType attribute plus
 * two associations: AssignedUser to an AeeBusRole and AssignedCase to an AoAssessment.
 * AoAssessment declares an AssignedCase association that targets this class, the counterpart of
 * the AssignedCase link here. As in the other entities, the constructor registers the attribute
 * and then builds the IsNull helper over Attributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Class that implements the Entity 'AoAssignedUsers'
	/// </summary>
	[PersistenceInfo("OBID", "ASDUSR", "AlneTia")]
	[AssociationAttribute("AssignedUser", "AeeBusRole", 1, AggregationType.Composition, true)]
	[AssociationAttribute("AssignedCase", "AoAssessment", 1, AggregationType.Composition, true)]
	[Serializable()]
	public class AoAssignedUsers : DocumentEntity
	{
		/// <summary>
		/// Specific Implementation of IsNull Functionality
		/// </summary>
		private AoAssignedUsersIsNull m_IsNull;

		/// <summary>
		/// Public implementation of IsNull
		/// </summary>
		public AoAssignedUsersIsNull IsNull
		{
			get 
			{
				// Returns the helper assigned in the constructor, which is never null on a
				// constructed instance.
				return m_IsNull;
			}
		}
		/// <summary>
		/// Add the Attributes of the Entity to the Collection
		/// </summary>
		private void InitialiseAttributes() 
		{
			// RelationType is the only attribute. It is stored as AoRelationTypeEnum with size 0.
			base.AddAttributeInfo("RelationType", 0, typeof(AoRelationTypeEnum));
		}
		/// <summary>
		/// Class constructor
		/// </summary>
		public AoAssignedUsers() 
		{
			InitialiseAttributes();
			// The helper is built after the single attribute is registered, so it sees the full
			// collection.
			m_IsNull = new AoAssignedUsersIsNull(Attributes);
		}
		/// <summary>
		/// Attribute class that implements all the attribute name constants
		/// </summary>
		public static class Attribute
		{
			#region Attribute constants
			/// <summary>
			/// Constant AoAssignedUsers.RelationType
			/// </summary>
			public const string RelationType = "RelationType";
			#endregion
		}
		/// <summary>
		/// Attribute 'RelationType' of the Entity 'AoAssignedUsers'
		/// </summary>
		public AoRelationTypeEnum RelationType 
		{
			get 
			{
				// The cast to AoRelationTypeEnum throws when no relation type has been stored.
				return (AoRelationTypeEnum)Attributes["RelationType"].Value;
			}
			set 
			{
				Attributes["RelationType"].Value = value;
			}
		}

		/// <summary>
		/// Association class that implements all the association name constants
		/// </summary>
		public static class Association
		{
			#region Association constants
			/// <summary>
			/// Constant AoAssignedUsers.AssignedUser
			/// </summary>
			public const string AssignedUser = "AssignedUser";
			/// <summary>
			/// Constant AoAssignedUsers.AssignedCase
			/// </summary>
			public const string AssignedCase = "AssignedCase";
			#endregion
		}
		/// <summary>
		/// Get/set for association 'AssignedUser' of the Entity 'AoAssignedUsers'
		/// </summary>
		public AeeBusRole AssignedUser 
		{
			get 
			{
				// The user comes back as AeeBusRole under the role key "AssignedUser". A missing
				// link reads as null.
				return (AeeBusRole)Associated["AssignedUser"].AsObject;
			}
			set 
			{
				Associated["AssignedUser"].AsList.Replace(value);
			}
		}
		/// <summary>
		/// Get/set for association 'AssignedCase' of the Entity 'AoAssignedUsers'
		/// </summary>
		public AoAssessment AssignedCase 
		{
			get 
			{
				// The linked case is cast to AoAssessment; a linked object of another type throws
				// InvalidCastException.
				return (AoAssessment)Associated["AssignedCase"].AsObject;
			}
			set 
			{
				// The setter writes through Replace under "AssignedCase", the same role name
				// AoAssessment uses for its side of this link.
				Associated["AssignedCase"].AsList.Replace(value);
			}
		}
	}
}
