using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    /// <summary>
    /// Represents a valid part in an automotive claim.
    /// </summary>
    public class ValidPartModel
    {
        /// <summary>
        /// Guide Number of the part.
        /// </summary>
        public int GuideNumber { get; set; }

        /// <summary>
        /// Reference sequence of the part.
        /// </summary>
        public int ReferenceSequence { get; set; }

        /// <summary>
        /// Repair type of the part.
        /// </summary>
        public string RepairMethod { get; set; }

        /// <summary>
        /// Amount of the part.
        /// </summary>
        public double Amount { get; set; }

        /// <summary>
        /// Amount of the part BINP.
        /// </summary>
        public double AmountBINP { get; set; }

        /// <summary>
        /// Amount indicator of the part.
        /// </summary>
        public string AmountIndicator { get; set; }

        /// <summary>
        /// Amount INPART of the part.
        /// </summary>
        public double AmountInpart { get; set; }

        /// <summary>
        /// Betterment deduction percentage.
        /// </summary>
        public int BettermentDeductionPcnt { get; set; }

        /// <summary>
        /// Amount of the change between public price and OEM.
        /// </summary>
        public double ChangeAmount { get; set; }

        /// <summary>
        /// Description of the part.
        /// </summary>
        public string DescriptionText { get; set; }

        /// <summary>
        /// Identifies intented production year start for the part.
        /// </summary>
        public string FamilySGN { get; set; }

        /// <summary>
        /// Group of sequence guide number.
        /// </summary>
        public string GroupSGN { get; set; }

        /// <summary>
        /// Inpart discount.
        /// </summary>
        public double InpartDiscount { get; set; }

        /// <summary>
        /// Guide number of Inpart.
        /// </summary>
        public string InpartGuidNumber { get; set; }

        /// <summary>
        /// Inpart part status.
        /// </summary>
        public int InpartStatus { get; set; }

        /// <summary>
        /// Inpart part status description.
        /// </summary>
        public string InpartStatusDsc { get; set; }

        /// <summary>
        /// Indicates if the part is from CalmeZa.
        /// </summary>
        public bool IsCalmeZa { get; set; }

        /// <summary>
        /// Indicates if the part is a INPART.
        /// </summary>
        public bool IsInpart { get; set; }

        /// <summary>
        /// Material type of the part.
        /// </summary>
        public string MaterialType { get; set; }

        /// <summary>
        /// OEM amount.
        /// </summary>
        public double OemAmt { get; set; }

        /// <summary>
        /// Part number.
        /// </summary>
        public string PartNumber { get; set; }

        /// <summary>
        /// Part type.
        /// </summary>
        public string PartType { get; set; }

        /// <summary>
        /// Indicates if part voucher is paid.
        /// </summary>
        public bool PartVoucherPaid { get; set; }

        /// <summary>
        /// Identifies intendend which is reference to.
        /// </summary>
        public string PosIdSGN { get; set; }

        /// <summary>
        /// Public price.
        /// </summary>
        public double PublicPrice { get; set; }

        /// <summary>
        /// Reference.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Returned part.
        /// </summary>
        public string ReturnedPart { get; set; }

        /// <summary>
        /// Inpart send date.
        /// </summary>
        public DateTime? SendDateToInpart { get; set; }

        /// <summary>
        /// Identifies intended text number.
        /// </summary>
        public string TextNumSGN { get; set; }

        /// <summary>
        /// Intended variant.
        /// </summary>
        public string VariantSGN { get; set; }

        public string ErrorCode { get; set; }
    }
}
