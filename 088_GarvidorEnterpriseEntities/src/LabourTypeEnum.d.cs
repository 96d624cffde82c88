/*
 * Labour kinds numbered 0 to 7, with MiscCost as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	[Serializable()]
	public enum LabourTypeEnum
	{
        MiscCost = 0,
		TTS = 1,
		Jig = 2,
		TTSBlend = 3,
		TTSPaint = 4,
        MiscLabour = 5,
		Opinion = 6,
		CorprotType = 7,
	}
}
