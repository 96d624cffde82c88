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
		StdOverallTyreCondition		= 8
	}
}
