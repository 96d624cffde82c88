using System;
using Garvidor.Common.BaseContracts.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Defines a classification for an authorisation level that is associated with a particular application.
	///
	/// This should only be used where a user belongs to multiple groups,
	/// and permissions are to be set on an application which span the groups.
	/// For this case, a specific name should be set up that clearly distinguishes usage.
	/// Note that the membership must be in the exact asme group.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "CAAASP")]
	[Association("AuthScope", "AuthScope", 1, AggregationType.Associate, true)]
	[Association("AppAuthScope", "ClientAppAuth", 1, AggregationType.Composite, false)]
	public class AppAuthScope : DocumentEntity
	{
		#region members

		private AppAuthScopeIsNull m_IsNull;

		public AppAuthScopeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		private void InitialiseAttributes()
		{
		}

		public AppAuthScope()
		{
			InitialiseAttributes();
			m_IsNull = new AppAuthScopeIsNull(Attributes);
		}

		#endregion constructors
		#region Associations

		#region Association "AuthScope" methods

		/// <summary>
		/// Get/set the associated AuthScope
		/// </summary>
		public AuthScope AuthScope 
		{
			get { return (AuthScope)Associated[AppAuthScope.Association.AuthScope].AsObject; }
			set { Associated[AppAuthScope.Association.AuthScope].AsList.Replace(value); }
		}

		#endregion // Association "AuthScope" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from AppAuthScope instances.
		/// </summary>
		public static class Association
		{
			public const string AuthScope = "AuthScope";
		}
		#endregion // Attribute and Association classes
	}
}
