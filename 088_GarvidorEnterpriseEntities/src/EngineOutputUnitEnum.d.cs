/*
 * Unit of an engine's output, with zero meaning unset; BHP is 1 and KW is 2, which is the reverse
 * of declaration order.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum  EngineOutputUnitEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Uninitialised = 0,
		KW = 2,
		BHP=1
	}
}
