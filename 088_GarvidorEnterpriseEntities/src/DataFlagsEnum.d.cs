/*
 * Combinable bit flags, where each member is a distinct power of two from 1 to 32.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	[Flags()]
	public enum DataFlagsEnum
	{
		// Audatrix
		UsesSimilar = 32,
		PanelSize = 1,
		TTSCorProt = 4,
		TTSandTPS = 8,
		TTS2Paint = 2,
		UsesComposite = 16,
	}
}
