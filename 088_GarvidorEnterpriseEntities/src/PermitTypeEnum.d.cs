/*
 * Permit scope, National or State, with Unknown as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PermitTypeEnum
	{
		Unknown=0,
		National=1,
		State=2
	}
}
