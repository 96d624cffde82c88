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
		Authorisedforrepair = 16,
		// states 044's AuthorisationStatusHandler moves between
		Authorized = Authorised,
		NotAuthorised = 17,
		Open = 18,
		Calculated = 19,
		RatesChanged = 20,
		AuthDeferred = 21,
		AuthPending = 22,
		AuthAccepted = 23,
		AuthRejected = 24,
		TotalLossAccepted = 25,
		TotalLossRejected = 26,
		AuthPendingAccepted = 27,
		AuthPendingRejected = 28,
		// the approval levels 045's AuthorizedLevels moves through, and its names for the ends
		NeedsManagerApproval = 29,
		NeedsSeniorManagerApproval = 30,
		NeedsExecutiveManagerApproval = 31,
		NeedsSegmentApproval = 32,
		NeedsOfficeApproval = 33,
		NeedsOfficerApproval = 34,
		AUTHORISED = Authorised,
		FinallyAuthorized = Authorised,
		NotAuthorized = NotAuthorised
	}
}
