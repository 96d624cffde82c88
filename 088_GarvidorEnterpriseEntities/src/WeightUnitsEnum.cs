/*
 * Units for a weight field, with Unknown at zero; Litres is listed here too.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum WeightUnitsEnum
	{
		Unknown		= 0,
		Kilograms	= 1,
		Tonnes		= 2,
		Litres		= 3
	}
}
