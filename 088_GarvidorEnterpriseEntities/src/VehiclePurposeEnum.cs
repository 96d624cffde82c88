/*
 * Vehicle use, with Unknown at zero as the default value.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VehiclePurposeEnum
	{
		Unknown		= 0,
		Personal	= 1,
		Business	= 2,
		Hire		= 3,
		Racing		= 4,
		Testing		= 5
	}
}
