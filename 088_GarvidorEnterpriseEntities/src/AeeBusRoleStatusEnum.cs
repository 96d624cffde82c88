/*
 * Role states numbered from Active as 0 to Locked as 3, so an unset value reads as Active.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
	public enum AeeBusRoleStatusEnum
	{
        Active = 0,
		Inactive,
		Deleted,
		Locked
	}
}
