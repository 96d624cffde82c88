/*
 * Billable ticket states with fixed numbers; New, as 0, is the default of an unset field.
 */
using System;
using Garvidor.Enterprise.Common.BaseContracts;

namespace Garvidor.Enterprise.Server.Common
{
	[Serializable]
	public enum BillableTicketStatusEnum
	{
		New = 0,
		RolledUp = 1,
		Exported = 2
	}
}
