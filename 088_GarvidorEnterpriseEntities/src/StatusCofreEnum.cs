/*
 * Its only member is Default at zero, the value of any unset field.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum StatusCofreEnum
	{
		Default = 0
	}
}
