/*
 * Lookup categories numbered from 1; no member is zero, so a default value names no category.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum LocalCache_LkpTypeEnum
	{
		Colour = 1,
		InspectionSite = 2,
		Severity = 3,
		AccidentCause = 4,
		VehicleCondition = 5,
		VehicleType = 6,
		CustomerType = 7,
		VehicleCategory = 8
	}
}
