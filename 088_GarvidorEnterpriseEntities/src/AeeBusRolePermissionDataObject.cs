/*
 * Carries an AeeBusRolePermission record's identifier and PermissionType in a serializable object
 * and writes both back with CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRolePermissionDataObject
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
		
		private PermissionTypeEnum m_PermissionType;
		
		/// <summary>
		/// PermissionType is taken only when the source does not flag it null. Otherwise it stays
		/// at the enum's zero value, which CopyBack then writes.
		/// </summary>
		public AeeBusRolePermissionDataObject(AeeBusRolePermission copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.PermissionType)
				m_PermissionType = copyFrom.PermissionType;
		}
		
		public AeeBusRolePermissionDataObject()
		{
		}

		public void CopyBack(AeeBusRolePermission copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PermissionType = m_PermissionType;
		}

		public PermissionTypeEnum PermissionType
		{
			get
			{
				return m_PermissionType;
			}
			set
			{
				m_PermissionType = value;
			}
		}
	}
}
