/*
 * VAT statuses from 0 to 9; VATRegistered aliases Taxable, so both share 4 and compare equal.
 */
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
		PartiallyRegistered = 5,
		// members the x-record mapper (068) uses
		Blank = 6,
		CompleteSpecification = 7,
		NotVATRegistered = 8,
		TotalLoss = 9
	}
}
