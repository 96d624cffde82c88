/*
 * Fuel kinds. Uninitialised (zero) and NA (7) are separate values, so an unset field is not NA.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum FuelEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Uninitialised=0,
		Petrol=1,
		Diesel=2,
		Electric=3,
		Hybrid=4,
		Gas=5,
		DualFuel=6,
		NA = 7,
	}
}
