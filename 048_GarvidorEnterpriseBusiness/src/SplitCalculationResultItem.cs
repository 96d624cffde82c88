/*
 * Holder pairing a CalculationResult with input and output strings, a composite code, and an
 * executed flag defaulting to false.
 */
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    public class SplitCalculationResultItem
    {
        public bool splitCalcExecuted = false;

        public string SplitCalcOutputStringData;
        public string SplitCalcInputStringData;
        public CalculationResult SplitCalculationResult;
        public string complexMutationCompositeCode;
    }
}
