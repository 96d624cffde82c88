/*
 * Change marks start at 1, so zero is not a named member.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VCStatusEnum
	{
		Original	= 1,
		Add			= 2,
		Delete		= 3,
		Modify		= 4
	}
}
