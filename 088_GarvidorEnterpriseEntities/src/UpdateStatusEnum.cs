/*
 * Row edit state; an unset value reads Unchanged, which is zero.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum UpdateStatusEnum
	{
		Unchanged	= 0,
		Inserted	= 1,
		Deleted		= 2,
		Edited		= 3
	}
}
