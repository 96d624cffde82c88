/*
 * Pairs a calculated figure with an opinion figure, and Total returns their sum. NumberOfLines is
 * a public counter that starts at zero and is never changed in this class.
 */
namespace Garvidor.Enterprise.Business.TTSEngine
{
    /// <summary>
    /// Summary description for CalculationTotal.
    /// </summary>
    public class CalculationTotal
    {
        public double Calculated = 0;
        public double Opinion = 0;
        public int NumberOfLines = 0;

        public CalculationTotal()
        {
        }
        public CalculationTotal(double calculated, double opinion)
        {
            Calculated = calculated;
            Opinion = opinion;
        }

        public double Total
        {
            get
            {
                return Calculated + Opinion;
            }
        }

    }
}
