/*
 * Vehicle check items numbered 0 to 24, with the Std entries first and added items from 9.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VehicleCheckEnum
	{
		StdDamageCondition01		= 0,
		StdDamageCondition02		= 1,
		StdDamageSeverity			= 2,
		StdTyres					= 3,
		StdConditionRemarks			= 4,
		StdConditionPreAccident		= 5,
		StdConditionSteering		= 6,
		StdConditionBrakes			= 7,
		StdOverallTyreCondition		= 8,
		// members the x-record mapper (068) uses
		AirConditioning = 9,
		BootType = 10,
		BrakingSystem = 11,
		FrontWheelAlloys = 12,
		FullSideSkirts = 13,
		GeneralCondition = 14,
		GeneralRepairs = 15,
		PowerSteering = 16,
		PreDamageType = 17,
		PreviousDamage = 18,
		ProLock = 19,
		RearWheelAlloys = 20,
		Roof = 21,
		Tyre = 22,
		VehicleTypeCategory = 23,
		WheelTrims = 24
	}
}
