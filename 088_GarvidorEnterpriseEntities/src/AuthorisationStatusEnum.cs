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
		Authorisedforrepair = 16
	}
}
