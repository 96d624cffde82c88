/*
 * Reasons numbered 1 to 4 after an unset zero, with Others last.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum NonAssessmentReasonEnum
	{
		Unintialised=0,
		VehicleAbsence=1,
		RepairShopClosed=2,
		ClaimantAbsence=3,
		Others=4
	}
}
