/*
 * Flags for policy cover kinds, each a distinct power of two, so one value can hold several
 * covers; seven members also carry an Include filter that names CONST_BRAZIL.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	using Garvidor.Common.EnumFiltering;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	[Flags()]
	public enum PolicyCoverTypeEnum
	{
		Uninitialised=0,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_BRAZIL)] RCO=1,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_BRAZIL)] RCS=2,
		/// <summary>
		/// LegalDefence, BreakdownCover and TotalLoss carry no filter attribute.
		/// </summary>
		LegalDefence=4,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_BRAZIL)] OwnDamage=8,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_BRAZIL)] GlassDamage=16,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_BRAZIL)] Theft=32,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_BRAZIL)] Fire=64,
		BreakdownCover=128,
		TotalLoss=256,
		[EnumFilter(EnumFilterType.Include, CountryCodeEnum.CONST_BRAZIL)] Complementary=512         
	}
}
