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
		TBA=3
	}
}
