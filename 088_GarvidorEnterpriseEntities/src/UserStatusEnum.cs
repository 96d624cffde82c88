/*
 * Active is zero, so a user field left unset reads as Active.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum UserStatusEnum
	{
		Active					= 0,
		Inactive_Disabled		= 1,
		Inactive_Deleted		= 2
	}
}
