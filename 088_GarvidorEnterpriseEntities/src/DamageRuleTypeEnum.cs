namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.EnumFiltering;

	/// <summary>
	/// Summary description for DamageRule.
	/// </summary>
	[Serializable()]
	public enum DamageRuleTypeEnum
	{
		/// <summary>
		/// Small
		/// </summary>
        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Small		= 0,
		/// <summary>
		/// Medium
		/// </summary>
        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Medium		= 1,
		/// <summary>
		/// BIG
		/// </summary>
        [EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Big			= 2
 	};
}
