namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum LiabilityCodeEnum
	{
		Uninitialised=0,
		Fault=1,
		NonFault=2,
		TBA=3,
		// members the x-record mapper (068) uses
		Insurers = 4,
		Supplementaryliability = 5
	}
}
