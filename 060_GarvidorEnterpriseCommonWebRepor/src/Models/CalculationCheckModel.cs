/*
 * Holds an amount, a description and a parts VAT amount for one calculation check line.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class CalculationCheckModel
    {
        public double Amount { get; set; }

        public string DescriptionText { get; set; }

        public double PartsVatAmt { get; set; }
    }
}
