/*
 * Three categories, with PaintType at zero as the default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum PaintTypeEnum
	{
		PaintType = 0,
		PaintMethod = 1,
		Miscellaneous = 2
	}
}
