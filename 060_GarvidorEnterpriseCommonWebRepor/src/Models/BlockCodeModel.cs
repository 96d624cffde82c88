/*
 * Describes one block code row as plain settable properties: a numeric code, amounts, flags and
 * text fields.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class BlockCodeModel
    {
        public double Amount { get; set; }

        public int BlockCode { get; set; }

        public bool IsActive { get; set; }

        public double Value { get; set; }

        public string ValueType { get; set; }

        public string Description { get; set; }

        public string IncompatibilityCode { get; set; }

        public bool IsDiscount { get; set; }

        public string ReportSection { get; set; }

        /// <summary>
        /// This string sits beside the int BlockCode, and the class does not relate the two.
        /// </summary>
        public string BlockCodeEx { get; set; }
    }
}
