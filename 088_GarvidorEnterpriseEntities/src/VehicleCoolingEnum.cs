/*
 * Engine cooling types, with Uninitialised at zero as the default.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VehicleCoolingEnum
	{
		Uninitialised		= 0,
		Water				= 1,
		Air					= 2
	}
}
