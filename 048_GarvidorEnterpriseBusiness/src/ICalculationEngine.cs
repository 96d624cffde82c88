/*
 * Contract for calculating an assessment document from input data into output and billing streams.
 */
using System.IO;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
	public interface ICalculationEngine
	{
		CalculationResult Calculate(AssessmentDocument document, Stream inputData, Stream outputData, Stream billingData, string[] additionalData);
	}
}
