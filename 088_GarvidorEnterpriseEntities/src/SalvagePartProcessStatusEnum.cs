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
        Deleted_From_PartsNet   = 7,     // the partner has deleted the part (049 sends no cancellation for it)
		Rejected = 8
	}
}
