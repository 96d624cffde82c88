using System;
namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum DamageConditionEnum
	{
		Uninitialised = 0,
		Mobile = 1,
		Dismantled = 2,
		PartlyRepaired = 3,
		Repaired = 4,
		Unroadworthy = 5,
		Roadworthy = 6,
		FireDamage = 7,
		TheftDamage = 8,
		Vandalised = 9
	}
}
