/*
 * Salvage categories of a vehicle; zero marks uninitialised and the numbers run without gaps from
 * 0 to 22.
 */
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
		// members the x-record mapper (068) uses
		Cat1 = 10,
		Cat2 = 11,
		Cat3 = 12,
		Transposed = 13,
		Write_Off = 14,
		Write_OffCatA = 15,
		Write_OffCatB = 16,
		// members the savers (036, 039, 041) use
		PartialLoss_Category_1 = 17,
		PartialLoss_Category_2 = 18,
		PartialLoss_Category_A = 19,
		DatalossTotallossCategory_1 = 20,
		DatalossTotalloss_2 = 21,
		Sold_PreSalvage = 22
	}
}
