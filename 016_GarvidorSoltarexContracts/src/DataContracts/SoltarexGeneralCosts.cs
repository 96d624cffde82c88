/*
 * Carries the cost figures of one estimate as a flat set of seventy-one doubles. Each is a private
 * field behind a plain get/set property, and the DataContractSerializer reads and writes it as an
 * element named by its DataMember attribute. No member is computed from another and no setter
 * checks its value, so totals, subtotals, percentages and amounts are only as consistent as
 * whoever filled them in. Every member is optional and carries an explicit Order from 0 to 70,
 * which fixes the element sequence on the wire. An element that is absent, or that arrives out of
 * that sequence, leaves its member at 0.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
	/// <summary>
	/// The Name and Namespace together form the qualified XML type the service exchanges, so
	/// changing either changes the contract. Every contract type in these files repeats the same
	/// namespace string, so a change to it has to be made in all of them together.
	/// </summary>
	[DataContract(Name = "SoltarexGeneralCosts", Namespace = "http://garvidor.example/soltarexMS/services/2010/09")]
	public class SoltarexGeneralCosts
	{
		/// <summary>
		/// The backing fields are private by default and carry no attributes, so the serializer
		/// reaches them only through the DataMember properties. DataContractSerializer creates the
		/// object without running a constructor or field initializers. A default value added here
		/// would therefore not apply on deserialization, and each field stays 0 until its element
		/// is read.
		/// </summary>
		double adhesiveSealMatAmt;
		double bettermentDedPartsAmt;
		double bodyFillerAmt;
		double corrProtection01Amt;
		double corrProtection02Amt;
		double deductionAdditionalAmt;
		double deductionCAfterVatAmt;
		double deductionCBeforeVatAmt;
		double deductionRepairCostPC;
		double deductionReusePartsAmt;
		double depFiberglassAmt;
		double depGlassAmt;
		double depMetalAmt;
		double depOtherAmt;
		double depPlasticAmt;
		double discountPrePaidAmt;
		double discountPrePaidPcnt;
		double discountSoonPaidAmt;
		double emergencyRprAmt;
		double fixedLabourPanMechAmt;
		double fixedNonStdItemsAmt;
		double hollowCavityLabour;
		double hollowCavSealMatAmt;
		double intermediateRepairCostsExVat;
		double iREMaterial;
		double labourAmt2;
		double labourAmt3;
		double labourAmt4;
		double labourAmt5;
		double labourPanelMechAmt;
		double lbrAmtDecrease;
		double lbrAmtIncrease;
		double lbrDeductReUsePrts;
		double measuringAmt;
		double overAllDiscountAmt;
		double panMechLabourDiscntAmount;
		double partsAmt;
		double partsAmtCalmeZa;
		double partsAmtBInpart;
		double partsAmtInpart;
		double partsSaving;
		double pnlLabourServiceTaxAmt;
		double polishingAmt;
		double railageAmt;
		double repairCostAmt;
		double repairCostIncVatBefDed;
		double rustProofingAmt;
		double salvageLabour;
		double salvagePartsAmt;
		double savings;
		double specialLabour;
		double subjectToCheckAmt;
		double sundryPartsPcnt;
		double supplementaryWorkAmt;
		double totalAdditionalAmt;
		double totalAdditionalAmtIncCP;
		double totalExtrasAmt;
		double totalLabourAmt;
		double totalLabourAmtExCP;
		double totalPaintMaterialAmt;
		double totalPartsAmt;
		double totUBHollowCavAmt;
		double transportCost;
		double upholsteryAmt;
		double vatAmtBefDed;
		double visualAlignmentAmt;
		double wasteCollectionPaintMat;
		double wasteCollectionPctPaintMat;
		double wasteCollectionPctSpareParts;
		double wasteCollectionSpareParts;
		double wasteCollectionTotalAmt;
		/// <summary>
		/// With IsRequired = false a missing element is not an error and the member keeps 0.
		/// EmitDefaultValue is left at true, so a zero is still written on output, and after a
		/// round trip an absent value and an explicit 0 look the same.
		/// </summary>
		[DataMember(Name="AdhesiveSealMatAmt", IsRequired = false, Order = 0)]
		public double AdhesiveSealMatAmt
		{
			get { return adhesiveSealMatAmt; }
			set { adhesiveSealMatAmt = value; }
		}
		[DataMember(Name="BettermentDedPartsAmt", IsRequired = false, Order = 1)]
		public double BettermentDedPartsAmt
		{
			get { return bettermentDedPartsAmt; }
			set { bettermentDedPartsAmt = value; }
		}
		[DataMember(Name="BodyFillerAmt", IsRequired = false, Order = 2)]
		public double BodyFillerAmt
		{
			get { return bodyFillerAmt; }
			set { bodyFillerAmt = value; }
		}
		/// <summary>
		/// The two corrosion protection figures are independent members; nothing in the class adds
		/// them together or relates them to the totals further down.
		/// </summary>
		[DataMember(Name="CorrProtection01Amt", IsRequired = false, Order = 3)]
		public double CorrProtection01Amt
		{
			get { return corrProtection01Amt; }
			set { corrProtection01Amt = value; }
		}
		[DataMember(Name="CorrProtection02Amt", IsRequired = false, Order = 4)]
		public double CorrProtection02Amt
		{
			get { return corrProtection02Amt; }
			set { corrProtection02Amt = value; }
		}
		[DataMember(Name=" DeductionAdditionalAmt", IsRequired = false, Order = 5)]
		public double DeductionAdditionalAmt
		{
			get { return deductionAdditionalAmt; }
			set { deductionAdditionalAmt = value; }
		}
		[DataMember(Name="DeductionCAfterVatAmt", IsRequired = false, Order = 6)]
		public double DeductionCAfterVatAmt
		{
			get { return deductionCAfterVatAmt; }
			set { deductionCAfterVatAmt = value; }
		}
		[DataMember(Name="DeductionCBeforeVatAmt", IsRequired = false, Order = 7)]
		public double DeductionCBeforeVatAmt
		{
			get { return deductionCBeforeVatAmt; }
			set { deductionCBeforeVatAmt = value; }
		}
		[DataMember(Name="DeductionRepairCostPC", IsRequired = false, Order = 8)]
		public double DeductionRepairCostPC
		{
			get { return deductionRepairCostPC; }
			set { deductionRepairCostPC = value; }
		}
		[DataMember(Name="DeductionReusePartsAmt", IsRequired = false, Order = 9)]
		public double DeductionReusePartsAmt
		{
			get { return deductionReusePartsAmt; }
			set { deductionReusePartsAmt = value; }
		}
		/// <summary>
		/// The Dep members at Orders 10 to 14 are separate stored figures with no sum kept anywhere
		/// in the class, so any total over the group has to be computed by the caller.
		/// </summary>
		[DataMember(Name="DepFiberglassAmt", IsRequired = false, Order = 10)]
		public double DepFiberglassAmt
		{
			get { return depFiberglassAmt; }
			set { depFiberglassAmt = value; }
		}
		[DataMember(Name="DepGlassAmt", IsRequired = false, Order = 11)]
		public double DepGlassAmt
		{
			get { return depGlassAmt; }
			set { depGlassAmt = value; }
		}
		[DataMember(Name="DepMetalAmt", IsRequired = false, Order = 12)]
		public double DepMetalAmt
		{
			get { return depMetalAmt; }
			set { depMetalAmt = value; }
		}
		[DataMember(Name="DepOtherAmt", IsRequired = false, Order = 13)]
		public double DepOtherAmt
		{
			get { return depOtherAmt; }
			set { depOtherAmt = value; }
		}
		[DataMember(Name="DepPlasticAmt", IsRequired = false, Order = 14)]
		public double DepPlasticAmt
		{
			get { return depPlasticAmt; }
			set { depPlasticAmt = value; }
		}
		/// <summary>
		/// The prepaid discount appears here and again as the separate member at Order 16; setting
		/// one leaves the other unchanged, so the pair is only consistent if the caller sets both.
		/// </summary>
		[DataMember(Name="DiscountPrePaidAmt", IsRequired = false, Order = 15)]
		public double DiscountPrePaidAmt
		{
			get { return discountPrePaidAmt; }
			set { discountPrePaidAmt = value; }
		}
		[DataMember(Name="DiscountPrePaidPcnt", IsRequired = false, Order = 16)]
		public double DiscountPrePaidPcnt
		{
			get { return discountPrePaidPcnt; }
			set { discountPrePaidPcnt = value; }
		}
		[DataMember(Name="DiscountSoonPaidAmt", IsRequired = false, Order = 17)]
		public double DiscountSoonPaidAmt
		{
			get { return discountSoonPaidAmt; }
			set { discountSoonPaidAmt = value; }
		}
		[DataMember(Name="EmergencyRprAmt", IsRequired = false, Order = 18)]
		public double EmergencyRprAmt
		{
			get { return emergencyRprAmt; }
			set { emergencyRprAmt = value; }
		}
		[DataMember(Name="FixedLabourPanMechAmt", IsRequired = false, Order = 19)]
		public double FixedLabourPanMechAmt
		{
			get { return fixedLabourPanMechAmt; }
			set { fixedLabourPanMechAmt = value; }
		}
		[DataMember(Name="FixedNonStdItemsAmt", IsRequired = false, Order = 20)]
		public double FixedNonStdItemsAmt
		{
			get { return fixedNonStdItemsAmt; }
			set { fixedNonStdItemsAmt = value; }
		}
		[DataMember(Name="HollowCavityLabour", IsRequired = false, Order = 21)]
		public double HollowCavityLabour
		{
			get { return hollowCavityLabour; }
			set { hollowCavityLabour = value; }
		}
		[DataMember(Name="HollowCavSealMatAmt", IsRequired = false, Order = 22)]
		public double HollowCavSealMatAmt
		{
			get { return hollowCavSealMatAmt; }
			set { hollowCavSealMatAmt = value; }
		}
		/// <summary>
		/// This intermediate figure is stored as received and is not derived from any of the part,
		/// labour or material members around it.
		/// </summary>
		[DataMember(Name="IntermediateRepairCostsExVat", IsRequired = false, Order = 23)]
		public double IntermediateRepairCostsExVat
		{
			get { return intermediateRepairCostsExVat; }
			set { intermediateRepairCostsExVat = value; }
		}
		[DataMember(Name="IREMaterial", IsRequired = false, Order = 24)]
		public double IREMaterial
		{
			get { return iREMaterial; }
			set { iREMaterial = value; }
		}
		/// <summary>
		/// LabourAmt2 to LabourAmt5 hold consecutive Orders 25 to 28. Inserting a member between
		/// them would shift the Order of every later member and so change the element sequence on
		/// the wire.
		/// </summary>
		[DataMember(Name="LabourAmt2", IsRequired = false, Order = 25)]
		public double LabourAmt2
		{
			get { return labourAmt2; }
			set { labourAmt2 = value; }
		}
		[DataMember(Name="LabourAmt3", IsRequired = false, Order = 26)]
		public double LabourAmt3
		{
			get { return labourAmt3; }
			set { labourAmt3 = value; }
		}
		[DataMember(Name="LabourAmt4", IsRequired = false, Order = 27)]
		public double LabourAmt4
		{
			get { return labourAmt4; }
			set { labourAmt4 = value; }
		}
		[DataMember(Name="LabourAmt5", IsRequired = false, Order = 28)]
		public double LabourAmt5
		{
			get { return labourAmt5; }
			set { labourAmt5 = value; }
		}
		[DataMember(Name="LabourPanelMechAmt", IsRequired = false, Order = 29)]
		public double LabourPanelMechAmt
		{
			get { return labourPanelMechAmt; }
			set { labourPanelMechAmt = value; }
		}
		/// <summary>
		/// The decrease and the increase are stored as two members rather than one signed value,
		/// and the class never nets them against each other or against TotalLabourAmt.
		/// </summary>
		[DataMember(Name="LbrAmtDecrease", IsRequired = false, Order = 30)]
		public double LbrAmtDecrease
		{
			get { return lbrAmtDecrease; }
			set { lbrAmtDecrease = value; }
		}
		[DataMember(Name="LbrAmtIncrease", IsRequired = false, Order = 31)]
		public double LbrAmtIncrease
		{
			get { return lbrAmtIncrease; }
			set { lbrAmtIncrease = value; }
		}
		[DataMember(Name="LbrDeductReUsePrts", IsRequired = false, Order = 32)]
		public double LbrDeductReUsePrts
		{
			get { return lbrDeductReUsePrts; }
			set { lbrDeductReUsePrts = value; }
		}
		[DataMember(Name="MeasuringAmt", IsRequired = false, Order = 33)]
		public double MeasuringAmt
		{
			get { return measuringAmt; }
			set { measuringAmt = value; }
		}
		[DataMember(Name="OverAllDiscountAmt", IsRequired = false, Order = 34)]
		public double OverAllDiscountAmt
		{
			get { return overAllDiscountAmt; }
			set { overAllDiscountAmt = value; }
		}
		[DataMember(Name="PanMechLabourDiscntAmount", IsRequired = false, Order = 35)]
		public double PanMechLabourDiscntAmount
		{
			get { return panMechLabourDiscntAmount; }
			set { panMechLabourDiscntAmount = value; }
		}
		/// <summary>
		/// PartsAmt and the three parts variants after it are separate inputs. TotalPartsAmt at
		/// Order 60 is stored as its own value, not derived from them.
		/// </summary>
		[DataMember(Name="PartsAmt", IsRequired = false, Order = 36)]
		public double PartsAmt
		{
			get { return partsAmt; }
			set { partsAmt = value; }
		}
		[DataMember(Name="PartsAmtCalmeZa", IsRequired = false, Order = 37)]
		public double PartsAmtCalmeZa
		{
			get { return partsAmtCalmeZa; }
			set { partsAmtCalmeZa = value; }
		}
		[DataMember(Name="PartsAmtBInpart", IsRequired = false, Order = 38)]
		public double PartsAmtBInpart
		{
			get { return partsAmtBInpart; }
			set { partsAmtBInpart = value; }
		}
		[DataMember(Name="PartsAmtInpart", IsRequired = false, Order = 39)]
		public double PartsAmtInpart
		{
			get { return partsAmtInpart; }
			set { partsAmtInpart = value; }
		}
		[DataMember(Name="PartsSaving", IsRequired = false, Order = 40)]
		public double PartsSaving
		{
			get { return partsSaving; }
			set { partsSaving = value; }
		}
		[DataMember(Name="PnlLabourServiceTaxAmt", IsRequired = false, Order = 41)]
		public double PnlLabourServiceTaxAmt
		{
			get { return pnlLabourServiceTaxAmt; }
			set { pnlLabourServiceTaxAmt = value; }
		}
		[DataMember(Name="PolishingAmt", IsRequired = false, Order = 42)]
		public double PolishingAmt
		{
			get { return polishingAmt; }
			set { polishingAmt = value; }
		}
		[DataMember(Name="RailageAmt", IsRequired = false, Order = 43)]
		public double RailageAmt
		{
			get { return railageAmt; }
			set { railageAmt = value; }
		}
		/// <summary>
		/// RepairCostAmt and RepairCostIncVatBefDed are both stored as received; neither is
		/// recomputed when VatAmtBefDed or any deduction member changes.
		/// </summary>
		[DataMember(Name="RepairCostAmt", IsRequired = false, Order = 44)]
		public double RepairCostAmt
		{
			get { return repairCostAmt; }
			set { repairCostAmt = value; }
		}
		[DataMember(Name="RepairCostIncVatBefDed", IsRequired = false, Order = 45)]
		public double RepairCostIncVatBefDed
		{
			get { return repairCostIncVatBefDed; }
			set { repairCostIncVatBefDed = value; }
		}
		[DataMember(Name="RustProofingAmt", IsRequired = false, Order = 46)]
		public double RustProofingAmt
		{
			get { return rustProofingAmt; }
			set { rustProofingAmt = value; }
		}
		/// <summary>
		/// SalvageLabour and SalvagePartsAmt are independent doubles with no link to the labour or
		/// parts totals.
		/// </summary>
		[DataMember(Name="SalvageLabour", IsRequired = false, Order = 47)]
		public double SalvageLabour
		{
			get { return salvageLabour; }
			set { salvageLabour = value; }
		}
		[DataMember(Name="SalvagePartsAmt", IsRequired = false, Order = 48)]
		public double SalvagePartsAmt
		{
			get { return salvagePartsAmt; }
			set { salvagePartsAmt = value; }
		}
		/// <summary>
		/// Savings is a separate member from PartsSaving at Order 40, and the class keeps no
		/// relation between the two.
		/// </summary>
		[DataMember(Name="Savings", IsRequired = false, Order = 49)]
		public double Savings
		{
			get { return savings; }
			set { savings = value; }
		}
		[DataMember(Name="SpecialLabour", IsRequired = false, Order = 50)]
		public double SpecialLabour
		{
			get { return specialLabour; }
			set { specialLabour = value; }
		}
		[DataMember(Name="SubjectToCheckAmt", IsRequired = false, Order = 51)]
		public double SubjectToCheckAmt
		{
			get { return subjectToCheckAmt; }
			set { subjectToCheckAmt = value; }
		}
		/// <summary>
		/// No setter range-checks, so a percentage member accepts any double, including negatives,
		/// NaN and infinity. The serializer writes these using the XML Schema double forms NaN, INF
		/// and -INF.
		/// </summary>
		[DataMember(Name="SundryPartsPcnt", IsRequired = false, Order = 52)]
		public double SundryPartsPcnt
		{
			get { return sundryPartsPcnt; }
			set { sundryPartsPcnt = value; }
		}
		[DataMember(Name="SupplementaryWorkAmt", IsRequired = false, Order = 53)]
		public double SupplementaryWorkAmt
		{
			get { return supplementaryWorkAmt; }
			set { supplementaryWorkAmt = value; }
		}
		/// <summary>
		/// Totals are plain stored values, so comparing one with a sum of its parts using == is
		/// unreliable with double. For example, 0.1 + 0.2 yields 0.30000000000000004, which does
		/// not equal a stored 0.3.
		/// </summary>
		[DataMember(Name="TotalAdditionalAmt", IsRequired = false, Order = 54)]
		public double TotalAdditionalAmt
		{
			get { return totalAdditionalAmt; }
			set { totalAdditionalAmt = value; }
		}
		[DataMember(Name="TotalDeductionAmt", IsRequired = false, Order = 55)]
		public double TotalAdditionalAmtIncCP
		{
			get { return totalAdditionalAmtIncCP; }
			set { totalAdditionalAmtIncCP = value; }
		}
		[DataMember(Name="TotalExtrasAmt", IsRequired = false, Order = 56)]
		public double TotalExtrasAmt
		{
			get { return totalExtrasAmt; }
			set { totalExtrasAmt = value; }
		}
		/// <summary>
		/// TotalLabourAmt and TotalLabourAmtExCP at Orders 57 and 58 are independent; nothing
		/// subtracts a corrosion figure from one to produce the other.
		/// </summary>
		[DataMember(Name="TotalLabourAmt", IsRequired = false, Order = 57)]
		public double TotalLabourAmt
		{
			get { return totalLabourAmt; }
			set { totalLabourAmt = value; }
		}
		[DataMember(Name="TotalLabourAmtExCP", IsRequired = false, Order = 58)]
		public double TotalLabourAmtExCP
		{
			get { return totalLabourAmtExCP; }
			set { totalLabourAmtExCP = value; }
		}
		[DataMember(Name="TotalPaintMaterialAmt", IsRequired = false, Order = 59)]
		public double TotalPaintMaterialAmt
		{
			get { return totalPaintMaterialAmt; }
			set { totalPaintMaterialAmt = value; }
		}
		[DataMember(Name="TotalPartsAmt", IsRequired = false, Order = 60)]
		public double TotalPartsAmt
		{
			get { return totalPartsAmt; }
			set { totalPartsAmt = value; }
		}
		[DataMember(Name="TotUBHollowCavAmt", IsRequired = false, Order = 61)]
		public double TotUBHollowCavAmt
		{
			get { return totUBHollowCavAmt; }
			set { totUBHollowCavAmt = value; }
		}
		[DataMember(Name="TransportCost", IsRequired = false, Order = 62)]
		public double TransportCost
		{
			get { return transportCost; }
			set { transportCost = value; }
		}
		[DataMember(Name="UpholsteryAmt", IsRequired = false, Order = 63)]
		public double UpholsteryAmt
		{
			get { return upholsteryAmt; }
			set { upholsteryAmt = value; }
		}
		/// <summary>
		/// This amount is stored as received; nothing here adds it into RepairCostIncVatBefDed or
		/// recomputes it from the other figures.
		/// </summary>
		[DataMember(Name="VatAmtBefDed", IsRequired = false, Order = 64)]
		public double VatAmtBefDed
		{
			get { return vatAmtBefDed; }
			set { vatAmtBefDed = value; }
		}
		[DataMember(Name="VisualAlignmentAmt", IsRequired = false, Order = 65)]
		public double VisualAlignmentAmt
		{
			get { return visualAlignmentAmt; }
			set { visualAlignmentAmt = value; }
		}
		/// <summary>
		/// The waste collection block pairs each amount with a separate percentage member and ends
		/// with WasteCollectionTotalAmt. None of the five is computed here, so a total of 15
		/// alongside amounts of 10 and 4 deserializes unchanged.
		/// </summary>
		[DataMember(Name="WasteCollectionPaintMat", IsRequired = false, Order = 66)]
		public double WasteCollectionPaintMat
		{
			get { return wasteCollectionPaintMat; }
			set { wasteCollectionPaintMat = value; }
		}
		[DataMember(Name="WasteCollectionPctPaintMat", IsRequired = false, Order = 67)]
		public double WasteCollectionPctPaintMat
		{
			get { return wasteCollectionPctPaintMat; }
			set { wasteCollectionPctPaintMat = value; }
		}
		[DataMember(Name="WasteCollectionPctSpareParts", IsRequired = false, Order = 68)]
		public double WasteCollectionPctSpareParts
		{
			get { return wasteCollectionPctSpareParts; }
			set { wasteCollectionPctSpareParts = value; }
		}
		[DataMember(Name="WasteCollectionSpareParts", IsRequired = false, Order = 69)]
		public double WasteCollectionSpareParts
		{
			get { return wasteCollectionSpareParts; }
			set { wasteCollectionSpareParts = value; }
		}
		/// <summary>
		/// This is the last member, at Order 70. A new member placed at Order 71 or higher leaves
		/// the sequence of existing elements unchanged.
		/// </summary>
		[DataMember(Name="WasteCollectionTotalAmt", IsRequired = false, Order = 70)]
		public double WasteCollectionTotalAmt
		{
			get { return wasteCollectionTotalAmt; }
			set { wasteCollectionTotalAmt = value; }
		}
	}
}
