using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	public partial class Assessment
	{
		/// <summary>
		/// The saving of the salvage parts used in place of new parts: the sum of the savings of the
		/// salvage parts that are reserved.
		/// </summary>
		public Currency CalculateSalvagePartsSaving()
		{
			Currency saving = 0;

			if (DamageEstimate == null)
				return saving;

			foreach (Repair repair in DamageEstimate.Repair)
			{
				if (repair.SalvagePart == null)
					continue;

				foreach (SalvagePart salvagePart in repair.SalvagePart)
				{
					if (salvagePart.SalvPartProcStatusEnum == SalvagePartProcessStatusEnum.Reserved && !salvagePart.IsNull.Saving)
						saving += salvagePart.Saving;
				}
			}

			return saving;
		}
	}
}
