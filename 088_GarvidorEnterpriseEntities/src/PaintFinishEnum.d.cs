/*
 * Paint finish kinds numbered 0 to 7, with TTS2PearlCOB at zero also serving as the default value.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PaintFinishEnum
	{
		TTS2PearlCOB=0,
		TTS2MetallicCOB=1,
		Pearlescent=2,
		Metallic2Coat=3,
		TTS2DirectGloss=4,
		SolidColour=5,
		ClearOverBase=6,
		TTS22SolidCOB=7
	}
}
