/*
 * Work types numbered 0 to 10, so an unset value reads MET.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum WorkTypeEnum
	{
		MET					= 0,
		Panel				= 1,
		COB					= 2,
		Metallic2CoatPearl	= 3,
		SolidColour			= 4,
		CorProt				= 5,
		DirectGloss			= 6,
		SolidCOB2			= 7,
		METCOB2				= 8,
		PearlCOB2			= 9,
		Pearlescent			= 10
	}
}
