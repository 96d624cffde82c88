namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	///  The various authorisation status's.
	/// </summary>
	[Serializable()]
	public enum AuthorisationStatusEnum
	{
		Uninitialised = 0,
		Initial = 1,
		Interim = 2,
		TotalLoss = 3,
		Authorised = 4,
		Supplementary = 5,
		Rejected	  = 6,
		Approved = 7,
		NotApproved = 8,
		ApprovedLevel1 = 9,
		ApprovedLevel2 = 10,
		ApprovedLevel3 = 11,
		ApprovedLevel4 = 12,
		ApprovedLevel5 = 13,
		ForAuthorize   = 14,
		ApprovedLevel6 = 15,
		// states 044's AuthorisationStatusHandler moves between
		Authorized = Authorised,
		NotAuthorised = 16,
		Open = 17,
		Calculated = 18,
		RatesChanged = 19,
		AuthDeferred = 20,
		AuthPending = 21,
		AuthAccepted = 22,
		AuthRejected = 23,
		TotalLossAccepted = 24,
		TotalLossRejected = 25,
		AuthPendingAccepted = 26,
		AuthPendingRejected = 27
	}
}
