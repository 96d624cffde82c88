/*
 * Reports, one boolean per cost field, whether that field currently has no value in the attribute
 * table this object wraps. Every getter indexes the inherited m_Attributes field with a fixed
 * string key and compares that entry's Value with null. Nothing is cached: each read repeats the
 * lookup, so the answer follows any later change to the table. The checks do not depend on one
 * another, so related amounts, percentages and totals each have to be tested on their own.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	/// <summary>
	/// Marks the type for .NET runtime serialization; the attribute is not inherited, so a subclass
	/// would need its own.
	/// </summary>
	[Serializable]
	public class GeneralCostsIsNull : IsNullHelper
	{
		/// <summary>
		/// Does no work of its own beyond passing the table to the IsNullHelper base; every getter
		/// below reads the inherited m_Attributes field.
		/// </summary>
		public GeneralCostsIsNull(AttributeHashtable attributes) : base(attributes)
		{}

		/// <summary>
		/// Each getter looks up a string key spelled the same as the property. The lookup goes by
		/// that literal, so renaming the property leaves the key unchanged, while editing the
		/// literal makes the check read a different entry.
		/// </summary>
		public bool AdhesiveSealMatAmt 
		{
			// True only when the entry's Value is null; an amount of 0 is still a value, so a
			// stored zero here reports false.
			get{return this.m_Attributes["AdhesiveSealMatAmt"].Value == null;}
		}

		public bool BettermentDedPartsAmt 
		{
			get{return this.m_Attributes["BettermentDedPartsAmt"].Value == null;}
		}

		public bool BodyFillerAmt 
		{
			get{return this.m_Attributes["BodyFillerAmt"].Value == null;}
		}

		public bool CorrProtection01Amt 
		{
			get{return this.m_Attributes["CorrProtection01Amt"].Value == null;}
		}

		public bool CorrProtection02Amt 
		{
			get{return this.m_Attributes["CorrProtection02Amt"].Value == null;}
		}

		public bool DamageNotCovered 
		{
			get{return this.m_Attributes["DamageNotCovered"].Value == null;}
		}

		public bool DeductionAdditionalAmt 
		{
			get{return this.m_Attributes["DeductionAdditionalAmt"].Value == null;}
		}

		public bool DeductionAmt 
		{
			get{return this.m_Attributes["DeductionAmt"].Value == null;}
		}

		/// <summary>
		/// The after-VAT amount and percentage are separate entries; this one can be null while
		/// DeductionCAfterVatPcnt is set, or the other way round.
		/// </summary>
		public bool DeductionCAfterVatAmt 
		{
			get{return this.m_Attributes["DeductionCAfterVatAmt"].Value == null;}
		}

		public bool DeductionCAfterVatPcnt 
		{
			get{return this.m_Attributes["DeductionCAfterVatPcnt"].Value == null;}
		}

		/// <summary>
		/// The before-VAT deduction is checked apart from its after-VAT counterparts; a value in
		/// one says nothing about the other.
		/// </summary>
		public bool DeductionCBeforeVatAmt 
		{
			get{return this.m_Attributes["DeductionCBeforeVatAmt"].Value == null;}
		}

		public bool DeductionCBeforeVatPcnt 
		{
			get{return this.m_Attributes["DeductionCBeforeVatPcnt"].Value == null;}
		}

		public bool DeductionRepairCostPC 
		{
			get{return this.m_Attributes["DeductionRepairCostPC"].Value == null;}
		}

		public bool DeductionReusePartsAmt 
		{
			get{return this.m_Attributes["DeductionReusePartsAmt"].Value == null;}
		}

		public bool DepFiberglassAmt 
		{
			get{return this.m_Attributes["DepFiberglassAmt"].Value == null;}
		}

		public bool DepGlassAmt 
		{
			get{return this.m_Attributes["DepGlassAmt"].Value == null;}
		}

		public bool DepMetalAmt 
		{
			get{return this.m_Attributes["DepMetalAmt"].Value == null;}
		}

		public bool DepOtherAmt 
		{
			get{return this.m_Attributes["DepOtherAmt"].Value == null;}
		}

		public bool DepPlasticAmt 
		{
			get{return this.m_Attributes["DepPlasticAmt"].Value == null;}
		}

		public bool DiscountAmt 
		{
			get{return this.m_Attributes["DiscountAmt"].Value == null;}
		}

		public bool DiscountPrePaidAmt 
		{
			get{return this.m_Attributes["DiscountPrePaidAmt"].Value == null;}
		}

		/// <summary>
		/// The prepaid discount percentage is its own key, checked apart from DiscountPrePaidAmt
		/// just above.
		/// </summary>
		public bool DiscountPrePaidPcnt 
		{
			get{return this.m_Attributes["DiscountPrePaidPcnt"].Value == null;}
		}

		public bool DiscountSoonPaidAmt 
		{
			get{return this.m_Attributes["DiscountSoonPaidAmt"].Value == null;}
		}

		/// <summary>
		/// As with the prepaid pair, the soon-paid percentage and amount are two keys that are
		/// tested one at a time.
		/// </summary>
		public bool DiscountSoonPaidPcnt 
		{
			get{return this.m_Attributes["DiscountSoonPaidPcnt"].Value == null;}
		}

		public bool EmergencyRprAmt 
		{
			get{return this.m_Attributes["EmergencyRprAmt"].Value == null;}
		}

		public bool Estimate 
		{
			get{return this.m_Attributes["Estimate"].Value == null;}
		}

		public bool FinNetValue 
		{
			get{return this.m_Attributes["FinNetValue"].Value == null;}
		}

		public bool FixedLabourPanMechAmt 
		{
			get{return this.m_Attributes["FixedLabourPanMechAmt"].Value == null;}
		}

		public bool FixedNonStdItemsAmt 
		{
			get{return this.m_Attributes["FixedNonStdItemsAmt"].Value == null;}
		}

		public bool HollowCavityLabour 
		{
			get{return this.m_Attributes["HollowCavityLabour"].Value == null;}
		}

		public bool HollowCavSealMatAmt 
		{
			get{return this.m_Attributes["HollowCavSealMatAmt"].Value == null;}
		}

		public bool IntermediateRepairCostsExVat 
		{
			get{return this.m_Attributes["IntermediateRepairCostsExVat"].Value == null;}
		}

		public bool IREMaterial 
		{
			get{return this.m_Attributes["IREMaterial"].Value == null;}
		}

		/// <summary>
		/// LabourAmt2 through LabourAmt6 are five separate keys, each checked alone; no getter here
		/// covers them as a group.
		/// </summary>
		public bool LabourAmt2 
		{
			get{return this.m_Attributes["LabourAmt2"].Value == null;}
		}

		public bool LabourAmt3 
		{
			get{return this.m_Attributes["LabourAmt3"].Value == null;}
		}

		public bool LabourAmt4 
		{
			get{return this.m_Attributes["LabourAmt4"].Value == null;}
		}

		public bool LabourAmt5 
		{
			get{return this.m_Attributes["LabourAmt5"].Value == null;}
		}

		public bool LabourAmt6 
		{
			get{return this.m_Attributes["LabourAmt6"].Value == null;}
		}

		public bool LabourPanelMechAmt 
		{
			get{return this.m_Attributes["LabourPanelMechAmt"].Value == null;}
		}

		/// <summary>
		/// The decrease and the increase are two keys, so both can be null, both set, or one of
		/// each.
		/// </summary>
		public bool LbrAmtDecrease 
		{
			get{return this.m_Attributes["LbrAmtDecrease"].Value == null;}
		}

		public bool LbrAmtIncrease 
		{
			get{return this.m_Attributes["LbrAmtIncrease"].Value == null;}
		}

		public bool LbrDeductReUsePrts 
		{
			get{return this.m_Attributes["LbrDeductReUsePrts"].Value == null;}
		}

		public bool MeasuringAmt 
		{
			get{return this.m_Attributes["MeasuringAmt"].Value == null;}
		}

		public bool OverAllDiscountAmt 
		{
			get{return this.m_Attributes["OverAllDiscountAmt"].Value == null;}
		}

		public bool PanMechLabourDiscntAmount 
		{
			get{return this.m_Attributes["PanMechLabourDiscntAmount"].Value == null;}
		}

		/// <summary>
		/// Covers only the PartsAmt key; PartsAmtCalmeZa, PartsAmtBInpart, PartsAmtInpart and
		/// PartsAmtOther each need their own check.
		/// </summary>
		public bool PartsAmt 
		{
			get{return this.m_Attributes["PartsAmt"].Value == null;}
		}

		public bool PartsAmtCalmeZa 
		{
			get{return this.m_Attributes["PartsAmtCalmeZa"].Value == null;}
		}

		public bool PartsAmtBInpart 
		{
			get{return this.m_Attributes["PartsAmtBInpart"].Value == null;}
		}

		public bool PartsAmtInpart 
		{
			get{return this.m_Attributes["PartsAmtInpart"].Value == null;}
		}

		public bool PartsAmtOther 
		{
			get{return this.m_Attributes["PartsAmtOther"].Value == null;}
		}

		public bool PartsSaving 
		{
			get{return this.m_Attributes["PartsSaving"].Value == null;}
		}

		public bool PartsSupplied 
		{
			get{return this.m_Attributes["PartsSupplied"].Value == null;}
		}

		public bool PnlLabourCESSTaxAmt 
		{
			get{return this.m_Attributes["PnlLabourCESSTaxAmt"].Value == null;}
		}

		public bool PnlLabourServiceTaxAmt 
		{
			get{return this.m_Attributes["PnlLabourServiceTaxAmt"].Value == null;}
		}

		public bool PolishingAmt 
		{
			get{return this.m_Attributes["PolishingAmt"].Value == null;}
		}

		public bool PrtDiscAmt 
		{
			get{return this.m_Attributes["PrtDiscAmt"].Value == null;}
		}

		public bool PrtNetValue 
		{
			get{return this.m_Attributes["PrtNetValue"].Value == null;}
		}

		public bool RailageAmt 
		{
			get{return this.m_Attributes["RailageAmt"].Value == null;}
		}

		public bool RepairCostAmt 
		{
			get{return this.m_Attributes["RepairCostAmt"].Value == null;}
		}

		public bool RepairCostIncVatBefDed 
		{
			get{return this.m_Attributes["RepairCostIncVatBefDed"].Value == null;}
		}

		public bool RustProofingAmt 
		{
			get{return this.m_Attributes["RustProofingAmt"].Value == null;}
		}

		public bool SalvageLabour 
		{
			get{return this.m_Attributes["SalvageLabour"].Value == null;}
		}

		public bool SalvagePartsAmt 
		{
			get{return this.m_Attributes["SalvagePartsAmt"].Value == null;}
		}

		public bool Savings 
		{
			get{return this.m_Attributes["Savings"].Value == null;}
		}

		public bool SpecialLabour 
		{
			get{return this.m_Attributes["SpecialLabour"].Value == null;}
		}

		public bool SubjectToCheckAmt 
		{
			get{return this.m_Attributes["SubjectToCheckAmt"].Value == null;}
		}

		public bool SundryPartsAmt 
		{
			get{return this.m_Attributes["SundryPartsAmt"].Value == null;}
		}

		/// <summary>
		/// The sundry parts percentage is tested apart from SundryPartsAmt above, so a null
		/// percentage does not imply a null amount.
		/// </summary>
		public bool SundryPartsPcnt 
		{
			get{return this.m_Attributes["SundryPartsPcnt"].Value == null;}
		}

		public bool SupplementaryWorkAmt 
		{
			get{return this.m_Attributes["SupplementaryWorkAmt"].Value == null;}
		}

		public bool TFullAmt 
		{
			get{return this.m_Attributes["TFullAmt"].Value == null;}
		}

		public bool TMeasuredAmt 
		{
			get{return this.m_Attributes["TMeasuredAmt"].Value == null;}
		}

		/// <summary>
		/// TotalAdditionalAmt and TotalAdditionalAmtIncCP are two distinct keys; each reports only
		/// its own entry.
		/// </summary>
		public bool TotalAdditionalAmt 
		{
			get{return this.m_Attributes["TotalAdditionalAmt"].Value == null;}
		}

		public bool TotalAdditionalAmtIncCP 
		{
			get{return this.m_Attributes["TotalAdditionalAmtIncCP"].Value == null;}
		}

		/// <summary>
		/// Totals are read as stored entries and are not worked out from their parts, so
		/// TotalDeductionAmt can be null while DeductionAmt holds a value, or the reverse.
		/// </summary>
		public bool TotalDeductionAmt 
		{
			get{return this.m_Attributes["TotalDeductionAmt"].Value == null;}
		}

		public bool TotalExtrasAmt 
		{
			get{return this.m_Attributes["TotalExtrasAmt"].Value == null;}
		}

		public bool TotalIrePlaMatAmt 
		{
			get{return this.m_Attributes["TotalIrePlaMatAmt"].Value == null;}
		}

		public bool TotalLabourAmt 
		{
			get{return this.m_Attributes["TotalLabourAmt"].Value == null;}
		}

		/// <summary>
		/// The ExCP total is a separate key from TotalLabourAmt just above and is checked on its
		/// own.
		/// </summary>
		public bool TotalLabourAmtExCP 
		{
			get{return this.m_Attributes["TotalLabourAmtExCP"].Value == null;}
		}

		public bool TotalPaintMaterialAmt 
		{
			get{return this.m_Attributes["TotalPaintMaterialAmt"].Value == null;}
		}

		/// <summary>
		/// Like the other totals, this checks only the stored TotalPartsAmt entry and never looks
		/// at PartsAmt or its variants.
		/// </summary>
		public bool TotalPartsAmt 
		{
			get{return this.m_Attributes["TotalPartsAmt"].Value == null;}
		}

		public bool TotalWUClass1FAK 
		{
			get{return this.m_Attributes["TotalWUClass1FAK"].Value == null;}
		}

		public bool TotalWUFAK 
		{
			get{return this.m_Attributes["TotalWUFAK"].Value == null;}
		}

		public bool TotUBHollowCavAmt 
		{
			get{return this.m_Attributes["TotUBHollowCavAmt"].Value == null;}
		}

		public bool TPrtAmtCon 
		{
			get{return this.m_Attributes["TPrtAmtCon"].Value == null;}
		}

		public bool TPrtGrossVal 
		{
			get{return this.m_Attributes["TPrtGrossVal"].Value == null;}
		}

		public bool TPrtsDisc 
		{
			get{return this.m_Attributes["TPrtsDisc"].Value == null;}
		}

		/// <summary>
		/// TPrtsDiscF and TPrtsDisc are different keys; each getter reads only the one it names.
		/// </summary>
		public bool TPrtsDiscF 
		{
			get{return this.m_Attributes["TPrtsDiscF"].Value == null;}
		}

		public bool TransportCost 
		{
			get{return this.m_Attributes["TransportCost"].Value == null;}
		}

		public bool UpholsteryAmt 
		{
			get{return this.m_Attributes["UpholsteryAmt"].Value == null;}
		}

		/// <summary>
		/// Checks only the VatAmtBefDed entry; RepairCostIncVatBefDed has its own getter.
		/// </summary>
		public bool VatAmtBefDed 
		{
			get{return this.m_Attributes["VatAmtBefDed"].Value == null;}
		}

		public bool VisualAlignmentAmt 
		{
			get{return this.m_Attributes["VisualAlignmentAmt"].Value == null;}
		}

		public bool WasteCollectionPaintMat 
		{
			get{return this.m_Attributes["WasteCollectionPaintMat"].Value == null;}
		}

		public bool WasteCollectionPctPaintMat 
		{
			get{return this.m_Attributes["WasteCollectionPctPaintMat"].Value == null;}
		}

		/// <summary>
		/// The percentage key for spare parts is separate from WasteCollectionSpareParts below;
		/// either can be null without the other.
		/// </summary>
		public bool WasteCollectionPctSpareParts 
		{
			get{return this.m_Attributes["WasteCollectionPctSpareParts"].Value == null;}
		}

		public bool WasteCollectionSpareParts 
		{
			get{return this.m_Attributes["WasteCollectionSpareParts"].Value == null;}
		}

		/// <summary>
		/// WasteCollectionTotalAmt is its own entry and reports nothing about the four
		/// waste-collection keys above it.
		/// </summary>
		public bool WasteCollectionTotalAmt 
		{
			get{return this.m_Attributes["WasteCollectionTotalAmt"].Value == null;}
		}
	}
}
