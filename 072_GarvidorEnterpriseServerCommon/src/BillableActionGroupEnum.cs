/*
 * Fixed-value billable action groups; Unknown, as 0, is the default of any unset field of this
 * type.
 */
using System;
using Garvidor.Enterprise.Common.BaseContracts;

namespace Garvidor.Enterprise.Server.Common
{
	[Serializable]
	public enum BillableActionGroupEnum
	{
		Unknown = 0,
		Assessment = 1,
		Mail = 2,
		Image = 3
	}
}
