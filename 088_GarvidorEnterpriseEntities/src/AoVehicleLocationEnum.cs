namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Type of Location in the Ao Vehicle. 
	/// </summary>
	[Serializable()]
	public enum AoVehicleLocationEnum
	{
		/// <summary>
		/// Insurer's location
		/// </summary>
		Location = 0,
		/// <summary>
		/// repairer's location
		/// </summary>
		BodyShop = 1,
		// names 078 uses: the insurer's lot, and an office
		Lot = Location,
		Oficina = 2
	}
}
