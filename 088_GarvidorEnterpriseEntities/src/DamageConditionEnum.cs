/*
 * Vehicle damage conditions with explicit values 0 to 18; Uninitialised is 0, so an unset field
 * reads as Uninitialised rather than as any condition.
 */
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
		Vandalised = 9,
		// members the x-record mapper (068) uses
		As_New = 10,
		Dirty = 11,
		Good = 12,
		Poor = 13,
		Burnt = 14,
		Corroded = 15,
		StolenReturned = 16,
		StolenNotReturned = 17,
		TotaledReplaced = 18
	}
}
