using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SalvageActionEnum
	{
		Uninitialised			= 0,
		MoveAndCircularise		= 1,
		MoveVehicle				= 2,
		Circularise				= 3,
		OwnerRetains			= 4,
		InformationOnly			= 5,
		Target					= 6
	}
}
