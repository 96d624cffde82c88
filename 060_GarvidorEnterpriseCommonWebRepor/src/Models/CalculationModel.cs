/*
 * Holds the header-level results of a calculation. These include totals and VAT amounts, the
 * PC-prefixed totals, the labour class values, VAT rates, dates, version and error codes, and
 * vehicle description texts. Every property is a plain auto-property, so the class stores whatever
 * the caller fills in and derives nothing.
 */
using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class CalculationModel
    {
        public string CalculationType { get; set; }

        /// <summary>
        /// Money values here are double, so sums of them can show binary rounding error, unlike the
        /// decimal fields in CalculationSplitModelEx.
        /// </summary>
        public double DepVATAmount { get; set; }

        public double ExcessAmt { get; set; }

        /// <summary>
        /// The grand totals are stored as given. Nothing in this class recomputes them from the VAT
        /// or subtotal fields, so they match those fields only if the caller makes them match.
        /// </summary>
        public double GrandTotalAfterExcessAmt { get; set; }

        public double GrandTotalExcludingVAT { get; set; }

        public double GrandTotalIncludingVAT { get; set; }

        public double LabourVATAmount { get; set; }

        public double MaterialVATAmount { get; set; }

        public double PCAdditionalMaterial { get; set; }

        public double PCGrandTotalIncVAT { get; set; }

        public double PCInsuredLiability { get; set; }

        public double PCInsurersLiability { get; set; }

        public double PCLabourOverDisc { get; set; }

        public double PCMaterialOverDisc { get; set; }

        public double PCPaintMatOverDisc { get; set; }

        public double PCTotalDepreciation { get; set; }

        public double PCTotalLabIncVATDisc { get; set; }

        public double PCTotalLabPostDisc { get; set; }

        public double PCTotalLabour { get; set; }

        public double PCTotalMatIncVATDisc { get; set; }

        public double PCTotalMatPostDisc { get; set; }

        public double PCTotalMaterial { get; set; }

        public double PCTotalPaintLabour { get; set; }

        public double PCTotalPaintMat { get; set; }

        public double PCTotalPaintMatIncVATDisc { get; set; }

        public double PCTotalPaintMatPostDisc { get; set; }

        public double PaintMatVATAmount { get; set; }

        public double PartsVATAmt { get; set; }

        public double SubTotalLabourAmt { get; set; }

        public double VATAmt { get; set; }

        /// <summary>
        /// Both dates are nullable, so an unset date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? CalculationDate { get; set; }

        public DateTime? PartPriceDate { get; set; }

        public double ClassRelease { get; set; }

        /// <summary>
        /// The five labour class values are separate properties rather than a collection, so
        /// supporting another class means adding another property.
        /// </summary>
        public double LabourClass1WU { get; set; }

        public double LabourClass2WU { get; set; }

        public double LabourClass3WU { get; set; }

        public double LabourClass4WU { get; set; }

        public double LabourClass5WU { get; set; }

        public double LabourVATPcnt { get; set; }

        public double MaterialVATPcnt { get; set; }

        public double PaintMatVATPcnt { get; set; }

        public double VATPcnt { get; set; }

        /// <summary>
        /// These integer codes default to 0 when unset, so a real 0 cannot be told apart from a
        /// value that was never filled in.
        /// </summary>
        public int CalcVersion { get; set; }

        public int CorrProtection01WU { get; set; }

        public int CorrProtection02WU { get; set; }

        public int ErrorCode { get; set; }

        public int NonPaintTimeBasis { get; set; }

        public int PaintTimeBasis { get; set; }

        public int VisualAlignmentWU { get; set; }

        public string EngineTypeText { get; set; }

        public string ErrorOptionCode { get; set; }

        public string ManufacturerText { get; set; }

        public string ModelText { get; set; }

        public string PaintTypeText { get; set; }

        public string SubModelText { get; set; }

        /// <summary>
        /// Version values are held as text and are not parsed here.
        /// </summary>
        public string TPSVersion { get; set; }

        public string TTSVersion { get; set; }

        public string TyreSizeText { get; set; }
    }
}
