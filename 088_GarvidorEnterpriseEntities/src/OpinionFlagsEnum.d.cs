/*
 * Combinable flags from 1 to 32 with None as zero; for example, Panel | Paint is 10.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	[Flags()]
	public enum OpinionFlagsEnum
	{
		None=0,
		Corprot=1,
		Panel=2,
		Price=4,
		Paint=8,
		MET=16,
		PanelSize=32
	}
}
