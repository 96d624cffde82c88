using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VehicleTypeEnum
	{
		Uninitialised			= 0,
		AXFullCar				= 1,
		AXFullCV				= 2,
		AXFullMotorcycle		= 3,
		AXMaceCar				= 4,
		AXMaceCV				= 5,
		AXMaceMotorcycle		= 6,
		TTSCar					= 7,
		TTSLCV					= 8,
		APFullCar				= 9,
		APFullCV				= 10,
		APMaceCar				= 11,
		APFullMotorcycle		= 12,
		APMaceCV				= 13,
		APMaceMotorCycle		= 14,
		MCFullCar				= 15,
		MCFullCV				= 16,
		MCFullMotorCycle		= 17,
		MCMaceCar				= 18,
		MCMaceCV				= 19,
		MCMaceMotorCycle		= 20
	}
}
