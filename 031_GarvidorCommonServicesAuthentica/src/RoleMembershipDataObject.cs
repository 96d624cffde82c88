/*
 * Wraps only the identifier of a RoleMembership entity: the copying constructor reads OBID and
 * CopyBack writes it to the target's OID, so no other value passes through this object.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class RoleMembershipDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public RoleMembershipDataObject(RoleMembership copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}

		public RoleMembershipDataObject()
		{
		}

		public void CopyBack(RoleMembership copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

		// Property 'OBID'
		public System.Guid OBID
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
	}
}
