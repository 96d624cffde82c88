using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	public partial class Assessment
	{
		/// <summary>
		/// The ID block code with the given number among the damage estimate's rate block codes
		/// (the manual vehicle calculation reads block 07, the aggregate limit, and 08, the voluntary excess);
		/// null where the estimate has none.
		/// </summary>
		public IDBlockCode GetBlockCode(int blockCode)
		{
			if (DamageEstimate == null || DamageEstimate.Rate == null)
				return null;

			foreach (IDBlockCode code in DamageEstimate.Rate.IDBlockCode)
			{
				if (!code.IsNull.BlockCode && code.BlockCode == blockCode)
					return code;
			}
			return null;
		}

		/// <summary>
		/// The sum of the prices of the damage estimate's repairs.
		/// </summary>
		public Currency GetRepairAmountTotal()
		{
			Currency total = 0;

			if (DamageEstimate == null)
				return total;

			foreach (Repair repair in DamageEstimate.Repair)
			{
				if (!repair.IsNull.PriceAmt)
					total += repair.PriceAmt;
			}
			return total;
		}
	}
}
