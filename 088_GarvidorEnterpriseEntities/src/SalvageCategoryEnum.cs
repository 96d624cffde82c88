using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SalvageCategoryEnum
	{
		Uninitialised						= 0,
		Scrap								= 1,
		Breaker								= 2,
		RepairableTLoss						= 3,
		RepairableConstructiveTLoss			= 4,
		TotalLossDenotedByRepairer			= 5,
		StolenRecovered						= 6,
		StolenNotRecovered					= 7,
		NoTotalLoss = 8,
		ManuallyRepaired = 9
	}
}
