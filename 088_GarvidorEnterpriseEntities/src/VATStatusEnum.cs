using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VATStatusEnum
	{
		Uninitialised	= 0,
		TBA				= 1,
		ChannelIsles	= 2,
		NonTaxable		= 3,
		Taxable			= 4,
		VATRegistered = Taxable,
		PartiallyRegistered = 5
	}
}
