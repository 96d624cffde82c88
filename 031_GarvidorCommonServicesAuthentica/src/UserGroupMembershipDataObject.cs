using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// This object is used to hold information about a user's group membership
	/// </summary>
	[Serializable]
	public class UserGroupMembershipDataObject
	{
		#region attributes

		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private Guid m_OBID = Guid.Empty;

		#endregion

		#region construction

		public UserGroupMembershipDataObject(UserGroupMembership copyFrom)
		{
			m_OBID = copyFrom.OBID; // single attribute
		}

		public UserGroupMembershipDataObject()
		{
		}

		#endregion

		#region public methods

		public void CopyBack(UserGroupMembership copyTo)
		{
			copyTo.OID.OBID = m_OBID; // single attribute
		}

		#endregion
	}
}
