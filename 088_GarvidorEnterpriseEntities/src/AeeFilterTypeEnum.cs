/*
 * Filter kinds numbered implicitly from User as 0 to CopyAssessment as 6.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public enum AeeFilterTypeEnum
	{
		User = 0,
		Administrative,
		Search,
		Advanced_Search,
		AlneTia,
		Associated,
		CopyAssessment
	}
}
