/*
 * Kinds of user code from 0 to 10, with Uninitialised as zero and Neither as the last.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum UserCodeTypeEnum
	{
		Uninitialised		= 0,
		Insurer				= 1,
		Repairer			= 2,
		ThirdPartyCompany	= 3,
		AlneTia			= 4,
		LotHandler			= 5,
		TPS					= 6,
		WorkProvider = 7,
		WorkProviderInsurer = 8,
		Assessor = 9,
		Neither = 10
	}
}
