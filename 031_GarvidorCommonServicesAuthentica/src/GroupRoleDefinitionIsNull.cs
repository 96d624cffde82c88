/*
 * Reports whether the ApplicationName, CascadeRolePermissions, CompanyCode and RoleName values in
 * a group role record's attribute table are null.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class GroupRoleDefinitionIsNull : IsNullHelper
	{
		public GroupRoleDefinitionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean ApplicationName
		{
			get
			{
				return m_Attributes["ApplicationName"].Value == null;
			}
		}

		public Boolean CascadeRolePermissions
		{
			get
			{
				// True only when the cascade setting is absent; a stored false still gives false,
				// so callers can tell unset from off.
				return m_Attributes["CascadeRolePermissions"].Value == null;
			}
		}

		public Boolean CompanyCode
		{
			get
			{
				return m_Attributes["CompanyCode"].Value == null;
			}
		}

		public Boolean RoleName
		{
			get
			{
				return m_Attributes["RoleName"].Value == null;
			}
		}

	}
}
