namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The confirmation status of a salvage part, as the salvage confirmation message gives it
	/// (SalvagePart.ConfirmationStatus holds its number).
	/// </summary>
	public enum SalvagePartConfirmationStatus
	{
		Unknown = 0,
		Accepted = 1,
		Rejected = 2
	}
}
