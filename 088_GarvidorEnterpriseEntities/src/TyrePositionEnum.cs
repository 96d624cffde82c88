/*
 * Tyre positions start at zero, so an unset field reads LeftHandOuter.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum TyrePositionEnum
	{
		LeftHandOuter	= 0,
		LeftHandInner	= 1,
		RightHandInner	= 2,
		RightHandOuter	= 3,
		Spare01			= 4,
		Spare02			= 5,
		// members the x-record mapper (068) uses
		YY = 6
	}
}
