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
		NonApproved=2
	}
}
