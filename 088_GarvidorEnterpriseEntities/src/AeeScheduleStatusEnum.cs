/*
 * Schedule states; Processing is 0, so an unset value reads as Processing.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
	public enum AeeScheduleStatusEnum
	{
		Processing = 0,
		Failed,
		Completed
	}
}
