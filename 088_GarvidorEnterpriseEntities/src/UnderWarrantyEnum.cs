/*
 * Uninitialised is listed last but holds zero, the default value.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum UnderWarrantyEnum
	{
		Yes				= 1,
		No				= 2,
		Unknown			= 3,
		Uninitialised	= 0
	}
}
