/*
 * Links one AppGroup entry to one AppDefinition as a persisted document entity with no attributes
 * of its own. InitialiseAttributes is empty, yet the IsNull helper is still built over the base
 * class's Attributes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "GRPAPP")]
	[Association("AppDefinition", "AppDefinition", 1, AggregationType.Associate, true)]
	[Association("AppGroupMembership", "AppGroup", 1, AggregationType.Composite, false)]
	public class AppGroupMembership : DocumentEntity
	{
		#region members

		private AppGroupMembershipIsNull m_IsNull;

		public AppGroupMembershipIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
		}

		public AppGroupMembership()
		{
			InitialiseAttributes();
			m_IsNull = new AppGroupMembershipIsNull(Attributes);
		}

		#endregion constructors
		#region Associations

		#region Association "AppDefinition" methods

		/// <summary>
		/// Get/set the associated AppDefinition
		/// </summary>
		public AppDefinition AppDefinition
		{
			// The getter reads the single-object view of the AppDefinition link. The setter passes
			// the value to Replace on the list view of the same entry.
			get { return (AppDefinition) Associated[AppGroupMembership.Association.AppDefinition].AsObject; }
			set { Associated[AppGroupMembership.Association.AppDefinition].AsList.Replace(value); }
		}

		#endregion // Association "AppDefinition" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from AppGroupMembership instances.
		/// </summary>
		public static class Association
		{
			public const string AppDefinition = "AppDefinition";
		}

		#endregion // Attribute and Association classes

	}
}
