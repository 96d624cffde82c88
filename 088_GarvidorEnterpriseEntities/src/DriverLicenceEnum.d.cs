/*
 * Licence kinds with an unset zero. Values 3 to 8 split learning and permanent licences across
 * HMV, LMV2Wheeler and LMV4Wheeler.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum DriverLicenceEnum
	{
		Uninitialised=0,
		Full=1,
		Provisional=2,
		LearningHMV=3,
		LearningLMV2Wheeler=4,
		LearningLMV4Wheeler=5,
		PermanentHMV=6,
		PermanentLMV2Wheeler=7,
		PermanentLMV4Wheeler=8
	}
}
