/*
 * Party kinds Occupant and ThirdParty after an unset zero, which is spelled Uninitialized here.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PartyEnum
	{
		Uninitialized = 0,
		Occupant = 1,
		ThirdParty = 2,
	}
}
