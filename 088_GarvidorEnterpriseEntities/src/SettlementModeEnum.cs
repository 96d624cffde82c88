/*
 * Settlement modes, with Unknown at zero as the default value.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SettlementModeEnum
	{
		Unknown = 0,
		RepairBasis = 1,
		TotalLoss = 2,
		CashLoss = 3
	}
}
