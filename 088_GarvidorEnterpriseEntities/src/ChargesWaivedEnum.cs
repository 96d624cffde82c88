/*
 * Charge-waiving options valued 0 to 12; None is 12, so an unset field holds UnInitialised (0),
 * not None.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
    
	[Serializable()]
	public enum ChargesWaivedEnum
	{
		UnInitialised		= 0,
		WaivingCharges		= 1,
		RecoveryAndStorage	= 2,
		RecoveryOnly		= 3,
		StorageOnly			= 4,
		SeeComments			= 5,
		GrossOffer			= 6,
		// members the x-record mapper (068) uses
		NotWaived = 7,
		Invoice = 8,
		Repairer = 9,
		Salvage = 10,
		All = 11,
		None = 12 
	}
}
