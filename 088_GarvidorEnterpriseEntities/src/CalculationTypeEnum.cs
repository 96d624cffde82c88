namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum CalculationTypeEnum
	{
		Uninitialised = 0,
		Normal        = 1,
		Optimised     = 2,
		EXT1          = 3,
		Estimate = Normal,
		// members the x-record mapper (068) uses
		Refinish = 4,
		// members the savers (036, 039, 041) use
		Garvidor = Normal,
		DamageEstimate = Normal,
		MainCalculation = Normal,
		Original = Normal,
		DTSCalculationAfterTMCCalculation = 5,
		// kinds of calculation 072's ticket logging names
		USER = 6,
		MANUFACTURERPRICES = 7,
		TABLETSELECTIONPRICES = 8,
		MANUALCALCULATION = 9
	}
}
