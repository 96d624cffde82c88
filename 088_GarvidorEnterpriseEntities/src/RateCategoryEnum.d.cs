/*
 * Rate categories 0 to 12 with Initial as the zero default. Members 5 to 12 combine payment of
 * damage, imported vehicles and third-party claims in differing word order.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RateCategoryEnum
	{
		Initial=0,
		Manufacturer=1,
		ManufacturerModel=2,
		ManufacturerModelYear=3,
		ManufacturerYear=4,
		PaymentOfDamage=5,
		ImportedVehicles=6,
		ThirdPartyClaim=7,
		PaymentOfDamageImportedVThirdParty=8,
		PaymentOfDamageImportedV=9,
		PaymentOfDamageThirdParty=10,
		ImportedVehiclePaymentOfDamage=11,
		ImportedVehicleThirdParty=12
	}
}
