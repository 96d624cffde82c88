namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// Summary description for DamageCauseEnum.
	/// </summary>
	[Serializable()]
	public enum DamageCauseEnum
	{
		/// <summary>
		/// Uninitialised
		/// </summary>
		Uninitialised = 0,
		/// <summary>
		/// Accident
		/// </summary>
		Accident	  = 1,
		/// <summary>
		/// Theft
		/// </summary>
		Theft		  = 2,
		/// <summary>
		/// Fire
		/// </summary>
		Fire		  = 3,
		/// <summary>
		/// Storm
		/// </summary>
		Storm		  = 4,
		/// <summary>
		/// Flood
		/// </summary>
		Flood		  = 5,
		/// <summary>
		/// Vandalised
		/// </summary>
		Vandalised    = 6,
		/// <summary>
		/// SeeComments
		/// </summary>
		SeeComments   = 7,
		// members the x-record mapper (068) uses
		FireAndTheft = 8,
		Impact = 9
	}
}
