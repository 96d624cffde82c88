/*
 * Selling states of a vehicle; zero is uninitialised, and values 4 to 6 come after TBA.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SellingVehicleEnum
	{
		Uninitialised		= 0,
		NotReadyToSell		= 1,
		ReadyToSell			= 2,
		TBA					= 3,
		// members the x-record mapper (068) uses
		SalvageAgentByAgreement = 4,
		SalvageAgentByFAV = 5,
		Other = 6
	}
}
