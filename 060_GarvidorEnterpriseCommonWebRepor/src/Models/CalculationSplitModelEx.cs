/*
 * Extended split figures: five numbered triples of labour rate, hours and value, plus totals for
 * extras, parts and other categories.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class CalculationSplitModelEx
    {
        public double LabourRate1 { get; set; }

        /// <summary>
        /// Hours and values are decimal while rates are double. C# will not multiply decimal by
        /// double directly, so computing a value from rate times hours needs an explicit
        /// conversion.
        /// </summary>
        public decimal HoursCount1 { get; set; }

        public decimal Value1 { get; set; }

        public double LabourRate2 { get; set; }

        public decimal HoursCount2 { get; set; }

        public decimal Value2 { get; set; }

        public double LabourRate3 { get; set; }

        public decimal HoursCount3 { get; set; }

        public decimal Value3 { get; set; }

        public double LabourRate4 { get; set; }

        public decimal HoursCount4 { get; set; }

        public decimal Value4 { get; set; }

        public double LabourRate5 { get; set; }

        public decimal HoursCount5 { get; set; }

        public decimal Value5 { get; set; }

        public double TotalExtrasAmt { get; set; }

        public double Estimate { get; set; }

        public double TotalAmtPartSupplied { get; set; }

        public double TotalAmtFranchise { get; set; }

        public double TotalAmtDmgNotCvrd { get; set; }

        public double TotalMalfunctions { get; set; }

        public double TotalValue { get; set; }

        public double TotalLabourAmt { get; set; }

        /// <summary>
        /// LabourWUCount is decimal, unlike the double WUCount on CalculationItemModel.
        /// </summary>
        public decimal LabourWUCount { get; set; }

        public double PartsAmt { get; set; }

        public double TotalPartsAmt { get; set; }
    }
}
