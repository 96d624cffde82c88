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
		ManuallyRepaired = 9,
		PartialLoss_Category_1 = 10,
		PartialLoss_Category_2 = 11,
		PartialLoss_Category_A = 12,
		DatalossTotallossCategory_1 = 13,
		DatalossTotalloss_2 = 14,
		Sold_PreSalvage = 15
	}
}
