namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RepairerApprovalTypeEnum
	{
		Uninitialised=0,
		Approved=1,
		NonApproved=2,
		// members the x-record mapper (068) uses
		Telephone = 3,
		NoType = 4
	}
}
