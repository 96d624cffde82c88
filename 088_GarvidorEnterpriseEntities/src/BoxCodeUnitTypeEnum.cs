using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// BoxCodeContract entity information
	/// </summary>
	[Serializable()]
	public enum BoxCodeUnitTypeEnum
	{
		/// <summary>
		/// Value is unknown
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// The value is price, costs are calculated from the net 
		/// </summary>
		Price = 1,
		/// <summary>
		/// The value is percentage, costs are calculated from previous operations value 
		/// </summary>
		Percentage = 2,
		/// <summary>
		/// The value is work unit, this means, the value is a multiplier for the Rate by WorkUnitType from the assessment
		/// </summary>
		WorkUnits = 3
	}
}
