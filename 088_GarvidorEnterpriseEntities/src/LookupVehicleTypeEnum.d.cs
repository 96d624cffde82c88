/*
 * Vehicle kinds for lookup: Car, Commercial and Motorbike at 1 to 3, with zero meaning unset.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum LookupVehicleTypeEnum
    {
		/// <summary>
		/// 
		/// </summary>
		Uninitialised = 0,
		Car = 1,
		Commercial = 2,
		Motorbike = 3
    }
}
