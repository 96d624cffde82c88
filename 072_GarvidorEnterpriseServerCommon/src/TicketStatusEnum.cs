/*
 * Ticket states with fixed numbers; New, as 0, is the default of an unset field.
 */
using System;

namespace Garvidor.Enterprise.Server.Common
{
	[Serializable]
	public enum TicketStatusEnum
	{
		New = 0,
		NoProcessor = 1,
		NotBillable = 2,
		BillableTicketGenerated = 3,
		BillingProcessorError = 4,
		InvalidTicket = 5,
		NoBillableAccountCodes = 6
	}
}
