using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum TotalLossEnum
	{
		Uninitialised		= 0,
		IsATotalLoss		= 1,
		MayBeATotalLoss		= 2,
		TBA					= 3		
	}
}
