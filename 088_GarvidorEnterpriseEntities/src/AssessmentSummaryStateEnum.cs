/*
 * Summary states numbered implicitly from Active as 0 to Downloaded as 3.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
	public enum AssessmentSummaryStateEnum
	{
		Active,
		Completed,
        Archived,
		Downloaded
	}
}
