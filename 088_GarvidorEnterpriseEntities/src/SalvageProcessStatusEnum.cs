/*
 * Stages of a salvage process, with Unknown at zero as the default.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SalvageProcessStatusEnum
	{
		Unknown = 0,
		ReverseQuoteSent = 1,
		Requested = 2,
		Confirmed = 3,
		InReservation = 4
	}
}
