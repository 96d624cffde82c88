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
		// members the x-record mapper (068) uses
		AuthorisationCancelled = 29,
		RequireInspection = 30,
		// members the savers (036, 039, 041) use
		NoStatus = Uninitialised,
		AuthorisationStatusNull = Uninitialised,
		Required = ForAuthorize,
		Authorisable = ForAuthorize,
		Reopen = Open,
		Prepared = 31,
		Pre_Pay = 32,
		// 042's statuses
		authorisedLocalCustom = 33,
		NotRequired = 34,
		// the approval levels 045's AuthorizedLevels moves through, and its names for the ends
		NeedsManagerApproval = 35,
		NeedsSeniorManagerApproval = 36,
		NeedsExecutiveManagerApproval = 37,
		NeedsSegmentApproval = 38,
		NeedsOfficeApproval = 39,
		NeedsOfficerApproval = 40,
		AUTHORISED = Authorised,
		FinallyAuthorized = Authorised,
		NotAuthorized = NotAuthorised
	}
}
