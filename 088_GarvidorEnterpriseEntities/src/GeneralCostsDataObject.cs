/*
 * Holds a flat, serializable snapshot of one GeneralCosts entity's cost figures and moves them in
 * both directions. The constructor that takes a GeneralCosts reads the identifier and then every
 * value whose IsNull flag is false. CopyBack later pushes every held value, plus the identifier,
 * onto a target GeneralCosts. Between those two calls, the public properties read and write the
 * private fields directly, with no checks and no recomputation, so totals, amounts and percentages
 * here change only when a caller sets them. Each cost figure therefore appears in four places that
 * must be kept in step: a field, a copy-in line, a copy-back line and a property.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Runtime serialization of a [Serializable] type writes its private fields, not its
	/// properties. The m_ fields below are what gets serialized, and their types (Guid, Currency
	/// and double) must also be serializable for an instance to serialize without error.
	/// </summary>
	[Serializable]
	public class GeneralCostsDataObject
	{
		/// <summary>
		/// Identifier of the entity this snapshot was taken from. The copying constructor reads it
		/// from copyFrom.OBID, but CopyBack writes it through copyTo.OID.OBID, so the read and the
		/// write go through different members of GeneralCosts. The setter accepts any Guid,
		/// including Guid.Empty.
		/// </summary>
		public Guid OBID
		{
			set { m_OBID = value; }
			get { return m_OBID; }
		}

		/// <summary>
		/// Starts as Guid.Empty, and an instance built with the parameterless constructor keeps
		/// that value until OBID is set. The copying constructor always overwrites it, without an
		/// IsNull check.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// Amount fields of type Currency. Each one is assigned by the copying constructor only
		/// when the source value is not flagged null; otherwise it keeps the default a new Currency
		/// field receives.
		/// </summary>
		private Currency m_AdhesiveSealMatAmt;
		private Currency m_BettermentDedPartsAmt;
		private Currency m_BodyFillerAmt;
		private Currency m_CorrProtection01Amt;
		private Currency m_CorrProtection02Amt;
		private Currency m_DamageNotCovered;
		private Currency m_DeductionAdditionalAmt;
		private Currency m_DeductionAmt;
		private Currency m_DeductionCAfterVatAmt;
		/// <summary>
		/// Percentages are plain doubles, so a skipped null source leaves them at 0.0. Nothing in
		/// this class links a percentage to its matching amount field, and the scale of the number
		/// (for example 10 against 0.10) is not fixed here.
		/// </summary>
		private double m_DeductionCAfterVatPcnt;
		private Currency m_DeductionCBeforeVatAmt;
		private double m_DeductionCBeforeVatPcnt;
		private Currency m_DeductionRepairCostPC;
		private Currency m_DeductionReusePartsAmt;
		private Currency m_DepFiberglassAmt;
		private Currency m_DepGlassAmt;
		private Currency m_DepMetalAmt;
		private Currency m_DepOtherAmt;
		private Currency m_DepPlasticAmt;
		private Currency m_DiscountAmt;
		private Currency m_DiscountPrePaidAmt;
		private double m_DiscountPrePaidPcnt;
		private Currency m_DiscountSoonPaidAmt;
		private double m_DiscountSoonPaidPcnt;
		private Currency m_EmergencyRprAmt;
		private Currency m_Estimate;
		private Currency m_FinNetValue;
		private Currency m_FixedLabourPanMechAmt;
		private Currency m_FixedNonStdItemsAmt;
		private Currency m_HollowCavityLabour;
		private Currency m_HollowCavSealMatAmt;
		private Currency m_IntermediateRepairCostsExVat;
		private Currency m_IREMaterial;
		private Currency m_LabourAmt2;
		private Currency m_LabourAmt3;
		private Currency m_LabourAmt4;
		private Currency m_LabourAmt5;
		private Currency m_LabourAmt6;
		private Currency m_LabourPanelMechAmt;
		private Currency m_LbrAmtDecrease;
		private Currency m_LbrAmtIncrease;
		private Currency m_LbrDeductReUsePrts;
		private Currency m_MeasuringAmt;
		private Currency m_OverAllDiscountAmt;
		private Currency m_PanMechLabourDiscntAmount;
		private Currency m_PartsAmt;
		private Currency m_PartsAmtCalmeZa;
		private Currency m_PartsAmtBInpart;
		private Currency m_PartsAmtInpart;
		private Currency m_PartsAmtOther;
		private Currency m_PartsSaving;
		private Currency m_PartsSupplied;
		private Currency m_PnlLabourCESSTaxAmt;
		private Currency m_PnlLabourServiceTaxAmt;
		private Currency m_PolishingAmt;
		private Currency m_PrtDiscAmt;
		private Currency m_PrtNetValue;
		private Currency m_RailageAmt;
		private Currency m_RepairCostAmt;
		private Currency m_RepairCostIncVatBefDed;
		private Currency m_RustProofingAmt;
		private Currency m_SalvageLabour;
		private Currency m_SalvagePartsAmt;
		private Currency m_Savings;
		private Currency m_SpecialLabour;
		private Currency m_SubjectToCheckAmt;
		private Currency m_SundryPartsAmt;
		private double m_SundryPartsPcnt;
		private Currency m_SupplementaryWorkAmt;
		private Currency m_TFullAmt;
		private Currency m_TMeasuredAmt;
		private Currency m_TotalAdditionalAmt;
		private Currency m_TotalAdditionalAmtIncCP;
		private Currency m_TotalDeductionAmt;
		private Currency m_TotalExtrasAmt;
		private Currency m_TotalIrePlaMatAmt;
		private Currency m_TotalLabourAmt;
		private Currency m_TotalLabourAmtExCP;
		private Currency m_TotalPaintMaterialAmt;
		private Currency m_TotalPartsAmt;
		/// <summary>
		/// These two totals are doubles rather than Currency, so they follow the same rules as the
		/// percentage fields: 0.0 when the source is null, and any double, including negative
		/// values, is accepted by the setter.
		/// </summary>
		private double m_TotalWUClass1FAK;
		private double m_TotalWUFAK;
		private Currency m_TotUBHollowCavAmt;
		private Currency m_TPrtAmtCon;
		private Currency m_TPrtGrossVal;
		private Currency m_TPrtsDisc;
		private Currency m_TPrtsDiscF;
		private Currency m_TransportCost;
		private Currency m_UpholsteryAmt;
		private Currency m_VatAmtBefDed;
		private Currency m_VisualAlignmentAmt;
		private Currency m_WasteCollectionPaintMat;
		/// <summary>
		/// The waste collection percentages are doubles and the matching amounts are Currency. All
		/// four, plus the total, are stored independently of one another.
		/// </summary>
		private double m_WasteCollectionPctPaintMat;
		private double m_WasteCollectionPctSpareParts;
		private Currency m_WasteCollectionSpareParts;
		private Currency m_WasteCollectionTotalAmt;

		/// <summary>
		/// Builds the snapshot from a live entity. The identifier is copied first and
		/// unconditionally. Each value after it is copied only if the matching flag on
		/// copyFrom.IsNull is false, so a null source value leaves the field at its initial default
		/// rather than carrying the null across. A null copyFrom throws NullReferenceException on
		/// the first statement, before any value field is touched. Example: if
		/// IsNull.DiscountPrePaidPcnt is true and DiscountPrePaidAmt holds an amount, the new
		/// object holds that amount and 0.0 for the percentage.
		/// </summary>
		public GeneralCostsDataObject(GeneralCosts copyFrom)
		{
			// There is no IsNull guard on this line, so the identifier is always taken, even when
			// the source holds Guid.Empty.
			m_OBID = copyFrom.OBID;
			// Each line below tests one IsNull flag and reads the property of the same name. If a
			// line tests the flag of one member but reads another, it copies the wrong value
			// without any error, so keep both names identical when adding a field.
			if (!copyFrom.IsNull.AdhesiveSealMatAmt) m_AdhesiveSealMatAmt = copyFrom.AdhesiveSealMatAmt;
			if (!copyFrom.IsNull.BettermentDedPartsAmt) m_BettermentDedPartsAmt = copyFrom.BettermentDedPartsAmt;
			if (!copyFrom.IsNull.BodyFillerAmt) m_BodyFillerAmt = copyFrom.BodyFillerAmt;
			if (!copyFrom.IsNull.CorrProtection01Amt) m_CorrProtection01Amt = copyFrom.CorrProtection01Amt;
			if (!copyFrom.IsNull.CorrProtection02Amt) m_CorrProtection02Amt = copyFrom.CorrProtection02Amt;
			if (!copyFrom.IsNull.DamageNotCovered) m_DamageNotCovered = copyFrom.DamageNotCovered;
			if (!copyFrom.IsNull.DeductionAdditionalAmt) m_DeductionAdditionalAmt = copyFrom.DeductionAdditionalAmt;
			if (!copyFrom.IsNull.DeductionAmt) m_DeductionAmt = copyFrom.DeductionAmt;
			if (!copyFrom.IsNull.DeductionCAfterVatAmt) m_DeductionCAfterVatAmt = copyFrom.DeductionCAfterVatAmt;
			// Percentages use the same guard. With IsNull.DeductionCAfterVatPcnt set,
			// m_DeductionCAfterVatPcnt stays 0.0 and the amount on the line above is copied or
			// skipped on its own flag.
			if (!copyFrom.IsNull.DeductionCAfterVatPcnt) m_DeductionCAfterVatPcnt = copyFrom.DeductionCAfterVatPcnt;
			if (!copyFrom.IsNull.DeductionCBeforeVatAmt) m_DeductionCBeforeVatAmt = copyFrom.DeductionCBeforeVatAmt;
			if (!copyFrom.IsNull.DeductionCBeforeVatPcnt) m_DeductionCBeforeVatPcnt = copyFrom.DeductionCBeforeVatPcnt;
			if (!copyFrom.IsNull.DeductionRepairCostPC) m_DeductionRepairCostPC = copyFrom.DeductionRepairCostPC;
			if (!copyFrom.IsNull.DeductionReusePartsAmt) m_DeductionReusePartsAmt = copyFrom.DeductionReusePartsAmt;
			if (!copyFrom.IsNull.DepFiberglassAmt) m_DepFiberglassAmt = copyFrom.DepFiberglassAmt;
			if (!copyFrom.IsNull.DepGlassAmt) m_DepGlassAmt = copyFrom.DepGlassAmt;
			if (!copyFrom.IsNull.DepMetalAmt) m_DepMetalAmt = copyFrom.DepMetalAmt;
			if (!copyFrom.IsNull.DepOtherAmt) m_DepOtherAmt = copyFrom.DepOtherAmt;
			if (!copyFrom.IsNull.DepPlasticAmt) m_DepPlasticAmt = copyFrom.DepPlasticAmt;
			if (!copyFrom.IsNull.DiscountAmt) m_DiscountAmt = copyFrom.DiscountAmt;
			if (!copyFrom.IsNull.DiscountPrePaidAmt) m_DiscountPrePaidAmt = copyFrom.DiscountPrePaidAmt;
			if (!copyFrom.IsNull.DiscountPrePaidPcnt) m_DiscountPrePaidPcnt = copyFrom.DiscountPrePaidPcnt;
			if (!copyFrom.IsNull.DiscountSoonPaidAmt) m_DiscountSoonPaidAmt = copyFrom.DiscountSoonPaidAmt;
			if (!copyFrom.IsNull.DiscountSoonPaidPcnt) m_DiscountSoonPaidPcnt = copyFrom.DiscountSoonPaidPcnt;
			if (!copyFrom.IsNull.EmergencyRprAmt) m_EmergencyRprAmt = copyFrom.EmergencyRprAmt;
			if (!copyFrom.IsNull.Estimate) m_Estimate = copyFrom.Estimate;
			if (!copyFrom.IsNull.FinNetValue) m_FinNetValue = copyFrom.FinNetValue;
			if (!copyFrom.IsNull.FixedLabourPanMechAmt) m_FixedLabourPanMechAmt = copyFrom.FixedLabourPanMechAmt;
			if (!copyFrom.IsNull.FixedNonStdItemsAmt) m_FixedNonStdItemsAmt = copyFrom.FixedNonStdItemsAmt;
			if (!copyFrom.IsNull.HollowCavityLabour) m_HollowCavityLabour = copyFrom.HollowCavityLabour;
			if (!copyFrom.IsNull.HollowCavSealMatAmt) m_HollowCavSealMatAmt = copyFrom.HollowCavSealMatAmt;
			if (!copyFrom.IsNull.IntermediateRepairCostsExVat) m_IntermediateRepairCostsExVat = copyFrom.IntermediateRepairCostsExVat;
			if (!copyFrom.IsNull.IREMaterial) m_IREMaterial = copyFrom.IREMaterial;
			if (!copyFrom.IsNull.LabourAmt2) m_LabourAmt2 = copyFrom.LabourAmt2;
			if (!copyFrom.IsNull.LabourAmt3) m_LabourAmt3 = copyFrom.LabourAmt3;
			if (!copyFrom.IsNull.LabourAmt4) m_LabourAmt4 = copyFrom.LabourAmt4;
			if (!copyFrom.IsNull.LabourAmt5) m_LabourAmt5 = copyFrom.LabourAmt5;
			if (!copyFrom.IsNull.LabourAmt6) m_LabourAmt6 = copyFrom.LabourAmt6;
			if (!copyFrom.IsNull.LabourPanelMechAmt) m_LabourPanelMechAmt = copyFrom.LabourPanelMechAmt;
			if (!copyFrom.IsNull.LbrAmtDecrease) m_LbrAmtDecrease = copyFrom.LbrAmtDecrease;
			if (!copyFrom.IsNull.LbrAmtIncrease) m_LbrAmtIncrease = copyFrom.LbrAmtIncrease;
			if (!copyFrom.IsNull.LbrDeductReUsePrts) m_LbrDeductReUsePrts = copyFrom.LbrDeductReUsePrts;
			if (!copyFrom.IsNull.MeasuringAmt) m_MeasuringAmt = copyFrom.MeasuringAmt;
			if (!copyFrom.IsNull.OverAllDiscountAmt) m_OverAllDiscountAmt = copyFrom.OverAllDiscountAmt;
			if (!copyFrom.IsNull.PanMechLabourDiscntAmount) m_PanMechLabourDiscntAmount = copyFrom.PanMechLabourDiscntAmount;
			// The parts amounts are copied one by one. TotalPartsAmt is later copied from its own
			// source property, not summed from these.
			if (!copyFrom.IsNull.PartsAmt) m_PartsAmt = copyFrom.PartsAmt;
			if (!copyFrom.IsNull.PartsAmtCalmeZa) m_PartsAmtCalmeZa = copyFrom.PartsAmtCalmeZa;
			if (!copyFrom.IsNull.PartsAmtBInpart) m_PartsAmtBInpart = copyFrom.PartsAmtBInpart;
			if (!copyFrom.IsNull.PartsAmtInpart) m_PartsAmtInpart = copyFrom.PartsAmtInpart;
			if (!copyFrom.IsNull.PartsAmtOther) m_PartsAmtOther = copyFrom.PartsAmtOther;
			if (!copyFrom.IsNull.PartsSaving) m_PartsSaving = copyFrom.PartsSaving;
			if (!copyFrom.IsNull.PartsSupplied) m_PartsSupplied = copyFrom.PartsSupplied;
			if (!copyFrom.IsNull.PnlLabourCESSTaxAmt) m_PnlLabourCESSTaxAmt = copyFrom.PnlLabourCESSTaxAmt;
			if (!copyFrom.IsNull.PnlLabourServiceTaxAmt) m_PnlLabourServiceTaxAmt = copyFrom.PnlLabourServiceTaxAmt;
			if (!copyFrom.IsNull.PolishingAmt) m_PolishingAmt = copyFrom.PolishingAmt;
			if (!copyFrom.IsNull.PrtDiscAmt) m_PrtDiscAmt = copyFrom.PrtDiscAmt;
			if (!copyFrom.IsNull.PrtNetValue) m_PrtNetValue = copyFrom.PrtNetValue;
			if (!copyFrom.IsNull.RailageAmt) m_RailageAmt = copyFrom.RailageAmt;
			if (!copyFrom.IsNull.RepairCostAmt) m_RepairCostAmt = copyFrom.RepairCostAmt;
			if (!copyFrom.IsNull.RepairCostIncVatBefDed) m_RepairCostIncVatBefDed = copyFrom.RepairCostIncVatBefDed;
			if (!copyFrom.IsNull.RustProofingAmt) m_RustProofingAmt = copyFrom.RustProofingAmt;
			if (!copyFrom.IsNull.SalvageLabour) m_SalvageLabour = copyFrom.SalvageLabour;
			if (!copyFrom.IsNull.SalvagePartsAmt) m_SalvagePartsAmt = copyFrom.SalvagePartsAmt;
			if (!copyFrom.IsNull.Savings) m_Savings = copyFrom.Savings;
			if (!copyFrom.IsNull.SpecialLabour) m_SpecialLabour = copyFrom.SpecialLabour;
			if (!copyFrom.IsNull.SubjectToCheckAmt) m_SubjectToCheckAmt = copyFrom.SubjectToCheckAmt;
			if (!copyFrom.IsNull.SundryPartsAmt) m_SundryPartsAmt = copyFrom.SundryPartsAmt;
			if (!copyFrom.IsNull.SundryPartsPcnt) m_SundryPartsPcnt = copyFrom.SundryPartsPcnt;
			if (!copyFrom.IsNull.SupplementaryWorkAmt) m_SupplementaryWorkAmt = copyFrom.SupplementaryWorkAmt;
			if (!copyFrom.IsNull.TFullAmt) m_TFullAmt = copyFrom.TFullAmt;
			if (!copyFrom.IsNull.TMeasuredAmt) m_TMeasuredAmt = copyFrom.TMeasuredAmt;
			if (!copyFrom.IsNull.TotalAdditionalAmt) m_TotalAdditionalAmt = copyFrom.TotalAdditionalAmt;
			if (!copyFrom.IsNull.TotalAdditionalAmtIncCP) m_TotalAdditionalAmtIncCP = copyFrom.TotalAdditionalAmtIncCP;
			if (!copyFrom.IsNull.TotalDeductionAmt) m_TotalDeductionAmt = copyFrom.TotalDeductionAmt;
			if (!copyFrom.IsNull.TotalExtrasAmt) m_TotalExtrasAmt = copyFrom.TotalExtrasAmt;
			if (!copyFrom.IsNull.TotalIrePlaMatAmt) m_TotalIrePlaMatAmt = copyFrom.TotalIrePlaMatAmt;
			// The stored total is taken as it is on the source; it is not rebuilt from LabourAmt2
			// to LabourAmt6 or LabourPanelMechAmt.
			if (!copyFrom.IsNull.TotalLabourAmt) m_TotalLabourAmt = copyFrom.TotalLabourAmt;
			if (!copyFrom.IsNull.TotalLabourAmtExCP) m_TotalLabourAmtExCP = copyFrom.TotalLabourAmtExCP;
			if (!copyFrom.IsNull.TotalPaintMaterialAmt) m_TotalPaintMaterialAmt = copyFrom.TotalPaintMaterialAmt;
			if (!copyFrom.IsNull.TotalPartsAmt) m_TotalPartsAmt = copyFrom.TotalPartsAmt;
			// These two doubles are guarded like the percentages, so when null on the source they
			// stay 0.0.
			if (!copyFrom.IsNull.TotalWUClass1FAK) m_TotalWUClass1FAK = copyFrom.TotalWUClass1FAK;
			if (!copyFrom.IsNull.TotalWUFAK) m_TotalWUFAK = copyFrom.TotalWUFAK;
			if (!copyFrom.IsNull.TotUBHollowCavAmt) m_TotUBHollowCavAmt = copyFrom.TotUBHollowCavAmt;
			if (!copyFrom.IsNull.TPrtAmtCon) m_TPrtAmtCon = copyFrom.TPrtAmtCon;
			if (!copyFrom.IsNull.TPrtGrossVal) m_TPrtGrossVal = copyFrom.TPrtGrossVal;
			if (!copyFrom.IsNull.TPrtsDisc) m_TPrtsDisc = copyFrom.TPrtsDisc;
			if (!copyFrom.IsNull.TPrtsDiscF) m_TPrtsDiscF = copyFrom.TPrtsDiscF;
			if (!copyFrom.IsNull.TransportCost) m_TransportCost = copyFrom.TransportCost;
			if (!copyFrom.IsNull.UpholsteryAmt) m_UpholsteryAmt = copyFrom.UpholsteryAmt;
			if (!copyFrom.IsNull.VatAmtBefDed) m_VatAmtBefDed = copyFrom.VatAmtBefDed;
			if (!copyFrom.IsNull.VisualAlignmentAmt) m_VisualAlignmentAmt = copyFrom.VisualAlignmentAmt;
			if (!copyFrom.IsNull.WasteCollectionPaintMat) m_WasteCollectionPaintMat = copyFrom.WasteCollectionPaintMat;
			if (!copyFrom.IsNull.WasteCollectionPctPaintMat) m_WasteCollectionPctPaintMat = copyFrom.WasteCollectionPctPaintMat;
			if (!copyFrom.IsNull.WasteCollectionPctSpareParts) m_WasteCollectionPctSpareParts = copyFrom.WasteCollectionPctSpareParts;
			if (!copyFrom.IsNull.WasteCollectionSpareParts) m_WasteCollectionSpareParts = copyFrom.WasteCollectionSpareParts;
			// The total is copied as stored; it is not derived from WasteCollectionPaintMat and
			// WasteCollectionSpareParts, even though both were copied just above.
			if (!copyFrom.IsNull.WasteCollectionTotalAmt) m_WasteCollectionTotalAmt = copyFrom.WasteCollectionTotalAmt;
		}

		/// <summary>
		/// Creates an empty snapshot: OBID is Guid.Empty, doubles are 0.0 and Currency fields hold
		/// their type's default. Calling CopyBack on such an instance without first setting
		/// properties writes those defaults over every value on the target, including its
		/// identifier.
		/// </summary>
		public GeneralCostsDataObject()
		{
		}

		/// <summary>
		/// Writes the whole snapshot onto copyTo, one property at a time, with no IsNull checks.
		/// Every field is assigned, including those the constructor skipped because the source was
		/// null. Example: a value null on the source entity and never set here comes back as 0.0
		/// for a percentage, or as the Currency default for an amount. The snapshot itself is left
		/// unchanged, so it can be written back more than once. There is no try/catch, so if a
		/// setter on copyTo throws partway through, the assignments already made stay in place.
		/// </summary>
		public void CopyBack(GeneralCosts copyTo)
		{
			// The identifier goes through copyTo.OID rather than a top-level OBID property. This
			// is the reverse of the constructor, which reads copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			// Amounts are written in the order the fields are declared. Comparing this list line
			// by line with the constructor is the simplest way to spot a field that is read in but
			// not written back.
			copyTo.AdhesiveSealMatAmt = m_AdhesiveSealMatAmt;
			copyTo.BettermentDedPartsAmt = m_BettermentDedPartsAmt;
			copyTo.BodyFillerAmt = m_BodyFillerAmt;
			copyTo.CorrProtection01Amt = m_CorrProtection01Amt;
			copyTo.CorrProtection02Amt = m_CorrProtection02Amt;
			copyTo.DamageNotCovered = m_DamageNotCovered;
			copyTo.DeductionAdditionalAmt = m_DeductionAdditionalAmt;
			copyTo.DeductionAmt = m_DeductionAmt;
			copyTo.DeductionCAfterVatAmt = m_DeductionCAfterVatAmt;
			// Percentages are also written unconditionally. A percentage that was null on the
			// source arrives on copyTo as 0.0, not as null.
			copyTo.DeductionCAfterVatPcnt = m_DeductionCAfterVatPcnt;
			copyTo.DeductionCBeforeVatAmt = m_DeductionCBeforeVatAmt;
			copyTo.DeductionCBeforeVatPcnt = m_DeductionCBeforeVatPcnt;
			copyTo.DeductionRepairCostPC = m_DeductionRepairCostPC;
			copyTo.DeductionReusePartsAmt = m_DeductionReusePartsAmt;
			copyTo.DepFiberglassAmt = m_DepFiberglassAmt;
			copyTo.DepGlassAmt = m_DepGlassAmt;
			copyTo.DepMetalAmt = m_DepMetalAmt;
			copyTo.DepOtherAmt = m_DepOtherAmt;
			copyTo.DepPlasticAmt = m_DepPlasticAmt;
			copyTo.DiscountAmt = m_DiscountAmt;
			copyTo.DiscountPrePaidAmt = m_DiscountPrePaidAmt;
			copyTo.DiscountPrePaidPcnt = m_DiscountPrePaidPcnt;
			copyTo.DiscountSoonPaidAmt = m_DiscountSoonPaidAmt;
			copyTo.DiscountSoonPaidPcnt = m_DiscountSoonPaidPcnt;
			copyTo.EmergencyRprAmt = m_EmergencyRprAmt;
			copyTo.Estimate = m_Estimate;
			copyTo.FinNetValue = m_FinNetValue;
			copyTo.FixedLabourPanMechAmt = m_FixedLabourPanMechAmt;
			copyTo.FixedNonStdItemsAmt = m_FixedNonStdItemsAmt;
			copyTo.HollowCavityLabour = m_HollowCavityLabour;
			copyTo.HollowCavSealMatAmt = m_HollowCavSealMatAmt;
			copyTo.IntermediateRepairCostsExVat = m_IntermediateRepairCostsExVat;
			copyTo.IREMaterial = m_IREMaterial;
			copyTo.LabourAmt2 = m_LabourAmt2;
			copyTo.LabourAmt3 = m_LabourAmt3;
			copyTo.LabourAmt4 = m_LabourAmt4;
			copyTo.LabourAmt5 = m_LabourAmt5;
			copyTo.LabourAmt6 = m_LabourAmt6;
			copyTo.LabourPanelMechAmt = m_LabourPanelMechAmt;
			copyTo.LbrAmtDecrease = m_LbrAmtDecrease;
			copyTo.LbrAmtIncrease = m_LbrAmtIncrease;
			copyTo.LbrDeductReUsePrts = m_LbrDeductReUsePrts;
			copyTo.MeasuringAmt = m_MeasuringAmt;
			copyTo.OverAllDiscountAmt = m_OverAllDiscountAmt;
			copyTo.PanMechLabourDiscntAmount = m_PanMechLabourDiscntAmount;
			copyTo.PartsAmt = m_PartsAmt;
			copyTo.PartsAmtCalmeZa = m_PartsAmtCalmeZa;
			copyTo.PartsAmtBInpart = m_PartsAmtBInpart;
			copyTo.PartsAmtInpart = m_PartsAmtInpart;
			copyTo.PartsAmtOther = m_PartsAmtOther;
			copyTo.PartsSaving = m_PartsSaving;
			copyTo.PartsSupplied = m_PartsSupplied;
			copyTo.PnlLabourCESSTaxAmt = m_PnlLabourCESSTaxAmt;
			copyTo.PnlLabourServiceTaxAmt = m_PnlLabourServiceTaxAmt;
			copyTo.PolishingAmt = m_PolishingAmt;
			copyTo.PrtDiscAmt = m_PrtDiscAmt;
			copyTo.PrtNetValue = m_PrtNetValue;
			copyTo.RailageAmt = m_RailageAmt;
			copyTo.RepairCostAmt = m_RepairCostAmt;
			copyTo.RepairCostIncVatBefDed = m_RepairCostIncVatBefDed;
			copyTo.RustProofingAmt = m_RustProofingAmt;
			copyTo.SalvageLabour = m_SalvageLabour;
			copyTo.SalvagePartsAmt = m_SalvagePartsAmt;
			copyTo.Savings = m_Savings;
			copyTo.SpecialLabour = m_SpecialLabour;
			copyTo.SubjectToCheckAmt = m_SubjectToCheckAmt;
			copyTo.SundryPartsAmt = m_SundryPartsAmt;
			copyTo.SundryPartsPcnt = m_SundryPartsPcnt;
			copyTo.SupplementaryWorkAmt = m_SupplementaryWorkAmt;
			copyTo.TFullAmt = m_TFullAmt;
			copyTo.TMeasuredAmt = m_TMeasuredAmt;
			copyTo.TotalAdditionalAmt = m_TotalAdditionalAmt;
			copyTo.TotalAdditionalAmtIncCP = m_TotalAdditionalAmtIncCP;
			copyTo.TotalDeductionAmt = m_TotalDeductionAmt;
			copyTo.TotalExtrasAmt = m_TotalExtrasAmt;
			copyTo.TotalIrePlaMatAmt = m_TotalIrePlaMatAmt;
			copyTo.TotalLabourAmt = m_TotalLabourAmt;
			copyTo.TotalLabourAmtExCP = m_TotalLabourAmtExCP;
			copyTo.TotalPaintMaterialAmt = m_TotalPaintMaterialAmt;
			copyTo.TotalPartsAmt = m_TotalPartsAmt;
			// These doubles are written as they stand, so a value skipped on copy-in is sent back
			// as 0.0.
			copyTo.TotalWUClass1FAK = m_TotalWUClass1FAK;
			copyTo.TotalWUFAK = m_TotalWUFAK;
			copyTo.TotUBHollowCavAmt = m_TotUBHollowCavAmt;
			copyTo.TPrtAmtCon = m_TPrtAmtCon;
			copyTo.TPrtGrossVal = m_TPrtGrossVal;
			copyTo.TPrtsDisc = m_TPrtsDisc;
			copyTo.TPrtsDiscF = m_TPrtsDiscF;
			copyTo.TransportCost = m_TransportCost;
			copyTo.UpholsteryAmt = m_UpholsteryAmt;
			copyTo.VatAmtBefDed = m_VatAmtBefDed;
			copyTo.VisualAlignmentAmt = m_VisualAlignmentAmt;
			copyTo.WasteCollectionPaintMat = m_WasteCollectionPaintMat;
			copyTo.WasteCollectionPctPaintMat = m_WasteCollectionPctPaintMat;
			copyTo.WasteCollectionPctSpareParts = m_WasteCollectionPctSpareParts;
			copyTo.WasteCollectionSpareParts = m_WasteCollectionSpareParts;
			// This is the last assignment. A new field needs its own line here as well as in the
			// copying constructor; otherwise it is read in but never written back.
			copyTo.WasteCollectionTotalAmt = m_WasteCollectionTotalAmt;
		}

		/// <summary>
		/// Pass-through properties start here. Each getter returns its field, and each setter
		/// stores the value as given, with no range, sign or null check and no change to any other
		/// field.
		/// </summary>
		public Currency AdhesiveSealMatAmt
		{
			set { m_AdhesiveSealMatAmt = value; }
			get { return m_AdhesiveSealMatAmt; }
		}

		public Currency BettermentDedPartsAmt
		{
			set { m_BettermentDedPartsAmt = value; }
			get { return m_BettermentDedPartsAmt; }
		}

		public Currency BodyFillerAmt
		{
			set { m_BodyFillerAmt = value; }
			get { return m_BodyFillerAmt; }
		}

		public Currency CorrProtection01Amt
		{
			set { m_CorrProtection01Amt = value; }
			get { return m_CorrProtection01Amt; }
		}

		public Currency CorrProtection02Amt
		{
			set { m_CorrProtection02Amt = value; }
			get { return m_CorrProtection02Amt; }
		}

		public Currency DamageNotCovered
		{
			set { m_DamageNotCovered = value; }
			get { return m_DamageNotCovered; }
		}

		public Currency DeductionAdditionalAmt
		{
			set { m_DeductionAdditionalAmt = value; }
			get { return m_DeductionAdditionalAmt; }
		}

		/// <summary>
		/// DeductionAmt is stored independently of TotalDeductionAmt and the other deduction
		/// fields; setting it changes no total.
		/// </summary>
		public Currency DeductionAmt
		{
			set { m_DeductionAmt = value; }
			get { return m_DeductionAmt; }
		}

		/// <summary>
		/// This amount and the DeductionCAfterVatPcnt percentage below are separate fields, so
		/// setting one leaves the other as it was.
		/// </summary>
		public Currency DeductionCAfterVatAmt
		{
			set { m_DeductionCAfterVatAmt = value; }
			get { return m_DeductionCAfterVatAmt; }
		}

		public double DeductionCAfterVatPcnt
		{
			set { m_DeductionCAfterVatPcnt = value; }
			get { return m_DeductionCAfterVatPcnt; }
		}

		/// <summary>
		/// This amount is paired by name with DeductionCBeforeVatPcnt but is stored separately from
		/// it; neither setter updates the other.
		/// </summary>
		public Currency DeductionCBeforeVatAmt
		{
			set { m_DeductionCBeforeVatAmt = value; }
			get { return m_DeductionCBeforeVatAmt; }
		}

		public double DeductionCBeforeVatPcnt
		{
			set { m_DeductionCBeforeVatPcnt = value; }
			get { return m_DeductionCBeforeVatPcnt; }
		}

		public Currency DeductionRepairCostPC
		{
			set { m_DeductionRepairCostPC = value; }
			get { return m_DeductionRepairCostPC; }
		}

		public Currency DeductionReusePartsAmt
		{
			set { m_DeductionReusePartsAmt = value; }
			get { return m_DeductionReusePartsAmt; }
		}

		public Currency DepFiberglassAmt
		{
			set { m_DepFiberglassAmt = value; }
			get { return m_DepFiberglassAmt; }
		}

		public Currency DepGlassAmt
		{
			set { m_DepGlassAmt = value; }
			get { return m_DepGlassAmt; }
		}

		public Currency DepMetalAmt
		{
			set { m_DepMetalAmt = value; }
			get { return m_DepMetalAmt; }
		}

		public Currency DepOtherAmt
		{
			set { m_DepOtherAmt = value; }
			get { return m_DepOtherAmt; }
		}

		public Currency DepPlasticAmt
		{
			set { m_DepPlasticAmt = value; }
			get { return m_DepPlasticAmt; }
		}

		public Currency DiscountAmt
		{
			set { m_DiscountAmt = value; }
			get { return m_DiscountAmt; }
		}

		/// <summary>
		/// This prepaid discount amount and DiscountPrePaidPcnt below are not kept in step; the
		/// class stores whatever each setter receives.
		/// </summary>
		public Currency DiscountPrePaidAmt
		{
			set { m_DiscountPrePaidAmt = value; }
			get { return m_DiscountPrePaidAmt; }
		}

		public double DiscountPrePaidPcnt
		{
			set { m_DiscountPrePaidPcnt = value; }
			get { return m_DiscountPrePaidPcnt; }
		}

		/// <summary>
		/// As with the prepaid pair, DiscountSoonPaidAmt and DiscountSoonPaidPcnt are independent
		/// fields.
		/// </summary>
		public Currency DiscountSoonPaidAmt
		{
			set { m_DiscountSoonPaidAmt = value; }
			get { return m_DiscountSoonPaidAmt; }
		}

		public double DiscountSoonPaidPcnt
		{
			set { m_DiscountSoonPaidPcnt = value; }
			get { return m_DiscountSoonPaidPcnt; }
		}

		public Currency EmergencyRprAmt
		{
			set { m_EmergencyRprAmt = value; }
			get { return m_EmergencyRprAmt; }
		}

		/// <summary>
		/// Estimate holds an amount as given and is not derived from the other figures here.
		/// </summary>
		public Currency Estimate
		{
			set { m_Estimate = value; }
			get { return m_Estimate; }
		}

		public Currency FinNetValue
		{
			set { m_FinNetValue = value; }
			get { return m_FinNetValue; }
		}

		public Currency FixedLabourPanMechAmt
		{
			set { m_FixedLabourPanMechAmt = value; }
			get { return m_FixedLabourPanMechAmt; }
		}

		public Currency FixedNonStdItemsAmt
		{
			set { m_FixedNonStdItemsAmt = value; }
			get { return m_FixedNonStdItemsAmt; }
		}

		public Currency HollowCavityLabour
		{
			set { m_HollowCavityLabour = value; }
			get { return m_HollowCavityLabour; }
		}

		public Currency HollowCavSealMatAmt
		{
			set { m_HollowCavSealMatAmt = value; }
			get { return m_HollowCavSealMatAmt; }
		}

		public Currency IntermediateRepairCostsExVat
		{
			set { m_IntermediateRepairCostsExVat = value; }
			get { return m_IntermediateRepairCostsExVat; }
		}

		public Currency IREMaterial
		{
			set { m_IREMaterial = value; }
			get { return m_IREMaterial; }
		}

		/// <summary>
		/// LabourAmt2 through LabourAmt6 are separate values; TotalLabourAmt does not change when
		/// any of them is set.
		/// </summary>
		public Currency LabourAmt2
		{
			set { m_LabourAmt2 = value; }
			get { return m_LabourAmt2; }
		}

		public Currency LabourAmt3
		{
			set { m_LabourAmt3 = value; }
			get { return m_LabourAmt3; }
		}

		public Currency LabourAmt4
		{
			set { m_LabourAmt4 = value; }
			get { return m_LabourAmt4; }
		}

		public Currency LabourAmt5
		{
			set { m_LabourAmt5 = value; }
			get { return m_LabourAmt5; }
		}

		public Currency LabourAmt6
		{
			set { m_LabourAmt6 = value; }
			get { return m_LabourAmt6; }
		}

		public Currency LabourPanelMechAmt
		{
			set { m_LabourPanelMechAmt = value; }
			get { return m_LabourPanelMechAmt; }
		}

		public Currency LbrAmtDecrease
		{
			set { m_LbrAmtDecrease = value; }
			get { return m_LbrAmtDecrease; }
		}

		public Currency LbrAmtIncrease
		{
			set { m_LbrAmtIncrease = value; }
			get { return m_LbrAmtIncrease; }
		}

		public Currency LbrDeductReUsePrts
		{
			set { m_LbrDeductReUsePrts = value; }
			get { return m_LbrDeductReUsePrts; }
		}

		public Currency MeasuringAmt
		{
			set { m_MeasuringAmt = value; }
			get { return m_MeasuringAmt; }
		}

		public Currency OverAllDiscountAmt
		{
			set { m_OverAllDiscountAmt = value; }
			get { return m_OverAllDiscountAmt; }
		}

		public Currency PanMechLabourDiscntAmount
		{
			set { m_PanMechLabourDiscntAmount = value; }
			get { return m_PanMechLabourDiscntAmount; }
		}

		/// <summary>
		/// Setting PartsAmt or any of the PartsAmt variants leaves TotalPartsAmt unchanged.
		/// </summary>
		public Currency PartsAmt
		{
			set { m_PartsAmt = value; }
			get { return m_PartsAmt; }
		}

		public Currency PartsAmtCalmeZa
		{
			set { m_PartsAmtCalmeZa = value; }
			get { return m_PartsAmtCalmeZa; }
		}

		public Currency PartsAmtBInpart
		{
			set { m_PartsAmtBInpart = value; }
			get { return m_PartsAmtBInpart; }
		}

		public Currency PartsAmtInpart
		{
			set { m_PartsAmtInpart = value; }
			get { return m_PartsAmtInpart; }
		}

		public Currency PartsAmtOther
		{
			set { m_PartsAmtOther = value; }
			get { return m_PartsAmtOther; }
		}

		public Currency PartsSaving
		{
			set { m_PartsSaving = value; }
			get { return m_PartsSaving; }
		}

		public Currency PartsSupplied
		{
			set { m_PartsSupplied = value; }
			get { return m_PartsSupplied; }
		}

		public Currency PnlLabourCESSTaxAmt
		{
			set { m_PnlLabourCESSTaxAmt = value; }
			get { return m_PnlLabourCESSTaxAmt; }
		}

		public Currency PnlLabourServiceTaxAmt
		{
			set { m_PnlLabourServiceTaxAmt = value; }
			get { return m_PnlLabourServiceTaxAmt; }
		}

		public Currency PolishingAmt
		{
			set { m_PolishingAmt = value; }
			get { return m_PolishingAmt; }
		}

		public Currency PrtDiscAmt
		{
			set { m_PrtDiscAmt = value; }
			get { return m_PrtDiscAmt; }
		}

		public Currency PrtNetValue
		{
			set { m_PrtNetValue = value; }
			get { return m_PrtNetValue; }
		}

		public Currency RailageAmt
		{
			set { m_RailageAmt = value; }
			get { return m_RailageAmt; }
		}

		public Currency RepairCostAmt
		{
			set { m_RepairCostAmt = value; }
			get { return m_RepairCostAmt; }
		}

		public Currency RepairCostIncVatBefDed
		{
			set { m_RepairCostIncVatBefDed = value; }
			get { return m_RepairCostIncVatBefDed; }
		}

		public Currency RustProofingAmt
		{
			set { m_RustProofingAmt = value; }
			get { return m_RustProofingAmt; }
		}

		public Currency SalvageLabour
		{
			set { m_SalvageLabour = value; }
			get { return m_SalvageLabour; }
		}

		public Currency SalvagePartsAmt
		{
			set { m_SalvagePartsAmt = value; }
			get { return m_SalvagePartsAmt; }
		}

		public Currency Savings
		{
			set { m_Savings = value; }
			get { return m_Savings; }
		}

		public Currency SpecialLabour
		{
			set { m_SpecialLabour = value; }
			get { return m_SpecialLabour; }
		}

		public Currency SubjectToCheckAmt
		{
			set { m_SubjectToCheckAmt = value; }
			get { return m_SubjectToCheckAmt; }
		}

		/// <summary>
		/// The sundry parts amount and the SundryPartsPcnt percentage below are held separately;
		/// setting one does not recompute the other.
		/// </summary>
		public Currency SundryPartsAmt
		{
			set { m_SundryPartsAmt = value; }
			get { return m_SundryPartsAmt; }
		}

		public double SundryPartsPcnt
		{
			set { m_SundryPartsPcnt = value; }
			get { return m_SundryPartsPcnt; }
		}

		public Currency SupplementaryWorkAmt
		{
			set { m_SupplementaryWorkAmt = value; }
			get { return m_SupplementaryWorkAmt; }
		}

		public Currency TFullAmt
		{
			set { m_TFullAmt = value; }
			get { return m_TFullAmt; }
		}

		public Currency TMeasuredAmt
		{
			set { m_TMeasuredAmt = value; }
			get { return m_TMeasuredAmt; }
		}

		public Currency TotalAdditionalAmt
		{
			set { m_TotalAdditionalAmt = value; }
			get { return m_TotalAdditionalAmt; }
		}

		public Currency TotalAdditionalAmtIncCP
		{
			set { m_TotalAdditionalAmtIncCP = value; }
			get { return m_TotalAdditionalAmtIncCP; }
		}

		/// <summary>
		/// This total is stored, not calculated. It keeps its last copied or set value whatever the
		/// individual deduction fields hold.
		/// </summary>
		public Currency TotalDeductionAmt
		{
			set { m_TotalDeductionAmt = value; }
			get { return m_TotalDeductionAmt; }
		}

		public Currency TotalExtrasAmt
		{
			set { m_TotalExtrasAmt = value; }
			get { return m_TotalExtrasAmt; }
		}

		public Currency TotalIrePlaMatAmt
		{
			set { m_TotalIrePlaMatAmt = value; }
			get { return m_TotalIrePlaMatAmt; }
		}

		/// <summary>
		/// This total keeps its last copied or set value, and TotalLabourAmtExCP below is a
		/// separate field that is likewise not derived from it.
		/// </summary>
		public Currency TotalLabourAmt
		{
			set { m_TotalLabourAmt = value; }
			get { return m_TotalLabourAmt; }
		}

		public Currency TotalLabourAmtExCP
		{
			set { m_TotalLabourAmtExCP = value; }
			get { return m_TotalLabourAmtExCP; }
		}

		public Currency TotalPaintMaterialAmt
		{
			set { m_TotalPaintMaterialAmt = value; }
			get { return m_TotalPaintMaterialAmt; }
		}

		/// <summary>
		/// This total is stored independently of PartsAmt, its variants, and TPrtGrossVal.
		/// </summary>
		public Currency TotalPartsAmt
		{
			set { m_TotalPartsAmt = value; }
			get { return m_TotalPartsAmt; }
		}

		/// <summary>
		/// This setter accepts any double, including negative values and NaN, because no check is
		/// made.
		/// </summary>
		public double TotalWUClass1FAK
		{
			set { m_TotalWUClass1FAK = value; }
			get { return m_TotalWUClass1FAK; }
		}

		public double TotalWUFAK
		{
			set { m_TotalWUFAK = value; }
			get { return m_TotalWUFAK; }
		}

		public Currency TotUBHollowCavAmt
		{
			set { m_TotUBHollowCavAmt = value; }
			get { return m_TotUBHollowCavAmt; }
		}

		public Currency TPrtAmtCon
		{
			set { m_TPrtAmtCon = value; }
			get { return m_TPrtAmtCon; }
		}

		public Currency TPrtGrossVal
		{
			set { m_TPrtGrossVal = value; }
			get { return m_TPrtGrossVal; }
		}

		public Currency TPrtsDisc
		{
			set { m_TPrtsDisc = value; }
			get { return m_TPrtsDisc; }
		}

		public Currency TPrtsDiscF
		{
			set { m_TPrtsDiscF = value; }
			get { return m_TPrtsDiscF; }
		}

		public Currency TransportCost
		{
			set { m_TransportCost = value; }
			get { return m_TransportCost; }
		}

		public Currency UpholsteryAmt
		{
			set { m_UpholsteryAmt = value; }
			get { return m_UpholsteryAmt; }
		}

		public Currency VatAmtBefDed
		{
			set { m_VatAmtBefDed = value; }
			get { return m_VatAmtBefDed; }
		}

		public Currency VisualAlignmentAmt
		{
			set { m_VisualAlignmentAmt = value; }
			get { return m_VisualAlignmentAmt; }
		}

		/// <summary>
		/// The waste collection amounts and their percentages are all independent fields, and
		/// setting one leaves the others untouched.
		/// </summary>
		public Currency WasteCollectionPaintMat
		{
			set { m_WasteCollectionPaintMat = value; }
			get { return m_WasteCollectionPaintMat; }
		}

		public double WasteCollectionPctPaintMat
		{
			set { m_WasteCollectionPctPaintMat = value; }
			get { return m_WasteCollectionPctPaintMat; }
		}

		public double WasteCollectionPctSpareParts
		{
			set { m_WasteCollectionPctSpareParts = value; }
			get { return m_WasteCollectionPctSpareParts; }
		}

		public Currency WasteCollectionSpareParts
		{
			set { m_WasteCollectionSpareParts = value; }
			get { return m_WasteCollectionSpareParts; }
		}

		/// <summary>
		/// This total is not recalculated when WasteCollectionPaintMat or WasteCollectionSpareParts
		/// is set; it keeps whatever was last copied or assigned.
		/// </summary>
		public Currency WasteCollectionTotalAmt
		{
			set { m_WasteCollectionTotalAmt = value; }
			get { return m_WasteCollectionTotalAmt; }
		}
	}
}
