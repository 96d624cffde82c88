/*
 * Has a single member, ManualVehicle, at zero, so it is also the default value.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum MDTypeEnum
	{
		ManualVehicle=0
	}
}
