using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AppGroupMembership class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AppGroupMembershipDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AppGroupMembership into an AppGroupMembershipDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AppGroupMembershipDataObject(AppGroupMembership copyFrom)
		{
			m_OBID = copyFrom.OBID;

		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AppGroupMembershipDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AppGroupMembershipDataObject into AppGroupMembership property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AppGroupMembership copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets an object identifier: the Entity's unique identifier (primary key).
		/// </summary>
		public Guid OBID 
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		/// <summary>
		/// The backing field for OBID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		#endregion
	}
}
