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
		Draft = 5,
		Open = 6,
		Parked = 7,
		Final = 8,
		Closed = 9,
		OpenClaimed = 10,
		Interim = 11
	}
}
