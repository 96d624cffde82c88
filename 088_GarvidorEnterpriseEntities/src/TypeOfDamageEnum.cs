using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum TypeOfDamageEnum
	{
		Uninitialised			= 0,
		AccidentBodyshell		= 1,
		AccidentOffside			= 2,
		AccidentFront			= 3,
		AccidentNearside		= 4,
		AccidentOverturned		= 5,
		AccidentRear			= 6,
		TheftPilfered			= 7,
		TheftRecovered			= 8,
		TheftStripped			= 9,
		TheftVandalised			= 10,
		FireElectrical			= 11,
		FireBurnout				= 12,
		FireInterior			= 13,
		FireMechanical			= 14,
		StormBodyshell			= 15,
		StormOffside			= 16,
		StormFront				= 17,
		StormMechanical			= 18,
		StormNearside			= 19,
		StormOverturned			= 20,
		StormRear				= 21,
		StormRoof				= 22,
		FloodRiverFresh			= 23,
		FloodSeaSaline			= 24,
		VandalisedBodyshell		= 25,
		VandalisedElectrical	= 26,
		VandalisedInterior		= 27,
		VandalisedMechanical	= 28,
		VandalisedExterior		= 29,
		FloodSewage				= 30,
	}
}
