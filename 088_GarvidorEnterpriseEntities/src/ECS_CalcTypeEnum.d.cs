/*
 * Calculation request kinds. Values 2 to 7 differ only in the input that the assessment is
 * calculated from, and zero means none.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	[Serializable()]
	public enum ECS_CalcTypeEnum
	{
		None = 0,
		ExecuteLanteTro = 1,
		CalculateAssessmentByData = 2,
		CalculateAssessmentByXml = 3,
		CalculateAssessmentByJson = 4,
		CalculateAssessmentByWan = 5,
		CalculateAssessmentBySnapShotId = 6,
		CalculateAssessmentByDocument = 7
	}
}
