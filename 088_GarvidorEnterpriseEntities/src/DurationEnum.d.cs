/*
 * Time unit for a duration, with Unknown as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	[Serializable()]
	public enum DurationEnum
	{
		Unknown = 0,
		Years = 1,
		Months = 2,
		Days = 3,
	}
}
