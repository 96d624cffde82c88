/*
 * NA aliases Uninitialised, so an unset gearbox reads as either name.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VehicleGearBoxEnum
	{
		Uninitialised	= 0,
		Automatic		= 1,
		Manual			= 2,
		NA = Uninitialised
	}
}
