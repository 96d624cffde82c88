/*
 * NotKnown is an alias of TBA, so both names share the value 3.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RepairerAbleToAuthoriseEnum
	{
		Uninitialised=0,
		Yes=1,
		No=2,
		TBA=3,
		NotKnown = TBA
	}
}
