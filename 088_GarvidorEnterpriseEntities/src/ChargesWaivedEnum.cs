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
		GrossOffer			= 6 
	}
}
