/*
 * Valuation guides, with EnumFilter attributes tying each of the first eight guides to one
 * country.
 */
using System;
using Garvidor.Common.EnumFiltering;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum ValuationGuideEnum
	{
		Uninitialised			= 0,
		/// <summary>
		/// Each Include filter names a single country; here Glasses gets UnitedKingdom.
		/// </summary>
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.UnitedKingdom)]
		Glasses					= 1,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.Australia)]
		Parkers					= 2,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.Australia)]
		CAP						= 3,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.RepublicofSouthAfrica)]
		Specialist				= 4,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.Germany)]
		MandM					= 5,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.Belgium)]
		CarSales				= 6,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.Belgium)]
		LCV4x4					= 7,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.Global)]
		RedBook					= 8,
		// members the x-record mapper (068) uses
		DispatchedAny = 9,
		DispatchedPaid = 10,
		RequestPrice = 11,
		GarageSale = 12,
		SPECIAL = 13
	}
}
