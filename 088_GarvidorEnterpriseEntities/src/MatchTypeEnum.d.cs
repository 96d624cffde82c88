/*
 * Match levels run from NoMatch at zero to FullMatch at 2, with VINComplete at 3.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum MatchTypeEnum
    {
		/// <summary>
		/// 
		/// </summary>
		NoMatch = 0,
		PartialMatch = 1,
		FullMatch = 2,
		VINComplete = 3,
    }
}
