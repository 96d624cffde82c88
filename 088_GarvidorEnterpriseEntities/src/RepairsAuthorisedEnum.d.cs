/*
 * NotAuthorised is an alias of No, so both names share the value 2.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RepairsAuthorisedEnum
	{
		Uninitialised=0,
		Yes=1,
		No=2,
		TBA=3,
		NotAuthorised = No
	}
}
