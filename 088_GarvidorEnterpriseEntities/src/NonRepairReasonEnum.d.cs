/*
 * Non-repair reasons numbered 1 to 5 after an unset zero, with Others last at 5.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum NonRepairReasonEnum
	{
		Unintialised=0,
		WaitingForPartsPrices=1,
		WaitingForDismantleEst=2,
		WaitingForDismantlePerm=3,
		VehicleBeingDismantled=4,
		Others=5
	}
}
