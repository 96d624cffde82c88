/*
 * Driveable state, zero when unset, with TBA for undecided.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VehicleDriveableEnum
	{
		Uninitialised	= 0,
		Driveable		= 1,
		NotDriveable	= 2,
		TBA				= 3
	}
}
