/*
 * One line of a calculation, holding amounts, counts, text and item-kind flags, with no behaviour
 * of its own.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class CalculationItemModel
    {
        public double Amount { get; set; }

        public string AmountIndicator { get; set; }

        public string DescriptionText { get; set; }

        public int GuideNumber { get; set; }

        public int ReferenceSequence { get; set; }

        public string RepairMethod { get; set; }

        public string RepairMethodName { get; set; }

        public string CodeText { get; set; }

        /// <summary>
        /// WUCount is a double, while AreaCount and MaterialUnitsCount are ints, so only WUCount
        /// can hold fractions.
        /// </summary>
        public double WUCount { get; set; }

        public string WUIndicator { get; set; }

        public string LabourText { get; set; }

        public int AreaCount { get; set; }

        public string AreaIndicator { get; set; }

        public double BettermentDeductionPcnt { get; set; }

        public double FixedRateAmt { get; set; }

        public string FixedRateIndicator { get; set; }

        public int MaterialUnitsCount { get; set; }

        public string JalrozoPaint { get; set; }

        public int LabourClass { get; set; }

        /// <summary>
        /// The four Is flags are independent bools, so an item can have several of them set or
        /// none.
        /// </summary>
        public bool IsWorkItem { get; set; }

        public bool IsExtra { get; set; }

        public bool IsPaint { get; set; }

        public bool IsLabour { get; set; }
    }
}
