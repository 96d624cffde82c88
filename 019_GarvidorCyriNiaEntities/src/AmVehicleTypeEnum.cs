/*
 * Lists vehicle type codes with implicit values counting up from zero. Initial is zero and the
 * default, so inserting a member anywhere shifts the value of every member after it.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public enum AmVehicleTypeEnum
	{
		Initial,
		AXFullCar,
		AXFullCV,
		AXFullMotorcycle,
		AXMaceCar,
		AXMaceCV,
		AXMaceMotorcycle,
		TTSCar,
		TTSLCV,
		ZendarexPlusFullCar,
		ZendarexPlusFullLCV,
		ZendarexPlusMaceCar,
		ZendarexPlusFullMotorCycle,
		ZendarexPlusMaceLCV,
		ZendarexPlusMaceMotorCycle,
		MolicarFullCar,
		MolicarFullLCV,
		MolicarFullMotorCycle,
		MolicarMaceCar,
		MolicarMaceLCV,
		MolicarMaceMotorCycle
	}
}
