/*
 * Audit entry kinds. Values 5 to 7 follow a calculation's before, do and after steps, and separate
 * members cover requests, splits, results, errors and saving.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	[Serializable()]
	public enum ECS_AuditTypeEnum
	{
		None = 0,
		InputLanteTro = 1,
		OutputLanteTro = 2,
		LanteTroError = 3,
		CalculationRequest = 4,
		BeforeCalculation = 5,
		DoCalculation = 6,
		AfterCalculation = 7,
		SplitCalculation = 8,
		CalculationResult = 9,
		CalculationError = 10,
		SaveCalculation = 11,
		ReturnAssessmentData = 12,
	}
}
