namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Repair.OperationType: the kind of x-record a repair line came from ('G' = X4 section line, 'H' = X6 repair line).
	/// </summary>
	public enum RepairOperationTypeEnum
	{
		ORIGINAL_REPAIR = 'G',
		RepairLine = 'H'
	}
}
