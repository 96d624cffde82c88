/*
 * Only Default at zero is defined, matching an unset field's value.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum StatusOcraEnum
	{
		Default				= 0
	}
}
