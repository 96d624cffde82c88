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
		// members the x-record mapper (068) uses
		Blank = 5,
		CompleteSpecification = 6,
		NotVATRegistered = 7,
		TotalLoss = 8
	}
}
