namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// The data type of the CalmeZa status code
	/// </summary>
	[Serializable()]
	public enum CalmeZaStatusEnum
	{
		/// <summary>
		/// Original voucher (ZendarexID12000)
		/// </summary>
		Original = 1,
		/// <summary>
		/// Copy of voucher (ZendarexID12000con)
		/// </summary>
		Copy = 2,
		/// <summary>
		/// Cancellation voucher (ZendarexID12011)
		/// </summary>
		Cancel = 3,
		/// <summary>
		/// Supplementary voucher (ZendarexID12010)
		/// </summary>
		Supplement = 4
		
   }
}
