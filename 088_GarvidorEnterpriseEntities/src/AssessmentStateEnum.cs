namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// State of the Assessment.
	/// </summary>
	[Serializable]
	public enum AssessmentStateEnum
	{
		/// <summary>
		/// Uninitalised
		/// </summary>
		Uninitialised = 0,
		/// <summary>
		/// All mandatory fields are entered
		/// </summary>
		Entered       = 1,
		/// <summary>
		/// Some Mandatory fields are entered
		/// </summary>
		Partial   	  = 2,
		/// <summary>
		/// Received
		/// </summary>
		Received      = 3,
		/// <summary>
		/// Transmitted to HST
		/// </summary>
		Transmitted   = 4,
		// members the x-record mapper (068) uses
		Authorised = 5,
		Normal = 6,
		Closed = 7,
		Salvage = 8,
		// members the savers (036, 039, 041) use
		Draft = 9,
		Open = 10,
		Parked = 11,
		Final = 12,
		OpenClaimed = 13,
		Interim = 14
	}
}
