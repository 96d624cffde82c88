/*
 * Odometer status values, where Unknown (3) is distinct from the unset zero.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum OdometerStatusEnum
	{
		Uninitialised=0,
		Provided=1,
		Estimated=2,
		Unknown=3
	}
}
