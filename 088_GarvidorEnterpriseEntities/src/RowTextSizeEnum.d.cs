/*
 * Each size member's value equals the number in its name, so Size10 is 10, and Normal is an alias
 * of Size10.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RowTextSizeEnum
	{
		Size10 = 10,
		Size11 = 11,
		Size12 = 12,
		Size13 = 13,
		Size14 = 14,
		Size15 = 15,
		Size16 = 16,
		Normal = Size10
	}
}
