/*
 * Systems an update targets, with AEMobile as zero and the default.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum UpdateSystemEnum
	{
		AEMobile	= 0,
		Property	= 1
	}
}
