/*
 * Each member name ends in a code such as Y2, and the numeric values 1 to 3 are separate from that
 * code.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum MACELegacyCodeEnum
	{
		Uninitialised=0,
		VMPaint_TwoPackStraight_Y2=1,
		VMPaint_TwoPackMetallic_Y4=2,
		VMPaint_BaseCoatClear_Z8=3

	}
}
