/*
 * VIN search types, numbered 0 to 4.
 */
using System;
using Garvidor.Common.EnumFiltering;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VinSearchTypeEnum
	{
		/// <summary>
		/// Every member, zero included, carries the same Exclude filter for SouthAfrica, so a
		/// member added without it would be filtered differently.
		/// </summary>
		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.SouthAfrica)]
		Unidentified	= 0,
		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.SouthAfrica)]
		LanritiaVinPlus	= 1,
		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.SouthAfrica)]
		ZendarexVin			= 2,
		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.SouthAfrica)]
		Other			= 3,
		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.SouthAfrica)]
		LanritiaVin = 4
	}
}
