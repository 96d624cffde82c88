/*
 * Property kinds numbered 1 to 4, with Unknown as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PropertyTypeEnum
	{
		Unknown=0,
		Vehicle=1,
		Building=2,
		Farm=3,
		Machine=4
	}
}
