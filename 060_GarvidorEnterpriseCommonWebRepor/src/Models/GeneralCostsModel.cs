/*
 * Holds the general cost figures of a calculation: material, labour, parts, deduction,
 * Dep-prefixed, discount, tax, waste collection and total amounts, each a double auto-property.
 * The class derives nothing. Totals such as TotalPartsAmt or RepairCostAmt hold whatever the
 * caller sets, and nothing checks them against their parts.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class GeneralCostsModel
    {
        /// <summary>
        /// Every value defaults to 0.0 when unset, so a missing figure and a real zero look the
        /// same. Because these are doubles, sums of them can show binary rounding error.
        /// </summary>
        public double AdhesiveSealMatAmt { get; set; }

        public double BettermentDedPartsAmt { get; set; }

        public double BodyFillerAmt { get; set; }

        public double CorrProtection01Amt { get; set; }

        public double CorrProtection02Amt { get; set; }

        public double DeductionAdditionalAmt { get; set; }

        public double DeductionCAfterVatAmt { get; set; }

        /// <summary>
        /// Amount and Pcnt pairs, such as DeductionCAfterVatAmt and DeductionCAfterVatPcnt, are
        /// stored independently. Setting one never updates the other.
        /// </summary>
        public double DeductionCAfterVatPcnt { get; set; }

        public double DeductionCBeforeVatAmt { get; set; }

        public double DeductionCBeforeVatPcnt { get; set; }

        public double DeductionRepairCostPC { get; set; }

        public double DeductionReusePartsAmt { get; set; }

        /// <summary>
        /// The five Dep amounts are split by material name, and no property in this class holds
        /// their sum.
        /// </summary>
        public double DepFiberglassAmt { get; set; }

        public double DepGlassAmt { get; set; }

        public double DepMetalAmt { get; set; }

        public double DepOtherAmt { get; set; }

        public double DepPlasticAmt { get; set; }

        public double DiscountPrePaidAmt { get; set; }

        public double DiscountPrePaidPcnt { get; set; }

        public double DiscountSoonPaidAmt { get; set; }

        public double DiscountSoonPaidPcnt { get; set; }

        public double EmergencyRprAmt { get; set; }

        public double FixedLabourPanMechAmt { get; set; }

        public double FixedNonStdItemsAmt { get; set; }
        public double HollowCavityLabour { get; set; }

        public double HollowCavSealMatAmt { get; set; }

        public double IntermediateRepairCostsExVat { get; set; }

        public double IREMaterial { get; set; }

        public double LabourAmt2 { get; set; }

        public double LabourAmt3 { get; set; }

        public double LabourAmt4 { get; set; }

        public double LabourAmt5 { get; set; }

        public double LabourPanelMechAmt { get; set; }

        public double LbrAmtDecrease { get; set; }

        public double LbrAmtIncrease { get; set; }

        public double LbrDeductReUsePrts { get; set; }

        public double MeasuringAmt { get; set; }

        public double OverAllDiscountAmt { get; set; }

        public double PanMechLabourDiscntAmount { get; set; }

        public double PartsAmt { get; set; }

        /// <summary>
        /// The parts amount variants are separate fields. TotalPartsAmt further down is stored on
        /// its own and is not their sum.
        /// </summary>
        public double PartsAmtCalmeZa { get; set; }

        public double PartsAmtBInpart { get; set; }

        public double PartsAmtInpart { get; set; }

        public double PartsAmtOther { get; set; }

        public double PartsSaving { get; set; }

        public double PnlLabourCESSTaxAmt { get; set; }

        public double PnlLabourServiceTaxAmt { get; set; }

        public double PolishingAmt { get; set; }

        public double RailageAmt { get; set; }

        public double RepairCostAmt { get; set; }

        public double RepairCostIncVatBefDed { get; set; }

        public double RustProofingAmt { get; set; }

        public double SalvageLabour { get; set; }

        public double SalvagePartsAmt { get; set; }

        public double Savings { get; set; }

        public double SpecialLabour { get; set; }

        public double SubjectToCheckAmt { get; set; }

        public double SundryPartsAmt { get; set; }

        /// <summary>
        /// SundryPartsAmt and SundryPartsPcnt are independent, and nothing computes the amount from
        /// the percentage.
        /// </summary>
        public double SundryPartsPcnt { get; set; }

        public double SupplementaryWorkAmt { get; set; }

        public double TotalAdditionalAmt { get; set; }

        /// <summary>
        /// TotalAdditionalAmt and TotalAdditionalAmtIncCP are two stored values, as are
        /// TotalLabourAmt and TotalLabourAmtExCP. The class never computes one from the other.
        /// </summary>
        public double TotalAdditionalAmtIncCP { get; set; }

        public double TotalDeductionAmt { get; set; }

        public double TotalExtrasAmt { get; set; }

        public double TotalLabourAmt { get; set; }

        public double TotalLabourAmtExCP { get; set; }

        public double TotalPaintMaterialAmt { get; set; }

        public double TotalPartsAmt { get; set; }

        public double TotalWUClass1FAK { get; set; }

        public double TotalWUFAK { get; set; }

        public double TotUBHollowCavAmt { get; set; }

        public double TransportCost { get; set; }

        public double UpholsteryAmt { get; set; }

        public double VatAmtBefDed { get; set; }

        public double VisualAlignmentAmt { get; set; }

        /// <summary>
        /// Waste collection has amount and Pct fields for paint material and spare parts, plus a
        /// total, and none of them is derived. For example, setting both amounts to 10 leaves
        /// WasteCollectionTotalAmt at 0 until it is set.
        /// </summary>
        public double WasteCollectionPaintMat { get; set; }

        public double WasteCollectionPctPaintMat { get; set; }

        public double WasteCollectionPctSpareParts { get; set; }

        public double WasteCollectionSpareParts { get; set; }

        public double WasteCollectionTotalAmt { get; set; }
    }
}
