/*
 * Lists damage severity levels. Every member after zero carries an EnumFilter attribute of type
 * Include that names one CountryCodeEnum constant, which gives three separate groups of
 * severities.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.EnumFiltering;
	
	[Serializable()]
	public enum DamageSeverityEnum
	{
		/// <summary>
		/// Uninitialised has no filter attribute, and it is the value that an unassigned field of
		/// this type holds.
		/// </summary>
		Uninitialised = 0,
		/// <summary>
		/// Values 1 to 3 carry CONST_LATAM, and serialized data holds these numbers, so renumbering
		/// a member changes what saved values mean.
		/// </summary>
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_LATAM)] Light = 1,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_LATAM)] Medium = 2,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_LATAM)] Heavy = 3,
		/// <summary>
		/// Values 4 to 8 carry CONST_TRAMADA.
		/// </summary>
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] LightPanel = 4,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] HeavyPanel = 5,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] LightStructural = 6,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] HeavyStructural = 7,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] Cosmetic = 8,
		/// <summary>
		/// Values 9 to 12 carry CONST_INTL, and no member names more than one constant.
		/// </summary>
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_INTL)] Other = 9,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_INTL)] AdvancedStructural = 10,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_INTL)] MajorStructural = 11,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_INTL)] MinorStructural = 12,
	}
}
