/*
 * Carries only the identifier of an AeeBusRoleSettings record: the constructor reads OBID and
 * CopyBack writes it into the target's OID, with no other fields.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRoleSettingsDataObject
	{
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
		Guid m_OBID = Guid.Empty;
		
		public AeeBusRoleSettingsDataObject(AeeBusRoleSettings copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}
		
		public AeeBusRoleSettingsDataObject()
		{
		}

		public void CopyBack(AeeBusRoleSettings copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}

	}
}
