/*
 * Alignment values start at 1, and Centered is an alias of Center; a default zero matches no
 * member.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RowAlignEnum
	{
		Left = 1,
		Center = 2,
		Right = 3,
		Centered = Center
	}
}
