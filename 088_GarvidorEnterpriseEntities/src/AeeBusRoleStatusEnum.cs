using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
	public enum AeeBusRoleStatusEnum
	{
        Active = 0,
		Inactive,
		Deleted,
		Locked,
		// The names 022 and 053 give the states.
		OK = Active,
		Suspended = Inactive,
		LockedAuto = Locked
	}
}
