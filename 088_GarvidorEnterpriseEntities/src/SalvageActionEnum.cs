/*
 * Salvage actions for a vehicle, numbered 0 to 12, with Uninitialised as zero, which is the
 * default of an unset field.
 */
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
		Target					= 6,
		// members the x-record mapper (068) uses
		BookedInHouse = 7,
		BookedMobile = 8,
		Cancelled = 9,
		InstructedOnly = 10,
		LocalRepairer = 11,
		Told = 12
	}
}
