using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// CalculationResult is a class to hold the result of a calculation
    /// </summary>
    public class CalculationResult
    {
        /// <summary>
        /// Any special result required from the calculation
        /// </summary>
        public CalculationReturn CalculationReturn;

        /// <summary>
        /// History of the calculation
        /// </summary>
        public CalculationHistory CalculationHistory;

        /// <summary>
        /// AdditionalData may be any adaptor specific data that returns with the calculation result
        /// e.g. In the case of CyriTor it can be a complete TTSEstimate that gives more infomration about how the estimate
        /// was submitted during the calc
        /// </summary>
        public object AdditionalData;

    }

}
