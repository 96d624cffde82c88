/*
 * Part types. Members 1 to 11 carry EnumFilter Include attributes that name country codes, while
 * Uninitialised, Autosurtido and the members from 13 to 23 carry none. SalvagePart is an alias of
 * ZendarexSalvage.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	using Garvidor.Common.EnumFiltering;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PartTypeEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Uninitialised=0,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] SecondHand=1,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] Exchange=2,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA)] Parallel=3,
        /// <summary>
        /// The filter's value is CONST_TRAMADA | CONST_INTL, a single value built from both
        /// constants.
        /// </summary>
        [EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_TRAMADA | CountryCodeEnum.CONST_INTL)] ZendarexSalvage = 4,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_INTL)] IdentPart=5,
		/// <summary>
		/// This filter, like those on 7, 8, 10 and 11, passes a cast integer instead of a named
		/// CountryCodeEnum constant, so a search for named constants will not find it.
		/// </summary>
		[EnumFilter(EnumFilterType.Include, (CountryCodeEnum)272)] UsedOEMPart=6,
		[EnumFilter(EnumFilterType.Include, (CountryCodeEnum)272)] ContractSupplier=7,
		[EnumFilter(EnumFilterType.Include, (CountryCodeEnum)272)] AlternativeParts=8,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_INTL)] OtherParts=9,
		[EnumFilter(EnumFilterType.Include, (CountryCodeEnum)272)] OemParts=10,
		[EnumFilter(EnumFilterType.Include, (CountryCodeEnum)272)] Inpart=11,
		/// <summary>
		/// Autosurtido carries no filter attribute, unlike values 1 to 11.
		/// </summary>
		Autosurtido=12,
		/// <summary>
		/// SalvagePart equals ZendarexSalvage (4), so both names read and write the same value.
		/// </summary>
		SalvagePart = ZendarexSalvage,
		// the supplier kinds the calculation service (048) maps to amount-indicator characters
		Aftermarket = 13,
		Approved = 14,
		LabourOnly = 15,
		New = 16,
		Retained = 17,
		Reconditioned = 18,
		Surplus = 19,
		OnlineSelected = 20,
		Repair = 21,
		Used = 22,
		Inserted = 23
	}
}
