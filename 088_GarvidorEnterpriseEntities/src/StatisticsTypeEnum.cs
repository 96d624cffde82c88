/*
 * Kinds of statistic, with UserCount at zero as the default.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum StatisticsTypeEnum
	{
		UserCount				= 0,
		NewAssessmentCount		= 1
	}
}
