/*
 * Repairer kinds 0 to 2, with Dealer as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	[Serializable()]
	public enum RepairerTypeEnum
	{
		Dealer = 0,
		BodyShop = 1,
		DealerMultiBrand = 2
	}
}
