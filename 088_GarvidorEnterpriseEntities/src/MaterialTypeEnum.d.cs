/*
 * Part materials numbered 1 to 8, with Unknown as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum MaterialTypeEnum
	{
		Unknown=0,
		Metal=1,
		Glass=2,
		Fibreglass=3,
		Plastic=4,
		LightMetal=5,
		HighStrengthSteel=6,
		Textile=7,
		Unpainted=8
	}
}
