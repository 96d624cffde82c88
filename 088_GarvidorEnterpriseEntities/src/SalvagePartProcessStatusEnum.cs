using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SalvagePartProcessStatusEnum
	{
		ReverseQuoteSent		= 0,
		Requested				= 1,
		Reserved				= 2,
		OutOfStock				= 3,
		Ignored					= 4,
        Unknown					= 5,
        Expired                 = 6,
		Rejected = 7
	}
}
