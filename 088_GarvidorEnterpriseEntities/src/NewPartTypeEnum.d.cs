/*
 * Numbered from 1, so a default zero matches no part type.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
    public enum NewPartTypeEnum
	{
		Genuine=1,
		Original=2,
		Generic=3,
        Used = 4,
        TOT = 5
	}
}
