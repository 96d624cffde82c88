/*
 * Holds one cost record's figures as a serializable snapshot that can travel between a source
 * record and a target record. The copying constructor reads the identifier and every figure whose
 * null flag on the source is clear. CopyBack later writes the identifier and every figure onto a
 * target record. Between those two calls the values live only in the private fields, which the
 * public properties read and write with no checks, so an instance can also be filled or edited
 * directly after the parameterless constructor. Money figures use Currency and the percentage-like
 * figures use double, each stored on its own with no link to the others.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using System.Security.Cryptography;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Runtime serialization writes the private fields, not the properties, so every field type
	/// here, Currency included, must itself be serializable or serializing an instance fails.
	/// </summary>
	[Serializable]
	public class VCGeneralCostDataObject
	{
		/// <summary>
		/// Defaults to Guid.Empty and nothing here checks for that value, so an instance whose OBID
		/// was never assigned writes Guid.Empty to the target in CopyBack.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// Assigning OBID after construction replaces the copied identifier, and CopyBack writes
		/// whatever value this holds at the time it is called.
		/// </summary>
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		/// <summary>
		/// copyFrom must not be null: the first statement dereferences it, so a null argument
		/// throws NullReferenceException before any field is set. The identifier is always copied;
		/// each figure is copied only when its IsNull flag is false, and the getter for a flagged
		/// figure is never called. A skipped figure keeps its field default, which for the double
		/// fields is 0.0. For example, if IsNull.SundryPartsPcnt is true, SundryPartsPcnt reads 0
		/// here however the source stores that unset value.
		/// </summary>
		public VCGeneralCostDataObject(VCGeneralCost copyFrom)
		{
			// Unlike the figures below, the identifier has no null-flag test; it is read from
			// copyFrom.OBID, but CopyBack writes it through copyTo.OID.OBID.
			this.m_OBID = copyFrom.OBID;

			// Every line below follows the same guard: test the flag first, then read. With
			// IsNull.AdhesiveSealMatAmt false the value is copied; with it true the field stays at
			// its Currency default, and that default is what CopyBack later sends out.
			if (!copyFrom.IsNull.AdhesiveSealMatAmt) this.m_AdhesiveSealMatAmt = copyFrom.AdhesiveSealMatAmt;
			if (!copyFrom.IsNull.BettermentDedPartsAmt) this.m_BettermentDedPartsAmt = copyFrom.BettermentDedPartsAmt;
			if (!copyFrom.IsNull.BodyFillerAmt) this.m_BodyFillerAmt = copyFrom.BodyFillerAmt;
			if (!copyFrom.IsNull.CorrProtection01Amt) this.m_CorrProtection01Amt = copyFrom.CorrProtection01Amt;
			if (!copyFrom.IsNull.CorrProtection02Amt) this.m_CorrProtection02Amt = copyFrom.CorrProtection02Amt;
			if (!copyFrom.IsNull.DeductionAdditionalAmt) this.m_DeductionAdditionalAmt = copyFrom.DeductionAdditionalAmt;
			// The amount and its percentage on the next line are guarded separately, so either can
			// be copied while the other keeps its default. Nothing here derives one from the
			// other. For example, a source with DeductionCAfterVatPcnt set to 10 and
			// DeductionCAfterVatAmt unset yields 10 and a default amount.
			if (!copyFrom.IsNull.DeductionCAfterVatAmt) this.m_DeductionCAfterVatAmt = copyFrom.DeductionCAfterVatAmt;
			if (!copyFrom.IsNull.DeductionCAfterVatPcnt) this.m_DeductionCAfterVatPcnt = copyFrom.DeductionCAfterVatPcnt;
			if (!copyFrom.IsNull.DeductionCBeforeVatAmt) this.m_DeductionCBeforeVatAmt = copyFrom.DeductionCBeforeVatAmt;
			if (!copyFrom.IsNull.DeductionCBeforeVatPcnt) this.m_DeductionCBeforeVatPcnt = copyFrom.DeductionCBeforeVatPcnt;
			if (!copyFrom.IsNull.DeductionRepairCostPC) this.m_DeductionRepairCostPC = copyFrom.DeductionRepairCostPC;
			if (!copyFrom.IsNull.DeductionReusePartsAmt) this.m_DeductionReusePartsAmt = copyFrom.DeductionReusePartsAmt;
			if (!copyFrom.IsNull.DepFiberglassAmt) this.m_DepFiberglassAmt = copyFrom.DepFiberglassAmt;
			if (!copyFrom.IsNull.DepGlassAmt) this.m_DepGlassAmt = copyFrom.DepGlassAmt;
			if (!copyFrom.IsNull.DepMetalAmt) this.m_DepMetalAmt = copyFrom.DepMetalAmt;
			if (!copyFrom.IsNull.DepOtherAmt) this.m_DepOtherAmt = copyFrom.DepOtherAmt;
			if (!copyFrom.IsNull.DepPlasticAmt) this.m_DepPlasticAmt = copyFrom.DepPlasticAmt;
			// DiscountPrePaidAmt and DiscountPrePaidPcnt, and the SoonPaid pair after them, are
			// also copied independently. No discount is computed in this constructor.
			if (!copyFrom.IsNull.DiscountPrePaidAmt) this.m_DiscountPrePaidAmt = copyFrom.DiscountPrePaidAmt;
			if (!copyFrom.IsNull.DiscountPrePaidPcnt) this.m_DiscountPrePaidPcnt = copyFrom.DiscountPrePaidPcnt;
			if (!copyFrom.IsNull.DiscountSoonPaidAmt) this.m_DiscountSoonPaidAmt = copyFrom.DiscountSoonPaidAmt;
			if (!copyFrom.IsNull.DiscountSoonPaidPcnt) this.m_DiscountSoonPaidPcnt = copyFrom.DiscountSoonPaidPcnt;
			if (!copyFrom.IsNull.EmergencyRprAmt) this.m_EmergencyRprAmt = copyFrom.EmergencyRprAmt;
			if (!copyFrom.IsNull.FixedLabourPanMechAmt) this.m_FixedLabourPanMechAmt = copyFrom.FixedLabourPanMechAmt;
			if (!copyFrom.IsNull.FixedNonStdItemsAmt) this.m_FixedNonStdItemsAmt = copyFrom.FixedNonStdItemsAmt;
			if (!copyFrom.IsNull.HollowCavityLabour) this.m_HollowCavityLabour = copyFrom.HollowCavityLabour;
			if (!copyFrom.IsNull.HollowCavSealMatAmt) this.m_HollowCavSealMatAmt = copyFrom.HollowCavSealMatAmt;
			if (!copyFrom.IsNull.IntermediateRepairCostsExVat) this.m_IntermediateRepairCostsExVat = copyFrom.IntermediateRepairCostsExVat;
			if (!copyFrom.IsNull.IREMaterial) this.m_IREMaterial = copyFrom.IREMaterial;
			// The lines are independent of each other, so their order has no effect on the result.
			// A figure added to the record must get a line here, a matching line in CopyBack, and
			// a field with a property, or it silently drops out of the round trip.
			if (!copyFrom.IsNull.LabourAmt2) this.m_LabourAmt2 = copyFrom.LabourAmt2;
			if (!copyFrom.IsNull.LabourAmt3) this.m_LabourAmt3 = copyFrom.LabourAmt3;
			if (!copyFrom.IsNull.LabourAmt4) this.m_LabourAmt4 = copyFrom.LabourAmt4;
			if (!copyFrom.IsNull.LabourAmt5) this.m_LabourAmt5 = copyFrom.LabourAmt5;
			if (!copyFrom.IsNull.LabourPanelMechAmt) this.m_LabourPanelMechAmt = copyFrom.LabourPanelMechAmt;
			if (!copyFrom.IsNull.LbrAmtDecrease) this.m_LbrAmtDecrease = copyFrom.LbrAmtDecrease;
			if (!copyFrom.IsNull.LbrAmtIncrease) this.m_LbrAmtIncrease = copyFrom.LbrAmtIncrease;
			if (!copyFrom.IsNull.LbrDeductReUsePrts) this.m_LbrDeductReUsePrts = copyFrom.LbrDeductReUsePrts;
			if (!copyFrom.IsNull.MeasuringAmt) this.m_MeasuringAmt = copyFrom.MeasuringAmt;
			if (!copyFrom.IsNull.OverAllDiscountAmt) this.m_OverAllDiscountAmt = copyFrom.OverAllDiscountAmt;
			if (!copyFrom.IsNull.PanMechLabourDiscntAmount) this.m_PanMechLabourDiscntAmount = copyFrom.PanMechLabourDiscntAmount;
			// The various parts amounts are copied as stored. TotalPartsAmt further down is not
			// summed from them, so an instance can hold a total that disagrees with its components
			// if the source did.
			if (!copyFrom.IsNull.PartsAmt) this.m_PartsAmt = copyFrom.PartsAmt;
			if (!copyFrom.IsNull.PartsAmtCalmeZa) this.m_PartsAmtCalmeZa = copyFrom.PartsAmtCalmeZa;
			if (!copyFrom.IsNull.PartsAmtBInpart) this.m_PartsAmtBInpart = copyFrom.PartsAmtBInpart;
			if (!copyFrom.IsNull.PartsAmtInpart) this.m_PartsAmtInpart = copyFrom.PartsAmtInpart;
			if (!copyFrom.IsNull.PartsAmtOther) this.m_PartsAmtOther = copyFrom.PartsAmtOther;
			if (!copyFrom.IsNull.PartsSaving) this.m_PartsSaving = copyFrom.PartsSaving;
			if (!copyFrom.IsNull.PnlLabourCESSTaxAmt) this.m_PnlLabourCESSTaxAmt = copyFrom.PnlLabourCESSTaxAmt;
			if (!copyFrom.IsNull.PnlLabourServiceTaxAmt) this.m_PnlLabourServiceTaxAmt = copyFrom.PnlLabourServiceTaxAmt;
			if (!copyFrom.IsNull.PolishingAmt) this.m_PolishingAmt = copyFrom.PolishingAmt;
			if (!copyFrom.IsNull.RailageAmt) this.m_RailageAmt = copyFrom.RailageAmt;
			if (!copyFrom.IsNull.RepairCostAmt) this.m_RepairCostAmt = copyFrom.RepairCostAmt;
			if (!copyFrom.IsNull.RepairCostIncVatBefDed) this.m_RepairCostIncVatBefDed = copyFrom.RepairCostIncVatBefDed;
			if (!copyFrom.IsNull.RustProofingAmt) this.m_RustProofingAmt = copyFrom.RustProofingAmt;
			if (!copyFrom.IsNull.SalvageLabour) this.m_SalvageLabour = copyFrom.SalvageLabour;
			if (!copyFrom.IsNull.SalvagePartsAmt) this.m_SalvagePartsAmt = copyFrom.SalvagePartsAmt;
			if (!copyFrom.IsNull.Savings) this.m_Savings = copyFrom.Savings;
			if (!copyFrom.IsNull.SpecialLabour) this.m_SpecialLabour = copyFrom.SpecialLabour;
			if (!copyFrom.IsNull.SubjectToCheckAmt) this.m_SubjectToCheckAmt = copyFrom.SubjectToCheckAmt;
			if (!copyFrom.IsNull.SundryPartsAmt) this.m_SundryPartsAmt = copyFrom.SundryPartsAmt;
			// SundryPartsPcnt is a double while SundryPartsAmt is Currency. An unset percentage
			// becomes 0.0 here rather than any distinguishable null.
			if (!copyFrom.IsNull.SundryPartsPcnt) this.m_SundryPartsPcnt = copyFrom.SundryPartsPcnt;
			if (!copyFrom.IsNull.SupplementaryWorkAmt) this.m_SupplementaryWorkAmt = copyFrom.SupplementaryWorkAmt;
			if (!copyFrom.IsNull.TotalAdditionalAmt) this.m_TotalAdditionalAmt = copyFrom.TotalAdditionalAmt;
			if (!copyFrom.IsNull.TotalAdditionalAmtIncCP) this.m_TotalAdditionalAmtIncCP = copyFrom.TotalAdditionalAmtIncCP;
			if (!copyFrom.IsNull.TotalDeductionAmt) this.m_TotalDeductionAmt = copyFrom.TotalDeductionAmt;
			if (!copyFrom.IsNull.TotalExtrasAmt) this.m_TotalExtrasAmt = copyFrom.TotalExtrasAmt;
			// Totals such as TotalLabourAmt are copied, never recomputed. If LabourAmt2 is later
			// changed through its property, TotalLabourAmt keeps the copied value, and CopyBack
			// writes both exactly as they stand.
			if (!copyFrom.IsNull.TotalLabourAmt) this.m_TotalLabourAmt = copyFrom.TotalLabourAmt;
			if (!copyFrom.IsNull.TotalLabourAmtExCP) this.m_TotalLabourAmtExCP = copyFrom.TotalLabourAmtExCP;
			if (!copyFrom.IsNull.TotalPaintMaterialAmt) this.m_TotalPaintMaterialAmt = copyFrom.TotalPaintMaterialAmt;
			if (!copyFrom.IsNull.TotalPartsAmt) this.m_TotalPartsAmt = copyFrom.TotalPartsAmt;
			// TotalWUClass1FAK and TotalWUFAK are doubles, so an unset source value shows up here
			// as 0.0, the same as a source value that really is zero.
			if (!copyFrom.IsNull.TotalWUClass1FAK) this.m_TotalWUClass1FAK = copyFrom.TotalWUClass1FAK;
			if (!copyFrom.IsNull.TotalWUFAK) this.m_TotalWUFAK = copyFrom.TotalWUFAK;
			if (!copyFrom.IsNull.TotUBHollowCavAmt) this.m_TotUBHollowCavAmt = copyFrom.TotUBHollowCavAmt;
			if (!copyFrom.IsNull.TransportCost) this.m_TransportCost = copyFrom.TransportCost;
			if (!copyFrom.IsNull.UpholsteryAmt) this.m_UpholsteryAmt = copyFrom.UpholsteryAmt;
			if (!copyFrom.IsNull.VatAmtBefDed) this.m_VatAmtBefDed = copyFrom.VatAmtBefDed;
			if (!copyFrom.IsNull.VisualAlignmentAmt) this.m_VisualAlignmentAmt = copyFrom.VisualAlignmentAmt;
			if (!copyFrom.IsNull.WasteCollectionPaintMat) this.m_WasteCollectionPaintMat = copyFrom.WasteCollectionPaintMat;
			// The waste-collection percentages are doubles and their amounts are Currency. All
			// five are guarded and copied separately, so the total on the last line need not match
			// the parts.
			if (!copyFrom.IsNull.WasteCollectionPctPaintMat) this.m_WasteCollectionPctPaintMat = copyFrom.WasteCollectionPctPaintMat;
			if (!copyFrom.IsNull.WasteCollectionPctSpareParts) this.m_WasteCollectionPctSpareParts = copyFrom.WasteCollectionPctSpareParts;
			if (!copyFrom.IsNull.WasteCollectionSpareParts) this.m_WasteCollectionSpareParts = copyFrom.WasteCollectionSpareParts;
			if (!copyFrom.IsNull.WasteCollectionTotalAmt) this.m_WasteCollectionTotalAmt = copyFrom.WasteCollectionTotalAmt;
		}

		/// <summary>
		/// Leaves every figure at its default and OBID at Guid.Empty, with no source read. Calling
		/// CopyBack on such an instance writes those defaults over every figure of the target.
		/// </summary>
		public VCGeneralCostDataObject()
		{

		}

		/// <summary>
		/// copyTo must not be null: its first statement dereferences it. Every figure is assigned
		/// without consulting any null flag, so each of the target's values is overwritten,
		/// including those that were skipped at construction. Those receive this object's defaults
		/// rather than being left as they were. If a setter throws part-way, the assignments before
		/// it remain on the target, since nothing is rolled back.
		/// </summary>
		public void CopyBack(VCGeneralCost copyTo)
		{
			// The identifier is written through the target's OID member, not an OBID property, so
			// the copying constructor and this method touch different members of the record.
			copyTo.OID.OBID = this.m_OBID;

			// Unconditional from here on. For example, building this object from a record whose
			// IsNull.BodyFillerAmt is true and then copying back sends the field default to
			// BodyFillerAmt instead of keeping the target's previous value.
			copyTo.AdhesiveSealMatAmt = this.m_AdhesiveSealMatAmt;
			copyTo.BettermentDedPartsAmt = this.m_BettermentDedPartsAmt;
			copyTo.BodyFillerAmt = this.m_BodyFillerAmt;
			copyTo.CorrProtection01Amt = this.m_CorrProtection01Amt;
			copyTo.CorrProtection02Amt = this.m_CorrProtection02Amt;
			copyTo.DeductionAdditionalAmt = this.m_DeductionAdditionalAmt;
			copyTo.DeductionCAfterVatAmt = this.m_DeductionCAfterVatAmt;
			// A percentage and its amount go out as two plain assignments. The target receives
			// exactly the pair held here, even if one of them is a default produced by a skipped
			// source value.
			copyTo.DeductionCAfterVatPcnt = this.m_DeductionCAfterVatPcnt;
			copyTo.DeductionCBeforeVatAmt = this.m_DeductionCBeforeVatAmt;
			copyTo.DeductionCBeforeVatPcnt = this.m_DeductionCBeforeVatPcnt;
			copyTo.DeductionRepairCostPC = this.m_DeductionRepairCostPC;
			copyTo.DeductionReusePartsAmt = this.m_DeductionReusePartsAmt;
			copyTo.DepFiberglassAmt = this.m_DepFiberglassAmt;
			copyTo.DepGlassAmt = this.m_DepGlassAmt;
			copyTo.DepMetalAmt = this.m_DepMetalAmt;
			copyTo.DepOtherAmt = this.m_DepOtherAmt;
			copyTo.DepPlasticAmt = this.m_DepPlasticAmt;
			copyTo.DiscountPrePaidAmt = this.m_DiscountPrePaidAmt;
			copyTo.DiscountPrePaidPcnt = this.m_DiscountPrePaidPcnt;
			copyTo.DiscountSoonPaidAmt = this.m_DiscountSoonPaidAmt;
			copyTo.DiscountSoonPaidPcnt = this.m_DiscountSoonPaidPcnt;
			copyTo.EmergencyRprAmt = this.m_EmergencyRprAmt;
			copyTo.FixedLabourPanMechAmt = this.m_FixedLabourPanMechAmt;
			copyTo.FixedNonStdItemsAmt = this.m_FixedNonStdItemsAmt;
			copyTo.HollowCavityLabour = this.m_HollowCavityLabour;
			copyTo.HollowCavSealMatAmt = this.m_HollowCavSealMatAmt;
			copyTo.IntermediateRepairCostsExVat = this.m_IntermediateRepairCostsExVat;
			copyTo.IREMaterial = this.m_IREMaterial;
			copyTo.LabourAmt2 = this.m_LabourAmt2;
			copyTo.LabourAmt3 = this.m_LabourAmt3;
			copyTo.LabourAmt4 = this.m_LabourAmt4;
			copyTo.LabourAmt5 = this.m_LabourAmt5;
			copyTo.LabourPanelMechAmt = this.m_LabourPanelMechAmt;
			copyTo.LbrAmtDecrease = this.m_LbrAmtDecrease;
			copyTo.LbrAmtIncrease = this.m_LbrAmtIncrease;
			copyTo.LbrDeductReUsePrts = this.m_LbrDeductReUsePrts;
			copyTo.MeasuringAmt = this.m_MeasuringAmt;
			copyTo.OverAllDiscountAmt = this.m_OverAllDiscountAmt;
			copyTo.PanMechLabourDiscntAmount = this.m_PanMechLabourDiscntAmount;
			// Parts figures and TotalPartsAmt are written side by side without any arithmetic, so
			// consistency between them depends entirely on the values this object holds.
			copyTo.PartsAmt = this.m_PartsAmt;
			copyTo.PartsAmtCalmeZa = this.m_PartsAmtCalmeZa;
			copyTo.PartsAmtBInpart = this.m_PartsAmtBInpart;
			copyTo.PartsAmtInpart = this.m_PartsAmtInpart;
			copyTo.PartsAmtOther = this.m_PartsAmtOther;
			copyTo.PartsSaving = this.m_PartsSaving;
			copyTo.PnlLabourCESSTaxAmt = this.m_PnlLabourCESSTaxAmt;
			copyTo.PnlLabourServiceTaxAmt = this.m_PnlLabourServiceTaxAmt;
			copyTo.PolishingAmt = this.m_PolishingAmt;
			copyTo.RailageAmt = this.m_RailageAmt;
			copyTo.RepairCostAmt = this.m_RepairCostAmt;
			copyTo.RepairCostIncVatBefDed = this.m_RepairCostIncVatBefDed;
			copyTo.RustProofingAmt = this.m_RustProofingAmt;
			copyTo.SalvageLabour = this.m_SalvageLabour;
			copyTo.SalvagePartsAmt = this.m_SalvagePartsAmt;
			copyTo.Savings = this.m_Savings;
			copyTo.SpecialLabour = this.m_SpecialLabour;
			copyTo.SubjectToCheckAmt = this.m_SubjectToCheckAmt;
			copyTo.SundryPartsAmt = this.m_SundryPartsAmt;
			copyTo.SundryPartsPcnt = this.m_SundryPartsPcnt;
			copyTo.SupplementaryWorkAmt = this.m_SupplementaryWorkAmt;
			copyTo.TotalAdditionalAmt = this.m_TotalAdditionalAmt;
			copyTo.TotalAdditionalAmtIncCP = this.m_TotalAdditionalAmtIncCP;
			copyTo.TotalDeductionAmt = this.m_TotalDeductionAmt;
			copyTo.TotalExtrasAmt = this.m_TotalExtrasAmt;
			// TotalLabourAmt and TotalLabourAmtExCP are both written as stored. Neither is derived
			// from the labour amounts assigned above.
			copyTo.TotalLabourAmt = this.m_TotalLabourAmt;
			copyTo.TotalLabourAmtExCP = this.m_TotalLabourAmtExCP;
			copyTo.TotalPaintMaterialAmt = this.m_TotalPaintMaterialAmt;
			copyTo.TotalPartsAmt = this.m_TotalPartsAmt;
			copyTo.TotalWUClass1FAK = this.m_TotalWUClass1FAK;
			copyTo.TotalWUFAK = this.m_TotalWUFAK;
			copyTo.TotUBHollowCavAmt = this.m_TotUBHollowCavAmt;
			copyTo.TransportCost = this.m_TransportCost;
			copyTo.UpholsteryAmt = this.m_UpholsteryAmt;
			copyTo.VatAmtBefDed = this.m_VatAmtBefDed;
			copyTo.VisualAlignmentAmt = this.m_VisualAlignmentAmt;
			copyTo.WasteCollectionPaintMat = this.m_WasteCollectionPaintMat;
			copyTo.WasteCollectionPctPaintMat = this.m_WasteCollectionPctPaintMat;
			copyTo.WasteCollectionPctSpareParts = this.m_WasteCollectionPctSpareParts;
			copyTo.WasteCollectionSpareParts = this.m_WasteCollectionSpareParts;
			// This is the last assignment; the list here must name the same properties as the
			// constructor's list, or a figure is read but never written, or written only as a
			// default.
			copyTo.WasteCollectionTotalAmt = this.m_WasteCollectionTotalAmt;
		}

		/// <summary>
		/// Each private field below is filled by the copying constructor, exposed through a
		/// pass-through property, and written out by CopyBack. A Currency field that is never
		/// assigned holds the default value of the Currency type.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_AdhesiveSealMatAmt;
		
		/// <summary>
		/// The property adds no validation or conversion, so whatever is assigned here is exactly
		/// what CopyBack writes to the target.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency AdhesiveSealMatAmt
		{
			get { return this.m_AdhesiveSealMatAmt; }
			set { this.m_AdhesiveSealMatAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_BettermentDedPartsAmt;
		
		public Garvidor.Common.BaseEntities.Currency BettermentDedPartsAmt
		{
			get { return this.m_BettermentDedPartsAmt; }
			set { this.m_BettermentDedPartsAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_BodyFillerAmt;
		
		public Garvidor.Common.BaseEntities.Currency BodyFillerAmt
		{
			get { return this.m_BodyFillerAmt; }
			set { this.m_BodyFillerAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_CorrProtection01Amt;
		
		public Garvidor.Common.BaseEntities.Currency CorrProtection01Amt
		{
			get { return this.m_CorrProtection01Amt; }
			set { this.m_CorrProtection01Amt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_CorrProtection02Amt;
		
		public Garvidor.Common.BaseEntities.Currency CorrProtection02Amt
		{
			get { return this.m_CorrProtection02Amt; }
			set { this.m_CorrProtection02Amt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DeductionAdditionalAmt;
		
		public Garvidor.Common.BaseEntities.Currency DeductionAdditionalAmt
		{
			get { return this.m_DeductionAdditionalAmt; }
			set { this.m_DeductionAdditionalAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DeductionCAfterVatAmt;
		
		public Garvidor.Common.BaseEntities.Currency DeductionCAfterVatAmt
		{
			get { return this.m_DeductionCAfterVatAmt; }
			set { this.m_DeductionCAfterVatAmt = value; }
		}

		/// <summary>
		/// A double field defaults to 0.0. Its property accepts any value, including negatives and
		/// NaN, with no range check.
		/// </summary>
		private double m_DeductionCAfterVatPcnt;
		
		public double DeductionCAfterVatPcnt
		{
			get { return this.m_DeductionCAfterVatPcnt; }
			set { this.m_DeductionCAfterVatPcnt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DeductionCBeforeVatAmt;
		
		public Garvidor.Common.BaseEntities.Currency DeductionCBeforeVatAmt
		{
			get { return this.m_DeductionCBeforeVatAmt; }
			set { this.m_DeductionCBeforeVatAmt = value; }
		}

		private double m_DeductionCBeforeVatPcnt;
		
		public double DeductionCBeforeVatPcnt
		{
			get { return this.m_DeductionCBeforeVatPcnt; }
			set { this.m_DeductionCBeforeVatPcnt = value; }
		}

		/// <summary>
		/// DeductionRepairCostPC is a Currency field, not a double like the percentage fields
		/// around it, so it carries whatever Currency value the source held.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_DeductionRepairCostPC;
		
		public Garvidor.Common.BaseEntities.Currency DeductionRepairCostPC
		{
			get { return this.m_DeductionRepairCostPC; }
			set { this.m_DeductionRepairCostPC = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DeductionReusePartsAmt;
		
		public Garvidor.Common.BaseEntities.Currency DeductionReusePartsAmt
		{
			get { return this.m_DeductionReusePartsAmt; }
			set { this.m_DeductionReusePartsAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DepFiberglassAmt;
		
		public Garvidor.Common.BaseEntities.Currency DepFiberglassAmt
		{
			get { return this.m_DepFiberglassAmt; }
			set { this.m_DepFiberglassAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DepGlassAmt;
		
		public Garvidor.Common.BaseEntities.Currency DepGlassAmt
		{
			get { return this.m_DepGlassAmt; }
			set { this.m_DepGlassAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DepMetalAmt;
		
		public Garvidor.Common.BaseEntities.Currency DepMetalAmt
		{
			get { return this.m_DepMetalAmt; }
			set { this.m_DepMetalAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DepOtherAmt;
		
		public Garvidor.Common.BaseEntities.Currency DepOtherAmt
		{
			get { return this.m_DepOtherAmt; }
			set { this.m_DepOtherAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DepPlasticAmt;
		
		public Garvidor.Common.BaseEntities.Currency DepPlasticAmt
		{
			get { return this.m_DepPlasticAmt; }
			set { this.m_DepPlasticAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DiscountPrePaidAmt;
		
		public Garvidor.Common.BaseEntities.Currency DiscountPrePaidAmt
		{
			get { return this.m_DiscountPrePaidAmt; }
			set { this.m_DiscountPrePaidAmt = value; }
		}

		/// <summary>
		/// DiscountPrePaidPcnt defaults to 0.0 and is stored apart from DiscountPrePaidAmt;
		/// changing one through its property leaves the other unchanged.
		/// </summary>
		private double m_DiscountPrePaidPcnt;
		
		public double DiscountPrePaidPcnt
		{
			get { return this.m_DiscountPrePaidPcnt; }
			set { this.m_DiscountPrePaidPcnt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_DiscountSoonPaidAmt;
		
		public Garvidor.Common.BaseEntities.Currency DiscountSoonPaidAmt
		{
			get { return this.m_DiscountSoonPaidAmt; }
			set { this.m_DiscountSoonPaidAmt = value; }
		}

		/// <summary>
		/// DiscountSoonPaidPcnt, like the other double fields, cannot record an unset state, so 0.0
		/// covers both a zero value and a value skipped on construction.
		/// </summary>
		private double m_DiscountSoonPaidPcnt;
		
		public double DiscountSoonPaidPcnt
		{
			get { return this.m_DiscountSoonPaidPcnt; }
			set { this.m_DiscountSoonPaidPcnt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_EmergencyRprAmt;
		
		public Garvidor.Common.BaseEntities.Currency EmergencyRprAmt
		{
			get { return this.m_EmergencyRprAmt; }
			set { this.m_EmergencyRprAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_FixedLabourPanMechAmt;
		
		public Garvidor.Common.BaseEntities.Currency FixedLabourPanMechAmt
		{
			get { return this.m_FixedLabourPanMechAmt; }
			set { this.m_FixedLabourPanMechAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_FixedNonStdItemsAmt;
		
		public Garvidor.Common.BaseEntities.Currency FixedNonStdItemsAmt
		{
			get { return this.m_FixedNonStdItemsAmt; }
			set { this.m_FixedNonStdItemsAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_HollowCavityLabour;
		
		public Garvidor.Common.BaseEntities.Currency HollowCavityLabour
		{
			get { return this.m_HollowCavityLabour; }
			set { this.m_HollowCavityLabour = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_HollowCavSealMatAmt;
		
		public Garvidor.Common.BaseEntities.Currency HollowCavSealMatAmt
		{
			get { return this.m_HollowCavSealMatAmt; }
			set { this.m_HollowCavSealMatAmt = value; }
		}

		/// <summary>
		/// IntermediateRepairCostsExVat is held as copied; no total or tax figure in this class
		/// reads it.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_IntermediateRepairCostsExVat;
		
		public Garvidor.Common.BaseEntities.Currency IntermediateRepairCostsExVat
		{
			get { return this.m_IntermediateRepairCostsExVat; }
			set { this.m_IntermediateRepairCostsExVat = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_IREMaterial;
		
		public Garvidor.Common.BaseEntities.Currency IREMaterial
		{
			get { return this.m_IREMaterial; }
			set { this.m_IREMaterial = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LabourAmt2;
		
		public Garvidor.Common.BaseEntities.Currency LabourAmt2
		{
			get { return this.m_LabourAmt2; }
			set { this.m_LabourAmt2 = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LabourAmt3;
		
		public Garvidor.Common.BaseEntities.Currency LabourAmt3
		{
			get { return this.m_LabourAmt3; }
			set { this.m_LabourAmt3 = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LabourAmt4;
		
		public Garvidor.Common.BaseEntities.Currency LabourAmt4
		{
			get { return this.m_LabourAmt4; }
			set { this.m_LabourAmt4 = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LabourAmt5;
		
		public Garvidor.Common.BaseEntities.Currency LabourAmt5
		{
			get { return this.m_LabourAmt5; }
			set { this.m_LabourAmt5 = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LabourPanelMechAmt;
		
		public Garvidor.Common.BaseEntities.Currency LabourPanelMechAmt
		{
			get { return this.m_LabourPanelMechAmt; }
			set { this.m_LabourPanelMechAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LbrAmtDecrease;
		
		public Garvidor.Common.BaseEntities.Currency LbrAmtDecrease
		{
			get { return this.m_LbrAmtDecrease; }
			set { this.m_LbrAmtDecrease = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LbrAmtIncrease;
		
		public Garvidor.Common.BaseEntities.Currency LbrAmtIncrease
		{
			get { return this.m_LbrAmtIncrease; }
			set { this.m_LbrAmtIncrease = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_LbrDeductReUsePrts;
		
		public Garvidor.Common.BaseEntities.Currency LbrDeductReUsePrts
		{
			get { return this.m_LbrDeductReUsePrts; }
			set { this.m_LbrDeductReUsePrts = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_MeasuringAmt;
		
		public Garvidor.Common.BaseEntities.Currency MeasuringAmt
		{
			get { return this.m_MeasuringAmt; }
			set { this.m_MeasuringAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_OverAllDiscountAmt;
		
		public Garvidor.Common.BaseEntities.Currency OverAllDiscountAmt
		{
			get { return this.m_OverAllDiscountAmt; }
			set { this.m_OverAllDiscountAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PanMechLabourDiscntAmount;
		
		public Garvidor.Common.BaseEntities.Currency PanMechLabourDiscntAmount
		{
			get { return this.m_PanMechLabourDiscntAmount; }
			set { this.m_PanMechLabourDiscntAmount = value; }
		}

		/// <summary>
		/// PartsAmt is one of several parts figures whose relation to TotalPartsAmt is not enforced
		/// anywhere in this class.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_PartsAmt;
		
		public Garvidor.Common.BaseEntities.Currency PartsAmt
		{
			get { return this.m_PartsAmt; }
			set { this.m_PartsAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PartsAmtCalmeZa;
		
		public Garvidor.Common.BaseEntities.Currency PartsAmtCalmeZa
		{
			get { return this.m_PartsAmtCalmeZa; }
			set { this.m_PartsAmtCalmeZa = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PartsAmtBInpart;
		
		public Garvidor.Common.BaseEntities.Currency PartsAmtBInpart
		{
			get { return this.m_PartsAmtBInpart; }
			set { this.m_PartsAmtBInpart = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PartsAmtInpart;
		
		public Garvidor.Common.BaseEntities.Currency PartsAmtInpart
		{
			get { return this.m_PartsAmtInpart; }
			set { this.m_PartsAmtInpart = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PartsAmtOther;
		
		public Garvidor.Common.BaseEntities.Currency PartsAmtOther
		{
			get { return this.m_PartsAmtOther; }
			set { this.m_PartsAmtOther = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PartsSaving;
		
		public Garvidor.Common.BaseEntities.Currency PartsSaving
		{
			get { return this.m_PartsSaving; }
			set { this.m_PartsSaving = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PnlLabourCESSTaxAmt;
		
		public Garvidor.Common.BaseEntities.Currency PnlLabourCESSTaxAmt
		{
			get { return this.m_PnlLabourCESSTaxAmt; }
			set { this.m_PnlLabourCESSTaxAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PnlLabourServiceTaxAmt;
		
		public Garvidor.Common.BaseEntities.Currency PnlLabourServiceTaxAmt
		{
			get { return this.m_PnlLabourServiceTaxAmt; }
			set { this.m_PnlLabourServiceTaxAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_PolishingAmt;
		
		public Garvidor.Common.BaseEntities.Currency PolishingAmt
		{
			get { return this.m_PolishingAmt; }
			set { this.m_PolishingAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_RailageAmt;
		
		public Garvidor.Common.BaseEntities.Currency RailageAmt
		{
			get { return this.m_RailageAmt; }
			set { this.m_RailageAmt = value; }
		}

		/// <summary>
		/// RepairCostAmt and RepairCostIncVatBefDed are stored independently; editing either one
		/// through its property leaves the other unchanged.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_RepairCostAmt;
		
		public Garvidor.Common.BaseEntities.Currency RepairCostAmt
		{
			get { return this.m_RepairCostAmt; }
			set { this.m_RepairCostAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_RepairCostIncVatBefDed;
		
		public Garvidor.Common.BaseEntities.Currency RepairCostIncVatBefDed
		{
			get { return this.m_RepairCostIncVatBefDed; }
			set { this.m_RepairCostIncVatBefDed = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_RustProofingAmt;
		
		public Garvidor.Common.BaseEntities.Currency RustProofingAmt
		{
			get { return this.m_RustProofingAmt; }
			set { this.m_RustProofingAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_SalvageLabour;
		
		public Garvidor.Common.BaseEntities.Currency SalvageLabour
		{
			get { return this.m_SalvageLabour; }
			set { this.m_SalvageLabour = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_SalvagePartsAmt;
		
		public Garvidor.Common.BaseEntities.Currency SalvagePartsAmt
		{
			get { return this.m_SalvagePartsAmt; }
			set { this.m_SalvagePartsAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_Savings;
		
		public Garvidor.Common.BaseEntities.Currency Savings
		{
			get { return this.m_Savings; }
			set { this.m_Savings = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_SpecialLabour;
		
		public Garvidor.Common.BaseEntities.Currency SpecialLabour
		{
			get { return this.m_SpecialLabour; }
			set { this.m_SpecialLabour = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_SubjectToCheckAmt;
		
		public Garvidor.Common.BaseEntities.Currency SubjectToCheckAmt
		{
			get { return this.m_SubjectToCheckAmt; }
			set { this.m_SubjectToCheckAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_SundryPartsAmt;
		
		public Garvidor.Common.BaseEntities.Currency SundryPartsAmt
		{
			get { return this.m_SundryPartsAmt; }
			set { this.m_SundryPartsAmt = value; }
		}

		/// <summary>
		/// SundryPartsPcnt is a double and holds 0.0 unless the source supplied a value or a caller
		/// assigns one.
		/// </summary>
		private double m_SundryPartsPcnt;
		
		public double SundryPartsPcnt
		{
			get { return this.m_SundryPartsPcnt; }
			set { this.m_SundryPartsPcnt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_SupplementaryWorkAmt;
		
		public Garvidor.Common.BaseEntities.Currency SupplementaryWorkAmt
		{
			get { return this.m_SupplementaryWorkAmt; }
			set { this.m_SupplementaryWorkAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotalAdditionalAmt;
		
		public Garvidor.Common.BaseEntities.Currency TotalAdditionalAmt
		{
			get { return this.m_TotalAdditionalAmt; }
			set { this.m_TotalAdditionalAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotalAdditionalAmtIncCP;
		
		public Garvidor.Common.BaseEntities.Currency TotalAdditionalAmtIncCP
		{
			get { return this.m_TotalAdditionalAmtIncCP; }
			set { this.m_TotalAdditionalAmtIncCP = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotalDeductionAmt;
		
		public Garvidor.Common.BaseEntities.Currency TotalDeductionAmt
		{
			get { return this.m_TotalDeductionAmt; }
			set { this.m_TotalDeductionAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotalExtrasAmt;
		
		public Garvidor.Common.BaseEntities.Currency TotalExtrasAmt
		{
			get { return this.m_TotalExtrasAmt; }
			set { this.m_TotalExtrasAmt = value; }
		}

		/// <summary>
		/// TotalLabourAmt is a stored figure, not a computed property, so its getter returns the
		/// last copied or assigned value even after labour components change.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_TotalLabourAmt;
		
		public Garvidor.Common.BaseEntities.Currency TotalLabourAmt
		{
			get { return this.m_TotalLabourAmt; }
			set { this.m_TotalLabourAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotalLabourAmtExCP;
		
		public Garvidor.Common.BaseEntities.Currency TotalLabourAmtExCP
		{
			get { return this.m_TotalLabourAmtExCP; }
			set { this.m_TotalLabourAmtExCP = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotalPaintMaterialAmt;
		
		public Garvidor.Common.BaseEntities.Currency TotalPaintMaterialAmt
		{
			get { return this.m_TotalPaintMaterialAmt; }
			set { this.m_TotalPaintMaterialAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotalPartsAmt;
		
		public Garvidor.Common.BaseEntities.Currency TotalPartsAmt
		{
			get { return this.m_TotalPartsAmt; }
			set { this.m_TotalPartsAmt = value; }
		}

		/// <summary>
		/// TotalWUClass1FAK is a double defaulting to 0.0, and its property stores any value it is
		/// given.
		/// </summary>
		private double m_TotalWUClass1FAK;
		
		public double TotalWUClass1FAK
		{
			get { return this.m_TotalWUClass1FAK; }
			set { this.m_TotalWUClass1FAK = value; }
		}

		/// <summary>
		/// TotalWUFAK is another double with the same rules: default 0.0, no checks, and written
		/// unchanged by CopyBack.
		/// </summary>
		private double m_TotalWUFAK;
		
		public double TotalWUFAK
		{
			get { return this.m_TotalWUFAK; }
			set { this.m_TotalWUFAK = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TotUBHollowCavAmt;
		
		public Garvidor.Common.BaseEntities.Currency TotUBHollowCavAmt
		{
			get { return this.m_TotUBHollowCavAmt; }
			set { this.m_TotUBHollowCavAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_TransportCost;
		
		public Garvidor.Common.BaseEntities.Currency TransportCost
		{
			get { return this.m_TransportCost; }
			set { this.m_TransportCost = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_UpholsteryAmt;
		
		public Garvidor.Common.BaseEntities.Currency UpholsteryAmt
		{
			get { return this.m_UpholsteryAmt; }
			set { this.m_UpholsteryAmt = value; }
		}

		/// <summary>
		/// VatAmtBefDed is held independently of RepairCostIncVatBefDed; nothing here keeps the two
		/// in step.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_VatAmtBefDed;
		
		public Garvidor.Common.BaseEntities.Currency VatAmtBefDed
		{
			get { return this.m_VatAmtBefDed; }
			set { this.m_VatAmtBefDed = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_VisualAlignmentAmt;
		
		public Garvidor.Common.BaseEntities.Currency VisualAlignmentAmt
		{
			get { return this.m_VisualAlignmentAmt; }
			set { this.m_VisualAlignmentAmt = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_WasteCollectionPaintMat;
		
		public Garvidor.Common.BaseEntities.Currency WasteCollectionPaintMat
		{
			get { return this.m_WasteCollectionPaintMat; }
			set { this.m_WasteCollectionPaintMat = value; }
		}

		/// <summary>
		/// WasteCollectionPctPaintMat defaults to 0.0 and is not applied to WasteCollectionPaintMat
		/// or any other amount.
		/// </summary>
		private double m_WasteCollectionPctPaintMat;
		
		public double WasteCollectionPctPaintMat
		{
			get { return this.m_WasteCollectionPctPaintMat; }
			set { this.m_WasteCollectionPctPaintMat = value; }
		}

		/// <summary>
		/// WasteCollectionPctSpareParts follows the same rule: a double stored on its own, with 0.0
		/// for a value skipped on construction.
		/// </summary>
		private double m_WasteCollectionPctSpareParts;
		
		public double WasteCollectionPctSpareParts
		{
			get { return this.m_WasteCollectionPctSpareParts; }
			set { this.m_WasteCollectionPctSpareParts = value; }
		}

		private Garvidor.Common.BaseEntities.Currency m_WasteCollectionSpareParts;
		
		public Garvidor.Common.BaseEntities.Currency WasteCollectionSpareParts
		{
			get { return this.m_WasteCollectionSpareParts; }
			set { this.m_WasteCollectionSpareParts = value; }
		}

		/// <summary>
		/// WasteCollectionTotalAmt is stored, not summed from the two waste amounts, so it can
		/// differ from them if the source or a caller set it that way.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_WasteCollectionTotalAmt;
		
		public Garvidor.Common.BaseEntities.Currency WasteCollectionTotalAmt
		{
			get { return this.m_WasteCollectionTotalAmt; }
			set { this.m_WasteCollectionTotalAmt = value; }
		}

	}
}
