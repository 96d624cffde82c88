/*
 * Forwards a permission link record's attribute table to the base helper; no field checks are
 * added.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class GroupRolePermissionIsNull : IsNullHelper
	{
		public GroupRolePermissionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

	}
}
