/*
 * Carries one repair estimate's cost figures as 71 double properties that WCF's
 * DataContractSerializer writes to XML and reads back. Every getter and setter only passes through
 * its private field, so nothing here computes, checks, rounds or reconciles any amount. Totals,
 * percentages, deductions and tax are taken exactly as the producer sets them. The Name, Order and
 * Namespace values together fix the XML shape, so changing any of them changes the message the
 * service sees.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
	/// <summary>
	/// The Namespace must match the other contracts and what the service expects; if it differs, no
	/// incoming element matches a member and every amount reads as 0.
	/// </summary>
	[DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexGeneralCosts")]
	public class SoltarexGeneralCosts
	{
		/// <summary>
		/// These fields have no DataMember attribute, so only the public properties below are
		/// serialized. On read the serializer does not run a constructor, so a field whose element
		/// is absent keeps the CLR default of 0.0.
		/// </summary>
		private double	adhesiveSealMatAmt;
		private double	bettermentDedPartsAmt;
		private double	bodyFillerAmt;
		private double	corrProtection01Amt;
		private double	corrProtection02Amt;
		private double	deductionAdditionalAmt;
		private double	deductionCAfterVatAmt;
		private double	deductionCBeforeVatAmt;
		private double	deductionRepairCostPC;
		private double	deductionReusePartsAmt;
		private double	depFiberglassAmt;
		private double	depGlassAmt;
		private double	depMetalAmt;
		private double	depOtherAmt;
		private double	depPlasticAmt;
		private double	discountPrePaidAmt;
		private double	discountPrePaidPcnt;
		private double	discountSoonPaidAmt;
		private double	emergencyRprAmt;
		private double	fixedLabourPanMechAmt;
		private double	fixedNonStdItemsAmt;
		private double	hollowCavityLabour;
		private double	hollowCavSealMatAmt;
		private double	intermediateRepairCostsExVat;
		private double	iREMaterial;
		private double	labourAmt2;
		private double	labourAmt3;
		private double	labourAmt4;
		private double	labourAmt5;
		private double	labourPanelMechAmt;
		private double	lbrAmtDecrease;
		private double	lbrAmtIncrease;
		private double	lbrDeductReUsePrts;
		private double	measuringAmt;
		private double	overAllDiscountAmt;
		private double	panMechLabourDiscntAmount;
		private double	partsAmt;
		private double	partsAmtCalmeZa;
		private double	partsAmtBInpart;
		private double	partsAmtInpart;
		private double	partsSaving;
		private double	pnlLabourServiceTaxAmt;
		private double	polishingAmt;
		private double	railageAmt;
		private double	repairCostAmt;
		private double	repairCostIncVatBefDed;
		private double	rustProofingAmt;
		private double	salvageLabour;
		private double	salvagePartsAmt;
		private double	savings;
		private double	specialLabour;
		private double	subjectToCheckAmt;
		private double	sundryPartsPcnt;
		private double	supplementaryWorkAmt;
		private double	totalAdditionalAmt;
		private double	totalAdditionalAmtIncCP;
		private double	totalExtrasAmt;
		private double	totalLabourAmt;
		private double	totalLabourAmtExCP;
		private double	totalPaintMaterialAmt;
		private double	totalPartsAmt;
		private double	totUBHollowCavAmt;
		private double	transportCost;
		private double	upholsteryAmt;
		private double	vatAmtBefDed;
		private double	visualAlignmentAmt;
		private double	wasteCollectionPaintMat;
		private double	wasteCollectionPctPaintMat;
		private double	wasteCollectionPctSpareParts;
		private double	wasteCollectionSpareParts;
		private double	wasteCollectionTotalAmt;
	
		/// <summary>
		/// Members are written in ascending Order, here 0 through 70 in alphabetical order of their
		/// names. On read, an element that arrives out of that sequence is not matched to its
		/// member, and that member stays 0.
		/// </summary>
		[DataMember(Name = "AdhesiveSealMatAmt", Order = 0, IsRequired = false)]
		public double	AdhesiveSealMatAmt
		{
			get { return adhesiveSealMatAmt; }
			set { adhesiveSealMatAmt = value; }
		}
		
		/// <summary>
		/// IsRequired = false lets the element be absent without a fault, so the caller cannot tell
		/// an absent amount from a real amount of 0.
		/// </summary>
		[DataMember(Name = "BettermentDedPartsAmt", Order = 1, IsRequired = false)]
		public double	BettermentDedPartsAmt
		{
			get { return bettermentDedPartsAmt; }
			set { bettermentDedPartsAmt = value; }
		}
		/// <summary>
		/// EmitDefaultValue keeps its default of true, so a 0 is still written. Every serialized
		/// message therefore contains all 71 elements, even for a nearly empty estimate.
		/// </summary>
		[DataMember(Name = "BodyFillerAmt", Order = 2, IsRequired = false)]
		public double	BodyFillerAmt
		{
			get { return bodyFillerAmt; }
			set { bodyFillerAmt = value; }
		}
		
		[DataMember(Name = "CorrProtection01Amt", Order = 3, IsRequired = false)]
		public double	CorrProtection01Amt
		{
			get { return corrProtection01Amt; }
			set { corrProtection01Amt = value; }
		}
		[DataMember(Name = "CorrProtection02Amt", Order = 4, IsRequired = false)]
		public double	CorrProtection02Amt
		{
			get { return corrProtection02Amt; }
			set { corrProtection02Amt = value; }
		}
		
		[DataMember(Name = " DeductionAdditionalAmt", Order = 5, IsRequired = false)]
		public double	DeductionAdditionalAmt
		{
			get { return deductionAdditionalAmt; }
			set { deductionAdditionalAmt = value; }
		}
		
		[DataMember(Name = "DeductionCAfterVatAmt", Order = 6, IsRequired = false)]
		public double	DeductionCAfterVatAmt
		{
			get { return deductionCAfterVatAmt; }
			set { deductionCAfterVatAmt = value; }
		}
		[DataMember(Name = "DeductionCBeforeVatAmt", Order = 7, IsRequired = false)]
		public double	DeductionCBeforeVatAmt
		{
			get { return deductionCBeforeVatAmt; }
			set { deductionCBeforeVatAmt = value; }
		}
		
		/// <summary>
		/// The property name and wire name are used as they stand; renaming the private field is
		/// invisible on the wire, but changing Name is not.
		/// </summary>
		[DataMember(Name = "DeductionRepairCostPC", Order = 8, IsRequired = false)]
		public double	DeductionRepairCostPC
		{
			get { return deductionRepairCostPC; }
			set { deductionRepairCostPC = value; }
		}
		
		[DataMember(Name = "DeductionReusePartsAmt", Order = 9, IsRequired = false)]
		public double	DeductionReusePartsAmt
		{
			get { return deductionReusePartsAmt; }
			set { deductionReusePartsAmt = value; }
		}
		
		[DataMember(Name = "DepFiberglassAmt", Order = 10, IsRequired = false)]
		public double	DepFiberglassAmt
		{
			get { return depFiberglassAmt; }
			set { depFiberglassAmt = value; }
		}
		[DataMember(Name = "DepGlassAmt", Order = 11, IsRequired = false)]
		public double	DepGlassAmt
		{
			get { return depGlassAmt; }
			set { depGlassAmt = value; }
		}
		
		[DataMember(Name = "DepMetalAmt", Order = 12, IsRequired = false)]
		public double	DepMetalAmt
		{
			get { return depMetalAmt; }
			set { depMetalAmt = value; }
		}
		[DataMember(Name = "DepOtherAmt", Order = 13, IsRequired = false)]
		public double	DepOtherAmt
		{
			get { return depOtherAmt; }
			set { depOtherAmt = value; }
		}
		
		[DataMember(Name = "DepPlasticAmt", Order = 14, IsRequired = false)]
		public double	DepPlasticAmt
		{
			get { return depPlasticAmt; }
			set { depPlasticAmt = value; }
		}
		
		[DataMember(Name = "DiscountPrePaidAmt", Order = 15, IsRequired = false)]
		public double	DiscountPrePaidAmt
		{
			get { return discountPrePaidAmt; }
			set { discountPrePaidAmt = value; }
		}
		/// <summary>
		/// The percentage and DiscountPrePaidAmt are separate members with nothing deriving one
		/// from the other. A caller that changes one must set the other itself, or the two will
		/// disagree.
		/// </summary>
		[DataMember(Name = "DiscountPrePaidPcnt", Order = 16, IsRequired = false)]
		public double	DiscountPrePaidPcnt
		{
			get { return discountPrePaidPcnt; }
			set { discountPrePaidPcnt = value; }
		}
		
		[DataMember(Name = "DiscountSoonPaidAmt", Order = 17, IsRequired = false)]
		public double	DiscountSoonPaidAmt
		{
			get { return discountSoonPaidAmt; }
			set { discountSoonPaidAmt = value; }
		}
		
		[DataMember(Name = "EmergencyRprAmt", Order = 18, IsRequired = false)]
		public double	EmergencyRprAmt
		{
			get { return emergencyRprAmt; }
			set { emergencyRprAmt = value; }
		}
		
		[DataMember(Name = "FixedLabourPanMechAmt", Order = 19, IsRequired = false)]
		public double	FixedLabourPanMechAmt
		{
			get { return fixedLabourPanMechAmt; }
			set { fixedLabourPanMechAmt = value; }
		}
		[DataMember(Name = "FixedNonStdItemsAmt", Order = 20, IsRequired = false)]
		public double	FixedNonStdItemsAmt
		{
			get { return fixedNonStdItemsAmt; }
			set { fixedNonStdItemsAmt = value; }
		}
		
		[DataMember(Name = "HollowCavityLabour", Order = 21, IsRequired = false)]
		public double	HollowCavityLabour
		{
			get { return hollowCavityLabour; }
			set { hollowCavityLabour = value; }
		}
		[DataMember(Name = "HollowCavSealMatAmt", Order = 22, IsRequired = false)]
		public double	HollowCavSealMatAmt
		{
			get { return hollowCavSealMatAmt; }
			set { hollowCavSealMatAmt = value; }
		}
		
		[DataMember(Name = "IntermediateRepairCostsExVat", Order = 23, IsRequired = false)]
		public double	IntermediateRepairCostsExVat
		{
			get { return intermediateRepairCostsExVat; }
			set { intermediateRepairCostsExVat = value; }
		}
		
		/// <summary>
		/// Odd casing in the backing field iREMaterial does not matter to the contract, because
		/// only the property's Name value reaches the XML.
		/// </summary>
		[DataMember(Name = "IREMaterial", Order = 24, IsRequired = false)]
		public double	IREMaterial
		{
			get { return iREMaterial; }
			set { iREMaterial = value; }
		}
		
		/// <summary>
		/// LabourAmt2 to LabourAmt5 are independent values, and none of them feeds TotalLabourAmt
		/// here.
		/// </summary>
		[DataMember(Name = "LabourAmt2", Order = 25, IsRequired = false)]
		public double	LabourAmt2
		{
			get { return labourAmt2; }
			set { labourAmt2 = value; }
		}
		[DataMember(Name = "LabourAmt3", Order = 26, IsRequired = false)]
		public double	LabourAmt3
		{
			get { return labourAmt3; }
			set { labourAmt3 = value; }
		}
		
		[DataMember(Name = "LabourAmt4", Order = 27, IsRequired = false)]
		public double	LabourAmt4
		{
			get { return labourAmt4; }
			set { labourAmt4 = value; }
		}
		[DataMember(Name = "LabourAmt5", Order = 28, IsRequired = false)]
		public double	LabourAmt5
		{
			get { return labourAmt5; }
			set { labourAmt5 = value; }
		}
		
		[DataMember(Name = "LabourPanelMechAmt", Order = 29, IsRequired = false)]
		public double	LabourPanelMechAmt
		{
			get { return labourPanelMechAmt; }
			set { labourPanelMechAmt = value; }
		}
		
		[DataMember(Name = "LbrAmtDecrease", Order = 30, IsRequired = false)]
		public double	LbrAmtDecrease
		{
			get { return lbrAmtDecrease; }
			set { lbrAmtDecrease = value; }
		}
		[DataMember(Name = "LbrAmtIncrease", Order = 31, IsRequired = false)]
		public double	LbrAmtIncrease
		{
			get { return lbrAmtIncrease; }
			set { lbrAmtIncrease = value; }
		}
		
		[DataMember(Name = "LbrDeductReUsePrts", Order = 32, IsRequired = false)]
		public double	LbrDeductReUsePrts
		{
			get { return lbrDeductReUsePrts; }
			set { lbrDeductReUsePrts = value; }
		}
		
		[DataMember(Name = "MeasuringAmt", Order = 33, IsRequired = false)]
		public double	MeasuringAmt
		{
			get { return measuringAmt; }
			set { measuringAmt = value; }
		}
		/// <summary>
		/// OverAllDiscountAmt is only stored; no discount is applied to any other member by this
		/// class.
		/// </summary>
		[DataMember(Name = "OverAllDiscountAmt", Order = 34, IsRequired = false)]
		public double	OverAllDiscountAmt
		{
			get { return overAllDiscountAmt; }
			set { overAllDiscountAmt = value; }
		}
		
		[DataMember(Name = "PanMechLabourDiscntAmount", Order = 35, IsRequired = false)]
		public double	PanMechLabourDiscntAmount
		{
			get { return panMechLabourDiscntAmount; }
			set { panMechLabourDiscntAmount = value; }
		}
		
		[DataMember(Name = "PartsAmt", Order = 36, IsRequired = false)]
		public double	PartsAmt
		{
			get { return partsAmt; }
			set { partsAmt = value; }
		}
		[DataMember(Name = "PartsAmtCalmeZa", Order = 37, IsRequired = false)]
		public double	PartsAmtCalmeZa
		{
			get { return partsAmtCalmeZa; }
			set { partsAmtCalmeZa = value; }
		}
		
		[DataMember(Name = "PartsAmtBInpart", Order = 38, IsRequired = false)]
		public double	PartsAmtBInpart
		{
			get { return partsAmtBInpart; }
			set { partsAmtBInpart = value; }
		}
		[DataMember(Name = "PartsAmtInpart", Order = 39, IsRequired = false)]
		public double	PartsAmtInpart
		{
			get { return partsAmtInpart; }
			set { partsAmtInpart = value; }
		}
		
		[DataMember(Name = "PartsSaving", Order = 40, IsRequired = false)]
		public double	PartsSaving
		{
			get { return partsSaving; }
			set { partsSaving = value; }
		}
		
		[DataMember(Name = "PnlLabourServiceTaxAmt", Order = 41, IsRequired = false)]
		public double	PnlLabourServiceTaxAmt
		{
			get { return pnlLabourServiceTaxAmt; }
			set { pnlLabourServiceTaxAmt = value; }
		}
		[DataMember(Name = "PolishingAmt", Order = 42, IsRequired = false)]
		public double	PolishingAmt
		{
			get { return polishingAmt; }
			set { polishingAmt = value; }
		}
		
		[DataMember(Name = "RailageAmt", Order = 43, IsRequired = false)]
		public double	RailageAmt
		{
			get { return railageAmt; }
			set { railageAmt = value; }
		}
		
		/// <summary>
		/// Amounts are doubles, so sums of them can carry binary rounding error: 0.1 + 0.2 gives
		/// 0.30000000000000004. Compare derived totals with a tolerance, not ==.
		/// </summary>
		[DataMember(Name = "RepairCostAmt", Order = 44, IsRequired = false)]
		public double	RepairCostAmt
		{
			get { return repairCostAmt; }
			set { repairCostAmt = value; }
		}
		/// <summary>
		/// This class holds RepairCostIncVatBefDed alongside RepairCostAmt and VatAmtBefDed without
		/// relating them. A producer must keep them consistent itself, for example 1000 plus 210
		/// tax set as 1210.
		/// </summary>
		[DataMember(Name = "RepairCostIncVatBefDed", Order = 45, IsRequired = false)]
		public double	RepairCostIncVatBefDed
		{
			get { return repairCostIncVatBefDed; }
			set { repairCostIncVatBefDed = value; }
		}
		
		[DataMember(Name = "RustProofingAmt", Order = 46, IsRequired = false)]
		public double	RustProofingAmt
		{
			get { return rustProofingAmt; }
			set { rustProofingAmt = value; }
		}
		[DataMember(Name = "SalvageLabour", Order = 47, IsRequired = false)]
		public double	SalvageLabour
		{
			get { return salvageLabour; }
			set { salvageLabour = value; }
		}
		[DataMember(Name = "SalvagePartsAmt", Order = 48, IsRequired = false)]
		public double	SalvagePartsAmt
		{
			get { return salvagePartsAmt; }
			set { salvagePartsAmt = value; }
		}
		[DataMember(Name = "Savings", Order = 49, IsRequired = false)]
		public double	Savings
		{
			get { return savings; }
			set { savings = value; }
		}
		[DataMember(Name = "SpecialLabour", Order = 50, IsRequired = false)]
		public double	SpecialLabour
		{
			get { return specialLabour; }
			set { specialLabour = value; }
		}
		[DataMember(Name = "SubjectToCheckAmt", Order = 51, IsRequired = false)]
		public double	SubjectToCheckAmt
		{
			get { return subjectToCheckAmt; }
			set { subjectToCheckAmt = value; }
		}
		[DataMember(Name = "SundryPartsPcnt", Order = 52, IsRequired = false)]
		public double	SundryPartsPcnt
		{
			get { return sundryPartsPcnt; }
			set { sundryPartsPcnt = value; }
		}
		
		[DataMember(Name = "SupplementaryWorkAmt", Order = 53, IsRequired = false)]
		public double	SupplementaryWorkAmt
		{
			get { return supplementaryWorkAmt; }
			set { supplementaryWorkAmt = value; }
		}
		
		[DataMember(Name = "TotalAdditionalAmt", Order = 54, IsRequired = false)]
		public double	TotalAdditionalAmt
		{
			get { return totalAdditionalAmt; }
			set { totalAdditionalAmt = value; }
		}
		
		[DataMember(Name = "TotalDeductionAmt", Order = 55, IsRequired = false)]
		public double	TotalAdditionalAmtIncCP
		{
			get { return totalAdditionalAmtIncCP; }
			set { totalAdditionalAmtIncCP = value; }
		}
		
		[DataMember(Name = "TotalExtrasAmt", Order = 56, IsRequired = false)]
		public double	TotalExtrasAmt
		{
			get { return totalExtrasAmt; }
			set { totalExtrasAmt = value; }
		}
		
		/// <summary>
		/// TotalLabourAmt and TotalLabourAmtExCP are both carried exactly as received; no rule ties
		/// one to the other.
		/// </summary>
		[DataMember(Name = "TotalLabourAmt", Order = 57, IsRequired = false)]
		public double	TotalLabourAmt
		{
			get { return totalLabourAmt; }
			set { totalLabourAmt = value; }
		}
		[DataMember(Name = "TotalLabourAmtExCP", Order = 58, IsRequired = false)]
		public double	TotalLabourAmtExCP
		{
			get { return totalLabourAmtExCP; }
			set { totalLabourAmtExCP = value; }
		}
		
		[DataMember(Name = "TotalPaintMaterialAmt", Order = 59, IsRequired = false)]
		public double	TotalPaintMaterialAmt
		{
			get { return totalPaintMaterialAmt; }
			set { totalPaintMaterialAmt = value; }
		}
		
		[DataMember(Name = "TotalPartsAmt", Order = 60, IsRequired = false)]
		public double	TotalPartsAmt
		{
			get { return totalPartsAmt; }
			set { totalPartsAmt = value; }
		}
		
		[DataMember(Name = "TotUBHollowCavAmt", Order = 61, IsRequired = false)]
		public double	TotUBHollowCavAmt
		{
			get { return totUBHollowCavAmt; }
			set { totUBHollowCavAmt = value; }
		}
		[DataMember(Name = "TransportCost", Order = 62, IsRequired = false)]
		public double	TransportCost
		{
			get { return transportCost; }
			set { transportCost = value; }
		}
		[DataMember(Name = "UpholsteryAmt", Order = 63, IsRequired = false)]
		public double	UpholsteryAmt
		{
			get { return upholsteryAmt; }
			set { upholsteryAmt = value; }
		}
		
		/// <summary>
		/// No tax rate exists in this contract, so VatAmtBefDed is whatever the sender computed.
		/// </summary>
		[DataMember(Name = "VatAmtBefDed", Order = 64, IsRequired = false)]
		public double	VatAmtBefDed
		{
			get { return vatAmtBefDed; }
			set { vatAmtBefDed = value; }
		}
		#region Audaol
		/// <summary>
		/// The surrounding region directive only groups code in the editor and has no effect on
		/// serialization; this member keeps Order 65 like its neighbours.
		/// </summary>
		[DataMember(Name = "VisualAlignmentAmt", Order = 65, IsRequired = false)]
		public double	VisualAlignmentAmt
		{
			get { return visualAlignmentAmt; }
			set { visualAlignmentAmt = value; }
		}
		#endregion Audaol
		
		/// <summary>
		/// The class does not implement IExtensibleDataObject, so elements added by a newer peer
		/// are dropped on read and lost if the object is sent on. A new member appended here should
		/// take Order 71 so that existing positions stay put.
		/// </summary>
		[DataMember(Name = "WasteCollectionPaintMat", Order = 66, IsRequired = false)]
		public double	WasteCollectionPaintMat
		{
			get { return wasteCollectionPaintMat; }
			set { wasteCollectionPaintMat = value; }
		}
		/// <summary>
		/// The percentage members are not applied to any base amount here. WasteCollectionPaintMat
		/// must be set separately even when WasteCollectionPctPaintMat changes.
		/// </summary>
		[DataMember(Name = "WasteCollectionPctPaintMat", Order = 67, IsRequired = false)]
		public double	WasteCollectionPctPaintMat
		{
			get { return wasteCollectionPctPaintMat; }
			set { wasteCollectionPctPaintMat = value; }
		}
		
		[DataMember(Name = "WasteCollectionPctSpareParts", Order = 68, IsRequired = false)]
		public double	WasteCollectionPctSpareParts
		{
			get { return wasteCollectionPctSpareParts; }
			set { wasteCollectionPctSpareParts = value; }
		}
		[DataMember(Name = "WasteCollectionSpareParts", Order = 69, IsRequired = false)]
		public double	WasteCollectionSpareParts
		{
			get { return wasteCollectionSpareParts; }
			set { wasteCollectionSpareParts = value; }
		}
		
		/// <summary>
		/// The total is not summed from WasteCollectionPaintMat and WasteCollectionSpareParts. If
		/// they are 12.5 and 7.5, the producer must set 20 here explicitly, or readers see a stale
		/// or 0 total.
		/// </summary>
		[DataMember(Name = "WasteCollectionTotalAmt", Order = 70, IsRequired = false)]
		public double	WasteCollectionTotalAmt
		{
			get { return wasteCollectionTotalAmt; }
			set { wasteCollectionTotalAmt = value; }
		}
    }
}
