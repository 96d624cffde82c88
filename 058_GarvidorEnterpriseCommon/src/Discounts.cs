using System;
using System.Text;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Summary description for Discounts.
    /// </summary>
    public class Discounts
    {
        /// <summary>
        /// Applies the deductible code and amount to the calculation parameter string.
        /// </summary>
        /// <param name="CodeDiscounts">The deductible code.</param>
        /// <param name="amount">The amount.</param>
        /// <returns>The calculation parameter string.</returns>
        public static string ApplyDeductible(string CodeDiscounts, string amount)
        {
            StringBuilder calculationParameter = new StringBuilder(calculationParameterInputString);
            string calculationParameterTmp = string.Empty;

            if (!String.IsNullOrEmpty(CodeDiscounts))
            {
                amountToApply = amount.PadLeft(7, '0');

                calculationParameterTmp = calculationParameter.ToString().Substring(3, 2);

                calculationParameter.Replace(calculationParameterTmp, CodeDiscounts, 3, 2);

                calculationParameterTmp = calculationParameter.ToString().Substring(9, 7);

                calculationParameter.Replace(calculationParameterTmp, amountToApply, 9, 7);

                return calculationParameter.ToString();
            }
            return calculationParameterInputString;
        }

        #region Members

        static string calculationParameterInputString = "00000PPPA000000000000000000000";
        static string amountToApply = string.Empty;

        #endregion
    }
}
