/*
 * Holds one estimate's cost breakdown as a flat set of doubles that WCF's DataContractSerializer
 * writes to XML and reads back. Each private field backs one public property. Only the properties
 * carry DataMember attributes, so the serializer reads and writes through the accessors and the
 * field names never reach the wire. Nothing in the class computes, checks or links any figure:
 * totals, VAT figures, discounts and percentages are whatever the caller or the service assigned.
 * The Order values fix the sequence of elements in the message.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// The Namespace and Name strings form the XML qualified name of this contract; the C# class
    /// name and its .NET namespace do not. Renaming the class therefore leaves the wire format as
    /// it is, while changing either string stops messages matching peers that expect the old name.
    /// The class does not implement IExtensibleDataObject, so elements the serializer does not
    /// recognise are dropped on read and are not written out again if the object is sent on.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/estimatesMS/services/2010/09", Name = "SoltarexGeneralCosts")]
    public class SoltarexGeneralCosts
    {
        /// <summary>
        /// The serializer creates instances without running a constructor or field initialiser, so
        /// every backing field starts at 0.0, whether the object came from new or from a message.
        /// Every member has IsRequired=false, so a figure absent from the XML and one sent as 0
        /// look the same once read. Renaming a private field does not change the XML, because the
        /// element names come from the DataMember attributes.
        /// </summary>
        private double adhesiveSealMatAmt;

        private double bettermentDedPartsAmt;

        private double bodyFillerAmt;

        private double corrProtection01Amt;

        private double corrProtection02Amt;

        /// <summary>
        /// The deduction figures below are independent of each other and of every cost figure. No
        /// member subtracts them from a repair cost, and none derives the before-VAT deduction from
        /// the after-VAT one, so a sender must fill each one it means to send.
        /// </summary>
        private double deductionAdditionalAmt;

        private double deductionCAfterVatAmt;

        private double deductionCBeforeVatAmt;

        /// <summary>
        /// This is an ordinary double like the amounts around it. Nothing in the class scales or
        /// limits it, so any range rule belongs to the code that fills it.
        /// </summary>
        private double deductionRepairCostPC;

        private double deductionReusePartsAmt;

        /// <summary>
        /// The five Dep figures are stored separately and nothing here adds them up. A caller that
        /// needs their sum must compute it itself, and because these are binary doubles, 0.1 + 0.2
        /// gives 0.30000000000000004 rather than 0.3, so compare sums with a tolerance or round
        /// them before display.
        /// </summary>
        private double depFiberglassAmt;

        private double depGlassAmt;

        private double depMetalAmt;

        private double depOtherAmt;

        private double depPlasticAmt;

        /// <summary>
        /// Each percentage field here sits beside an amount field, but the class never converts one
        /// into the other. For example, setting DiscountPrePaidPcnt to 10 leaves DiscountPrePaidAmt
        /// at whatever it held, so both must be set if both are to be sent.
        /// </summary>
        private double discountPrePaidAmt;

        private double discountPrePaidPcnt;

        private double discountSoonPaidAmt;

        /// <summary>
        /// The emergency, fixed and hollow-cavity figures that follow travel as separate elements
        /// and feed no total inside this class.
        /// </summary>
        private double emergencyRprAmt;

        private double fixedLabourPanMechAmt;

        private double fixedNonStdItemsAmt;

        private double hollowCavityLabour;

        private double hollowCavSealMatAmt;

        private double intermediateRepairCostsExVat;

        private double iREMaterial;

        /// <summary>
        /// The numbered labour amounts run from 2 to 5, and no member numbered 1 is declared. None
        /// of them feeds TotalLabourAmt or TotalLabourAmtExCP; those two are set on their own.
        /// </summary>
        private double labourAmt2;

        private double labourAmt3;

        private double labourAmt4;

        private double labourAmt5;

        private double labourPanelMechAmt;

        /// <summary>
        /// The increase and the decrease are stored as two separate values with no sign rule, so a
        /// negative number in either is kept and sent exactly as given.
        /// </summary>
        private double lbrAmtDecrease;

        private double lbrAmtIncrease;

        private double lbrDeductReUsePrts;

        private double measuringAmt;

        private double overAllDiscountAmt;

        private double panMechLabourDiscntAmount;

        /// <summary>
        /// The several parts figures and TotalPartsAmt further down are unrelated as far as this
        /// class goes. Changing one never updates another, so a caller that edits a parts figure
        /// must also recompute any total it sends.
        /// </summary>
        private double partsAmt;

        private double partsAmtCalmeZa;

        private double partsAmtBInpart;

        private double partsAmtInpart;

        private double partsSaving;

        private double pnlLabourServiceTaxAmt;

        private double polishingAmt;

        private double railageAmt;

        /// <summary>
        /// RepairCostAmt, RepairCostIncVatBefDed and VatAmtBefDed are each assigned on their own.
        /// The class does not check that a before-VAT cost plus its VAT equals the VAT-inclusive
        /// figure.
        /// </summary>
        private double repairCostAmt;

        private double repairCostIncVatBefDed;

        private double rustProofingAmt;

        private double salvageLabour;

        private double salvagePartsAmt;

        private double savings;

        private double specialLabour;

        private double subjectToCheckAmt;

        private double sundryPartsPcnt;

        private double supplementaryWorkAmt;

        private double totalAdditionalAmt;

        private double totalAdditionalAmtIncCP;

        private double totalExtrasAmt;

        private double totalLabourAmt;

        private double totalLabourAmtExCP;

        private double totalPaintMaterialAmt;

        private double totalPartsAmt;

        private double totUBHollowCavAmt;

        private double transportCost;

        private double upholsteryAmt;

        private double vatAmtBefDed;

        private double visualAlignmentAmt;

        /// <summary>
        /// The waste collection amounts, their percentages and their total follow the same rule as
        /// the other figures: none is derived from another, and the total is whatever was assigned.
        /// </summary>
        private double wasteCollectionPaintMat;

        private double wasteCollectionPctPaintMat;

        private double wasteCollectionPctSpareParts;

        private double wasteCollectionSpareParts;

        private double wasteCollectionTotalAmt;

        /// <summary>
        /// Order values start at 0 here and rise by one per member, ending at 70 on the last
        /// property. The serializer writes elements in Order sequence and expects them in that
        /// sequence on read. An element that arrives out of place is skipped, and since none is
        /// required, its figure silently stays 0. Keeping Order in step with the peer's schema is
        /// what stops values from being lost.
        /// </summary>
        [DataMember(Name = "AdhesiveSealMatAmt", IsRequired=false, Order=0)]
        public double AdhesiveSealMatAmt
        {
            // Getters return the stored value as it is, with no rounding. The serializer writes
            // doubles in round-trip form, so a value read from XML is the exact double the sender
            // wrote.
            get
            {
                return adhesiveSealMatAmt;
            }
            // The setter accepts any double, including negatives, NaN and infinities. NaN and the
            // infinities are written to XML as NaN, INF or -INF and are read back as the same
            // special values.
            set
            {
                adhesiveSealMatAmt = value;
            }
        }

        [DataMember(Name = "BettermentDedPartsAmt", IsRequired = false, Order = 1)]
        public double BettermentDedPartsAmt
        {
            get
            {
                return bettermentDedPartsAmt;
            }
            set
            {
                bettermentDedPartsAmt = value;
            }
        }

        [DataMember(Name = "BodyFillerAmt", IsRequired = false, Order = 2)]
        public double BodyFillerAmt
        {
            get
            {
                return bodyFillerAmt;
            }
            set
            {
                bodyFillerAmt = value;
            }
        }

        /// <summary>
        /// The two numbered CorrProtection figures are separate elements at Orders 3 and 4. Neither
        /// is combined with the other or with any total here.
        /// </summary>
        [DataMember(Name = "CorrProtection01Amt", IsRequired = false, Order = 3)]
        public double CorrProtection01Amt
        {
            get
            {
                return corrProtection01Amt;
            }
            set
            {
                corrProtection01Amt = value;
            }
        }

        [DataMember(Name = "CorrProtection02Amt", IsRequired = false, Order = 4)]
        public double CorrProtection02Amt
        {
            get
            {
                return corrProtection02Amt;
            }
            set
            {
                corrProtection02Amt = value;
            }
        }

        [DataMember(Name = " DeductionAdditionalAmt", IsRequired = false, Order = 5)]
        public double DeductionAdditionalAmt
        {
            get
            {
                return deductionAdditionalAmt;
            }
            set
            {
                deductionAdditionalAmt = value;
            }
        }

        /// <summary>
        /// The after-VAT and before-VAT deductions sit at Orders 6 and 7. Assigning one never
        /// adjusts the other.
        /// </summary>
        [DataMember(Name = "DeductionCAfterVatAmt", IsRequired = false, Order = 6)]
        public double DeductionCAfterVatAmt
        {
            get
            {
                return deductionCAfterVatAmt;
            }
            set
            {
                deductionCAfterVatAmt = value;
            }
        }

        [DataMember(Name = "DeductionCBeforeVatAmt", IsRequired = false, Order = 7)]
        public double DeductionCBeforeVatAmt
        {
            get
            {
                return deductionCBeforeVatAmt;
            }
            set
            {
                deductionCBeforeVatAmt = value;
            }
        }

        [DataMember(Name = "DeductionRepairCostPC", IsRequired = false, Order = 8)]
        public double DeductionRepairCostPC
        {
            get
            {
                return deductionRepairCostPC;
            }
            set
            {
                deductionRepairCostPC = value;
            }
        }

        [DataMember(Name = "DeductionReusePartsAmt", IsRequired = false, Order = 9)]
        public double DeductionReusePartsAmt
        {
            get
            {
                return deductionReusePartsAmt;
            }
            set
            {
                deductionReusePartsAmt = value;
            }
        }

        [DataMember(Name = "DepFiberglassAmt", IsRequired = false, Order = 10)]
        public double DepFiberglassAmt
        {
            get
            {
                return depFiberglassAmt;
            }
            set
            {
                depFiberglassAmt = value;
            }
        }

        [DataMember(Name = "DepGlassAmt", IsRequired = false, Order = 11)]
        public double DepGlassAmt
        {
            get
            {
                return depGlassAmt;
            }
            set
            {
                depGlassAmt = value;
            }
        }

        [DataMember(Name = "DepMetalAmt", IsRequired = false, Order = 12)]
        public double DepMetalAmt
        {
            get
            {
                return depMetalAmt;
            }
            set
            {
                depMetalAmt = value;
            }
        }

        [DataMember(Name = "DepOtherAmt", IsRequired = false, Order = 13)]
        public double DepOtherAmt
        {
            get
            {
                return depOtherAmt;
            }
            set
            {
                depOtherAmt = value;
            }
        }

        [DataMember(Name = "DepPlasticAmt", IsRequired = false, Order = 14)]
        public double DepPlasticAmt
        {
            get
            {
                return depPlasticAmt;
            }
            set
            {
                depPlasticAmt = value;
            }
        }

        /// <summary>
        /// DiscountPrePaidAmt, DiscountPrePaidPcnt and DiscountSoonPaidAmt occupy Orders 15 to 17.
        /// The class does not apply any of them to a cost figure.
        /// </summary>
        [DataMember(Name = "DiscountPrePaidAmt", IsRequired = false, Order = 15)]
        public double DiscountPrePaidAmt
        {
            get
            {
                return discountPrePaidAmt;
            }
            set
            {
                discountPrePaidAmt = value;
            }
        }

        [DataMember(Name = "DiscountPrePaidPcnt", IsRequired = false, Order = 16)]
        public double DiscountPrePaidPcnt
        {
            get
            {
                return discountPrePaidPcnt;
            }
            set
            {
                discountPrePaidPcnt = value;
            }
        }

        [DataMember(Name = "DiscountSoonPaidAmt", IsRequired = false, Order = 17)]
        public double DiscountSoonPaidAmt
        {
            get
            {
                return discountSoonPaidAmt;
            }
            set
            {
                discountSoonPaidAmt = value;
            }
        }

        [DataMember(Name = "EmergencyRprAmt", IsRequired = false, Order = 18)]
        public double EmergencyRprAmt
        {
            get
            {
                return emergencyRprAmt;
            }
            set
            {
                emergencyRprAmt = value;
            }
        }

        [DataMember(Name = "FixedLabourPanMechAmt", IsRequired = false, Order = 19)]
        public double FixedLabourPanMechAmt
        {
            get
            {
                return fixedLabourPanMechAmt;
            }
            set
            {
                fixedLabourPanMechAmt = value;
            }
        }

        [DataMember(Name = "FixedNonStdItemsAmt", IsRequired = false, Order = 20)]
        public double FixedNonStdItemsAmt
        {
            get
            {
                return fixedNonStdItemsAmt;
            }
            set
            {
                fixedNonStdItemsAmt = value;
            }
        }

        [DataMember(Name = "HollowCavityLabour", IsRequired = false, Order = 21)]
        public double HollowCavityLabour
        {
            get
            {
                return hollowCavityLabour;
            }
            set
            {
                hollowCavityLabour = value;
            }
        }

        [DataMember(Name = "HollowCavSealMatAmt", IsRequired = false, Order = 22)]
        public double HollowCavSealMatAmt
        {
            get
            {
                return hollowCavSealMatAmt;
            }
            set
            {
                hollowCavSealMatAmt = value;
            }
        }

        /// <summary>
        /// IntermediateRepairCostsExVat is not tied to RepairCostAmt or to any VAT figure; the
        /// serializer only copies it.
        /// </summary>
        [DataMember(Name = "IntermediateRepairCostsExVat", IsRequired = false, Order = 23)]
        public double IntermediateRepairCostsExVat
        {
            get
            {
                return intermediateRepairCostsExVat;
            }
            set
            {
                intermediateRepairCostsExVat = value;
            }
        }

        [DataMember(Name = "IREMaterial", IsRequired = false, Order = 24)]
        public double IREMaterial
        {
            get
            {
                return iREMaterial;
            }
            set
            {
                iREMaterial = value;
            }
        }

        /// <summary>
        /// These four properties hold Orders 25 to 28 in numeric sequence. A labour member inserted
        /// among them would need every later Order shifted, unless it takes a value above 70 and
        /// goes to the end.
        /// </summary>
        [DataMember(Name = "LabourAmt2", IsRequired = false, Order = 25)]
        public double LabourAmt2
        {
            get
            {
                return labourAmt2;
            }
            set
            {
                labourAmt2 = value;
            }
        }

        [DataMember(Name = "LabourAmt3", IsRequired = false, Order = 26)]
        public double LabourAmt3
        {
            get
            {
                return labourAmt3;
            }
            set
            {
                labourAmt3 = value;
            }
        }

        [DataMember(Name = "LabourAmt4", IsRequired = false, Order = 27)]
        public double LabourAmt4
        {
            get
            {
                return labourAmt4;
            }
            set
            {
                labourAmt4 = value;
            }
        }

        [DataMember(Name = "LabourAmt5", IsRequired = false, Order = 28)]
        public double LabourAmt5
        {
            get
            {
                return labourAmt5;
            }
            set
            {
                labourAmt5 = value;
            }
        }

        /// <summary>
        /// LabourPanelMechAmt, FixedLabourPanMechAmt and PanMechLabourDiscntAmount are three
        /// independent values. The discount is not subtracted from either labour figure inside this
        /// class.
        /// </summary>
        [DataMember(Name = "LabourPanelMechAmt", IsRequired = false, Order = 29)]
        public double LabourPanelMechAmt
        {
            get
            {
                return labourPanelMechAmt;
            }
            set
            {
                labourPanelMechAmt = value;
            }
        }

        [DataMember(Name = "LbrAmtDecrease", IsRequired = false, Order = 30)]
        public double LbrAmtDecrease
        {
            get
            {
                return lbrAmtDecrease;
            }
            set
            {
                lbrAmtDecrease = value;
            }
        }

        [DataMember(Name = "LbrAmtIncrease", IsRequired = false, Order = 31)]
        public double LbrAmtIncrease
        {
            get
            {
                return lbrAmtIncrease;
            }
            set
            {
                lbrAmtIncrease = value;
            }
        }

        [DataMember(Name = "LbrDeductReUsePrts", IsRequired = false, Order = 32)]
        public double LbrDeductReUsePrts
        {
            get
            {
                return lbrDeductReUsePrts;
            }
            set
            {
                lbrDeductReUsePrts = value;
            }
        }

        [DataMember(Name = "MeasuringAmt", IsRequired = false, Order = 33)]
        public double MeasuringAmt
        {
            get
            {
                return measuringAmt;
            }
            set
            {
                measuringAmt = value;
            }
        }

        /// <summary>
        /// OverAllDiscountAmt is not computed from the discount and deduction figures elsewhere in
        /// the class; it holds only what was assigned.
        /// </summary>
        [DataMember(Name = "OverAllDiscountAmt", IsRequired = false, Order = 34)]
        public double OverAllDiscountAmt
        {
            get
            {
                return overAllDiscountAmt;
            }
            set
            {
                overAllDiscountAmt = value;
            }
        }

        [DataMember(Name = "PanMechLabourDiscntAmount", IsRequired = false, Order = 35)]
        public double PanMechLabourDiscntAmount
        {
            get
            {
                return panMechLabourDiscntAmount;
            }
            set
            {
                panMechLabourDiscntAmount = value;
            }
        }

        [DataMember(Name = "PartsAmt", IsRequired = false, Order = 36)]
        public double PartsAmt
        {
            get
            {
                return partsAmt;
            }
            set
            {
                partsAmt = value;
            }
        }

        [DataMember(Name = "PartsAmtCalmeZa", IsRequired = false, Order = 37)]
        public double PartsAmtCalmeZa
        {
            get
            {
                return partsAmtCalmeZa;
            }
            set
            {
                partsAmtCalmeZa = value;
            }
        }

        [DataMember(Name = "PartsAmtBInpart", IsRequired = false, Order = 38)]
        public double PartsAmtBInpart
        {
            get
            {
                return partsAmtBInpart;
            }
            set
            {
                partsAmtBInpart = value;
            }
        }

        [DataMember(Name = "PartsAmtInpart", IsRequired = false, Order = 39)]
        public double PartsAmtInpart
        {
            get
            {
                return partsAmtInpart;
            }
            set
            {
                partsAmtInpart = value;
            }
        }

        /// <summary>
        /// PartsSaving and Savings further down are two separate values. Setting one leaves the
        /// other unchanged.
        /// </summary>
        [DataMember(Name = "PartsSaving", IsRequired = false, Order = 40)]
        public double PartsSaving
        {
            get
            {
                return partsSaving;
            }
            set
            {
                partsSaving = value;
            }
        }

        [DataMember(Name = "PnlLabourServiceTaxAmt", IsRequired = false, Order = 41)]
        public double PnlLabourServiceTaxAmt
        {
            get
            {
                return pnlLabourServiceTaxAmt;
            }
            set
            {
                pnlLabourServiceTaxAmt = value;
            }
        }

        [DataMember(Name = "PolishingAmt", IsRequired = false, Order = 42)]
        public double PolishingAmt
        {
            get
            {
                return polishingAmt;
            }
            set
            {
                polishingAmt = value;
            }
        }

        [DataMember(Name = "RailageAmt", IsRequired = false, Order = 43)]
        public double RailageAmt
        {
            get
            {
                return railageAmt;
            }
            set
            {
                railageAmt = value;
            }
        }

        [DataMember(Name = "RepairCostAmt", IsRequired = false, Order = 44)]
        public double RepairCostAmt
        {
            get
            {
                return repairCostAmt;
            }
            set
            {
                repairCostAmt = value;
            }
        }

        [DataMember(Name = "RepairCostIncVatBefDed", IsRequired = false, Order = 45)]
        public double RepairCostIncVatBefDed
        {
            get
            {
                return repairCostIncVatBefDed;
            }
            set
            {
                repairCostIncVatBefDed = value;
            }
        }

        [DataMember(Name = "RustProofingAmt", IsRequired = false, Order = 46)]
        public double RustProofingAmt
        {
            get
            {
                return rustProofingAmt;
            }
            set
            {
                rustProofingAmt = value;
            }
        }

        [DataMember(Name = "SalvageLabour", IsRequired = false, Order = 47)]
        public double SalvageLabour
        {
            get
            {
                return salvageLabour;
            }
            set
            {
                salvageLabour = value;
            }
        }

        [DataMember(Name = "SalvagePartsAmt", IsRequired = false, Order = 48)]
        public double SalvagePartsAmt
        {
            get
            {
                return salvagePartsAmt;
            }
            set
            {
                salvagePartsAmt = value;
            }
        }

        [DataMember(Name = "Savings", IsRequired = false, Order = 49)]
        public double Savings
        {
            get
            {
                return savings;
            }
            set
            {
                savings = value;
            }
        }

        [DataMember(Name = "SpecialLabour", IsRequired = false, Order = 50)]
        public double SpecialLabour
        {
            get
            {
                return specialLabour;
            }
            set
            {
                specialLabour = value;
            }
        }

        [DataMember(Name = "SubjectToCheckAmt", IsRequired = false, Order = 51)]
        public double SubjectToCheckAmt
        {
            get
            {
                return subjectToCheckAmt;
            }
            set
            {
                subjectToCheckAmt = value;
            }
        }

        /// <summary>
        /// SundryPartsPcnt is a plain double. The class does not fix whether 5 or 0.05 means five
        /// percent, so both sides must agree on the scale.
        /// </summary>
        [DataMember(Name = "SundryPartsPcnt", IsRequired = false, Order = 52)]
        public double SundryPartsPcnt
        {
            get
            {
                return sundryPartsPcnt;
            }
            set
            {
                sundryPartsPcnt = value;
            }
        }

        [DataMember(Name = "SupplementaryWorkAmt", IsRequired = false, Order = 53)]
        public double SupplementaryWorkAmt
        {
            get
            {
                return supplementaryWorkAmt;
            }
            set
            {
                supplementaryWorkAmt = value;
            }
        }

        [DataMember(Name = "TotalAdditionalAmt", IsRequired = false, Order = 54)]
        public double TotalAdditionalAmt
        {
            get
            {
                return totalAdditionalAmt;
            }
            set
            {
                totalAdditionalAmt = value;
            }
        }

        /// <summary>
        /// TotalAdditionalAmtIncCP is a separate figure from TotalAdditionalAmt. Setting one leaves
        /// the other at whatever it held.
        /// </summary>
        [DataMember(Name = "TotalDeductionAmt", IsRequired = false, Order = 55)]
        public double TotalAdditionalAmtIncCP
        {
            get
            {
                return totalAdditionalAmtIncCP;
            }
            set
            {
                totalAdditionalAmtIncCP = value;
            }
        }

        [DataMember(Name = "TotalExtrasAmt", IsRequired = false, Order = 56)]
        public double TotalExtrasAmt
        {
            get
            {
                return totalExtrasAmt;
            }
            set
            {
                totalExtrasAmt = value;
            }
        }

        [DataMember(Name = "TotalLabourAmt", IsRequired = false, Order = 57)]
        public double TotalLabourAmt
        {
            get
            {
                return totalLabourAmt;
            }
            set
            {
                totalLabourAmt = value;
            }
        }

        /// <summary>
        /// TotalLabourAmtExCP and TotalLabourAmt are likewise independent. The class does not
        /// subtract anything to get one from the other.
        /// </summary>
        [DataMember(Name = "TotalLabourAmtExCP", IsRequired = false, Order = 58)]
        public double TotalLabourAmtExCP
        {
            get
            {
                return totalLabourAmtExCP;
            }
            set
            {
                totalLabourAmtExCP = value;
            }
        }

        [DataMember(Name = "TotalPaintMaterialAmt", IsRequired = false, Order = 59)]
        public double TotalPaintMaterialAmt
        {
            get
            {
                return totalPaintMaterialAmt;
            }
            set
            {
                totalPaintMaterialAmt = value;
            }
        }

        [DataMember(Name = "TotalPartsAmt", IsRequired = false, Order = 60)]
        public double TotalPartsAmt
        {
            get
            {
                return totalPartsAmt;
            }
            set
            {
                totalPartsAmt = value;
            }
        }

        [DataMember(Name = "TotUBHollowCavAmt", IsRequired = false, Order = 61)]
        public double TotUBHollowCavAmt
        {
            get
            {
                return totUBHollowCavAmt;
            }
            set
            {
                totUBHollowCavAmt = value;
            }
        }

        [DataMember(Name = "TransportCost", IsRequired = false, Order = 62)]
        public double TransportCost
        {
            get
            {
                return transportCost;
            }
            set
            {
                transportCost = value;
            }
        }

        [DataMember(Name = "UpholsteryAmt", IsRequired = false, Order = 63)]
        public double UpholsteryAmt
        {
            get
            {
                return upholsteryAmt;
            }
            set
            {
                upholsteryAmt = value;
            }
        }

        /// <summary>
        /// VatAmtBefDed is not calculated from any amount or rate here. A sender that changes a
        /// cost figure must recompute and assign this value itself.
        /// </summary>
        [DataMember(Name = "VatAmtBefDed", IsRequired = false, Order = 64)]
        public double VatAmtBefDed
        {
            get
            {
                return vatAmtBefDed;
            }
            set
            {
                vatAmtBefDed = value;
            }
        }

        [DataMember(Name = "VisualAlignmentAmt", IsRequired = false, Order = 65)]
        public double VisualAlignmentAmt
        {
            get
            {
                return visualAlignmentAmt;
            }
            set
            {
                visualAlignmentAmt = value;
            }
        }

        [DataMember(Name = "WasteCollectionPaintMat", IsRequired = false, Order = 66)]
        public double WasteCollectionPaintMat
        {
            get
            {
                return wasteCollectionPaintMat;
            }
            set
            {
                wasteCollectionPaintMat = value;
            }
        }

        /// <summary>
        /// The two Pct properties store percentages as plain doubles with no range check. Nothing
        /// here applies them to the paint material or spare parts amounts.
        /// </summary>
        [DataMember(Name = "WasteCollectionPctPaintMat", IsRequired = false, Order = 67)]
        public double WasteCollectionPctPaintMat
        {
            get
            {
                return wasteCollectionPctPaintMat;
            }
            set
            {
                wasteCollectionPctPaintMat = value;
            }
        }

        [DataMember(Name = "WasteCollectionPctSpareParts", IsRequired = false, Order = 68)]
        public double WasteCollectionPctSpareParts
        {
            get
            {
                return wasteCollectionPctSpareParts;
            }
            set
            {
                wasteCollectionPctSpareParts = value;
            }
        }

        [DataMember(Name = "WasteCollectionSpareParts", IsRequired = false, Order = 69)]
        public double WasteCollectionSpareParts
        {
            get
            {
                return wasteCollectionSpareParts;
            }
            set
            {
                wasteCollectionSpareParts = value;
            }
        }

        /// <summary>
        /// WasteCollectionTotalAmt equals the sum of the paint material and spare parts amounts
        /// only if the sender made it so. A member added after this one should take Order 71 or
        /// higher, so that every existing element keeps its position.
        /// </summary>
        [DataMember(Name = "WasteCollectionTotalAmt", IsRequired = false, Order = 70)]
        public double WasteCollectionTotalAmt
        {
            get
            {
                return wasteCollectionTotalAmt;
            }
            set
            {
                wasteCollectionTotalAmt = value;
            }
        }
    }
}
