using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum TotalLossEnum
	{
		Uninitialised		= 0,
		IsATotalLoss		= 1,
		MayBeATotalLoss		= 2,
		TBA					= 3,
		// members the x-record mapper (068) uses
		Agreed = 4,
		Burnt = 5,
		Other = 6		
	}
}
