/*
 * Zero is TTS, so an unset field reads as TTS rather than None.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum DataSourceEnum
	{
		// Audatrix
		TTS = 0,
		TTD = 1,
		CarCalc = 2,
		Opinion = 3,
		None = 4,
	}
}
