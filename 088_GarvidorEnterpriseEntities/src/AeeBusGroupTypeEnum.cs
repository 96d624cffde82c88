/*
 * Names two kinds of group: Logical, stored as 0, and Workflow, stored as 1.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum AeeBusGroupTypeEnum
	{
		Logical = 0,
		Workflow
	}
}
