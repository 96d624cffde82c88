/*
 * Holds one calculation split, identified by its code string, with a total including VAT and
 * per-category totals as doubles.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class CalculationSplitModel
    {
        public string CalcSplitCode { get; set; }

        public double TotalAmtIncludingVAT { get; set; }

        public double TotalAmtLabour { get; set; }

        public double TotalAmtPrts { get; set; }

        public double TotalAmtFranchise { get; set; }

        public double TotalAmtMalfunctions { get; set; }
    }
}
