/*
 * Two association kinds; Direct is zero and is therefore the default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RateAssocTypeEnum
	{
		Direct=0,
		Group=1
	}
}
