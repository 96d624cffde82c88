/*
 * Supplier kinds numbered 0 to 4, with ZendarexSourceSupplier at zero as the default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PartSupplierTypeEnum
	{
		ZendarexSourceSupplier = 0,
		AlternativePriceList = 1,
		PartnerShip = 2,
		ManufacturerDiscount = 3,
		PartsProvider = 4
	}
}
