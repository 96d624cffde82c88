/*
 * Forwards a membership record's attribute table to the base helper and adds no field checks.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class GroupRoleMembershipIsNull : IsNullHelper
	{
		public GroupRoleMembershipIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

	}
}
