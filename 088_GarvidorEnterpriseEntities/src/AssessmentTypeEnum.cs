/*
 * Assessment types with explicit, gap-free values 0 to 19. Every member is either marked by the
 * EnumFilter attribute as Exclude with ESP_eu or carries no filter attribute at all.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.EnumFiltering;
	/// <summary>
	/// The various assessment types.
	/// </summary>
	[Serializable]
	public enum AssessmentTypeEnum
	{
		/// <summary>
		/// Uninitialised is 0, the value of an unset field, and it is itself marked Exclude with
		/// ESP_eu.
		/// </summary>
		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Uninitialised		= 0,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Standard			= 1,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Manual				= 2,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Glass				= 3,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Industrial			= 4,

		/// <summary>
		/// Quote through PaymentOfDamage (values 5 to 8) carry no filter attribute, unlike the
		/// members around them.
		/// </summary>
		Quote				= 5,

		Repair				= 6,

		ImmediateRepair		= 7,

		PaymentOfDamage		= 8,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		OnlyLabour			= 9,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		CivilLiability		= 10,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		AssessmentByPhoto	= 11,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		PartsReturn			= 12,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		AutoAlliance		= 13,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		Other				= 14,

		/// <summary>
		/// TotalLoss (15) and ServiceMaintenanceRepair (17) are likewise left without a filter
		/// attribute.
		/// </summary>
		TotalLoss			= 15,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		VehicleRepaired     = 16,

		ServiceMaintenanceRepair = 17,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		CorporateCustomer	= 18,

		[EnumFilter(EnumFilterType.Exclude, CountryCodeEnum.ESP_eu)]
		DirectPurchase		= 19
	}
}
