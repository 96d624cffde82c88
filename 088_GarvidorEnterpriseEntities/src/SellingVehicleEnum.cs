using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SellingVehicleEnum
	{
		Uninitialised		= 0,
		NotReadyToSell		= 1,
		ReadyToSell			= 2,
		TBA					= 3
	}
}
