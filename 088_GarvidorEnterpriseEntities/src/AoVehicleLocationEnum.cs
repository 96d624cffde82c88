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
		BodyShop = 1
   }
}
