/*
 * Represents a named group as a persisted document entity, with a single GroupName string and a
 * composite list of AppGroupMembership entries, each of which links the group to one
 * AppDefinition. The name sits in the base class's Attributes collection, and the list sits in
 * Associated under the AppGroupMembership key. The constructor registers the name before it builds
 * the IsNull helper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// When a group is accepted, it will be stored in this object.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "APPGRP")]
	[Association("AppGroup", "UserGroupMembership", 0, AggregationType.Associate, false)]
	[Association("AppGroupMembership", "AppGroupMembership", 0,
		AggregationType.Composite, true)]
	public class AppGroup : DocumentEntity
	{
		#region members

		private AppGroupIsNull m_IsNull;

		public AppGroupIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
			// GroupName, registered with 64, is the only attribute this class adds.
			AddAttributeInfo(AppGroup.Attribute.GroupName, 64, typeof(String));
		}

		public AppGroup()
		{
			InitialiseAttributes();
			m_IsNull = new AppGroupIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region GroupName attribute

		/// <summary>
		/// Get/Set GroupName
		/// </summary>
		public String GroupName
		{
			get { return Attributes[Attribute.GroupName].Value as String; }
			set { Attributes[Attribute.GroupName].Value = value; }
		}

		#endregion //GroupName
		#endregion

		#region Associations

		#region Association "AppGroupMembership" methods

		/// <summary>
		/// Get/Create the associated AppGroupMembership
		/// </summary>
		public EntityList<AppGroupMembership> AppGroupMembership
		{
			// This property is read-only: it returns the list view of the association, cast to
			// EntityList<AppGroupMembership>, and membership changes go through that list.
			get { return (EntityList<AppGroupMembership>) Associated[AppGroup.Association.AppGroupMembership].AsList; }
		}

		#endregion // Association "AppGroupMembership" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from AppGroup instances.
		/// </summary>
		public static class Association
		{
			public const string AppGroupMembership = "AppGroupMembership";
		}

		public static class Attribute
		{
			public const string GroupName = "GroupName";
		}

		#endregion // Attribute and Association classes

	}
}
