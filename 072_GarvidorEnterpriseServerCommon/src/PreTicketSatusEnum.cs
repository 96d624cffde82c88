/*
 * Pre-ticket states with fixed numbers; New, as 0, is the default of an unset field.
 */
using System;
using Garvidor.Enterprise.Common.BaseContracts;

namespace Garvidor.Enterprise.Server.Common
{
	[Serializable]
	public enum PreTicketSatusEnum
	{
		New = 0,
		Processed = 1,
		Error = 2,
		Reprocess = 3
	}
}
