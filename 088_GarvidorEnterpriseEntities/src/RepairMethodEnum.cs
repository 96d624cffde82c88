namespace Garvidor.Enterprise.Entities
{

	public enum RepairMethodEnum 
	{
		None = 0,
			
		/// <summary>
		/// Alternative Parts
		/// </summary>
		AlternativeParts = 1,
			
		/// <summary>
		/// Blended
		/// </summary>
		Blended = 2,
			
		/// <summary>
		/// Original Equipment Manufacturer Parts
		/// </summary>
		OriginalEquipmentManufacturerParts = 3,
			
		/// <summary>
		/// Non-Original Parts
		/// </summary>
		NonOriginalParts = 4,
			
		Last = 5 
	}
}
