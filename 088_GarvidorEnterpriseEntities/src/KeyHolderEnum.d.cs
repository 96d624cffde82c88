namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum KeyHolderEnum
	{
		Uninitialised=0,
		OnFile=1,
		HoldingGarageOrStorageCentre=2,
		PolicyHolder=3,
		TBA=4,
		// members the x-record mapper (068) uses
		Full = 5,
		Partial = 6
	}
}
