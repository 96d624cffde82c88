/*
 * Joins a user to an AppGroup as a persisted document entity with no attributes of its own. It
 * declares a composite link to UserDefinition, which has no accessor here, and a link to one
 * AppGroup, which is read and written through Associated.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "USRGRP")]
	[Association("AppGroup", "AppGroup", 1, AggregationType.Aggregate, true)]
	[Association("UserGroupMembership", "UserDefinition", 1,
		AggregationType.Composite, false)]
	public class UserGroupMembership : DocumentEntity
	{
		#region members

		private UserGroupMembershipIsNull m_IsNull;

		public UserGroupMembershipIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
		}

		public UserGroupMembership()
		{
			InitialiseAttributes();
			m_IsNull = new UserGroupMembershipIsNull(Attributes);
		}

		#endregion constructors

		#region Associations

		#region Association "AppGroup" methods

		/// <summary>
		/// Get/set the associated AppGroup
		/// </summary>
		public AppGroup AppGroup 
		{
			// The getter reads the single-object view. The setter calls Replace on the list view
			// of the same AppGroup entry.
			get { return (AppGroup)Associated[UserGroupMembership.Association.AppGroup].AsObject; }
			set { Associated[UserGroupMembership.Association.AppGroup].AsList.Replace(value); }
		}

		#endregion // Association "AppGroup" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from UserGroupMembership instances.
		/// </summary>
		public static class Association
		{
			public const string AppGroup = "AppGroup";
		}

		#endregion // Attribute and Association classes

	}
}
