/*
 * Works out VAT, overall discount, depreciation and the split of liability for each calculation of
 * an assessment. CalculateLabourMaterialPaintVAT reads the rate, policy and first India claim,
 * then walks every Calculation, writing its totals and the per-material depreciation fields of its
 * GeneralCosts. SplitMaterialByDepreciation prices each depreciation item through GetPartValue,
 * and GetTotalMaterial sums the resulting per-material amounts.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Garvidor.Persistence;
using Garvidor.Enterprise.Business.TTSEngineServices;

namespace Garvidor.Enterprise.Business
{
    public class IndiaCalc
    {
        public void CalculateLabourMaterialPaintVAT(AssessmentDocument document)
        {
            Assessment assessment = (Assessment)document.Root;
            DamageEstimate damageEst = assessment.DamageEstimate;
            Rate rate = damageEst.Rate;
            Policy policy = assessment.Policy;
            // Only the first India claim is used, or null when the list is empty.
            IndiaClaim claim = assessment.IndiaClaim.Count > 0 ? assessment.IndiaClaim[0] : null;

            // All three VAT rate attributes must hold a value, or no calculation is touched; rates
            // are percentages turned into fractions, so 18 becomes 0.18.
            if (rate.Attributes["LabourVATRate"].Value != null && rate.Attributes["MaterialVATRate"].Value != null && rate.Attributes["PaintMatVATRate"].Value != null)
            {
                foreach (Calculation calc in damageEst.Calculation)
                {
                    calc.LabourVATPcnt = rate.LabourVATRate / 100;
                    calc.MaterialVATPcnt = rate.MaterialVATRate / 100;
                    calc.PaintMatVATPcnt = rate.PaintMatVATRate / 100;

                    // Discounts are stored as negative amounts: a paint and material total of 1000
                    // with a 10% discount gives -100, then 900 after discount, 162 VAT at 18% and
                    // 1062 in all.
                    double overallDisc = 0.0d;
                    if (!rate.IsNull.OverallDiscountPcnt)
                        overallDisc = rate.OverallDiscountPcnt / 100;

                    Currency[] materialDepAmount = SplitMaterialByDepreciation(damageEst, calc, rate);

                    GeneralCosts gen = calc.GeneralCosts;
                    PaintCosts pCost = calc.PaintCosts;

                    //	PC.17 - Paint & Material Total Inc Discount
                    calc.PCTotalPaintMat = pCost.LabourPaintAmt + gen.TotalPaintMaterialAmt;
                    calc.PCPaintMatOverDisc = calc.PCTotalPaintMat * overallDisc * -1;
                    calc.PCTotalPaintMatPostDisc = calc.PCTotalPaintMat + calc.PCPaintMatOverDisc;
                    calc.PaintMatVATAmount = calc.PCTotalPaintMatPostDisc * calc.PaintMatVATPcnt;
                    calc.PCTotalPaintMatIncVATDisc = calc.PCTotalPaintMatPostDisc + calc.PaintMatVATAmount;

                    //	PC.4 & PC.17 & H1-H24 - Labour Total Inc. Disc & VAT
                    Currency labourOnly = gen.TotalLabourAmt + gen.TotalExtrasAmt - pCost.LabourPaintAmt;
                    calc.PCTotalLabour = gen.TotalLabourAmt + gen.TotalExtrasAmt + calc.PCTotalPaintMat;
                    calc.PCLabourOverDisc = labourOnly * overallDisc * -1 + calc.PCPaintMatOverDisc;
                    calc.PCTotalLabPostDisc = calc.PCTotalLabour + calc.PCLabourOverDisc;
                    // Taking the paint discount back out leaves only the discount on labourOnly,
                    // since paint VAT is already in PaintMatVATAmount and is added separately on
                    // the next line.
                    calc.LabourVATAmount = ((labourOnly + calc.PCLabourOverDisc - calc.PCPaintMatOverDisc) * calc.LabourVATPcnt);
                    calc.PCTotalLabIncVATDisc = calc.PCTotalLabPostDisc + calc.LabourVATAmount + calc.PaintMatVATAmount;

                    // Each bucket is read by the enum's integer value, matching how
                    // SplitMaterialByDepreciation filled the array.
                    gen.DepOtherAmt = materialDepAmount[(int)MaterialTypeEnum.Unknown];
                    gen.DepMetalAmt = materialDepAmount[(int)MaterialTypeEnum.Metal];
                    gen.DepGlassAmt = materialDepAmount[(int)MaterialTypeEnum.Glass];
                    gen.DepFiberglassAmt = materialDepAmount[(int)MaterialTypeEnum.Fibreglass];
                    gen.DepPlasticAmt = materialDepAmount[(int)MaterialTypeEnum.Plastic];

                    //	PC.24 - Total Material, Incl. Additional
                    calc.PCAdditionalMaterial = (gen.TotalAdditionalAmt - gen.TotalExtrasAmt);
                    calc.PCTotalMaterial = gen.TotalPartsAmt + calc.PCAdditionalMaterial;
                    calc.PCMaterialOverDisc = calc.PCTotalMaterial * overallDisc * -1;
                    calc.PCTotalMatPostDisc = calc.PCTotalMaterial + calc.PCMaterialOverDisc;
                    calc.MaterialVATAmount = calc.PCTotalMatPostDisc * calc.MaterialVATPcnt;
                    calc.PCTotalMatIncVATDisc = calc.PCTotalMatPostDisc + calc.MaterialVATAmount;

                    // PCTotalDepreciation
                    calc.PCTotalDepreciation = GetTotalMaterial(materialDepAmount);

                    // Grand Totals, includes other
                    calc.PCGrandTotalIncVAT = calc.PCTotalLabIncVATDisc + calc.PCTotalMatIncVATDisc;

                    //	PC.? - Insurers Liability
                    calc.PCInsurersLiability = calc.PCGrandTotalIncVAT - calc.PCTotalDepreciation;
                    if(!policy.IsNull.Excess)calc.PCInsurersLiability = calc.PCInsurersLiability - policy.Excess;
                    if (!claim.IsNull.ExcessImposed)calc.PCInsurersLiability = calc.PCInsurersLiability - claim.ExcessImposed;
                    if (!claim.IsNull.ExcessVoluntary) calc.PCInsurersLiability = calc.PCInsurersLiability - claim.ExcessVoluntary;

                    //	PC.? - Insured Liability
                    calc.PCInsuredLiability = calc.PCTotalDepreciation;
                    if (!policy.IsNull.Excess) calc.PCInsuredLiability = calc.PCInsuredLiability + policy.Excess;
                    if (!claim.IsNull.ExcessImposed) calc.PCInsuredLiability = calc.PCInsuredLiability + claim.ExcessImposed;
                    if (!claim.IsNull.ExcessVoluntary) calc.PCInsuredLiability = calc.PCInsuredLiability + claim.ExcessVoluntary;
                }
            }
        }

        /// <summary>
        /// Sums the per-material depreciation; an empty array gives zero.
        /// </summary>
        static private Currency GetTotalMaterial(Currency[] materialDepAmount)
        {
            Currency result = 0;
            foreach (Currency amt in materialDepAmount) result += amt;
            return result;
        }

        private static Currency[] SplitMaterialByDepreciation(DamageEstimate damageEst, Calculation calc, Rate rate)
        {
            // One slot per enum value, indexed by the value's integer, which needs the enum values
            // to run from zero without gaps.
            Currency[] materialDepAmount = new Currency[Enum.GetValues(typeof(MaterialTypeEnum)).Length];

            Currency partValue;
            double amount;
            double betterment = 0.0d;
            double overallDisc = 0.0d;

            if (!rate.IsNull.OverallDiscountPcnt) overallDisc = rate.OverallDiscountPcnt / 100;

            foreach (ItemDepreciation itemDep in damageEst.ItemDepreciation)
            {
                // Only items whose IsGenerated is set are depreciated.
                if (!itemDep.IsNull.IsGenerated)
                {
                    partValue = GetPartValue(calc, itemDep.GuideNumber, itemDep.Description);
                    betterment = 0.0d;
                    if (!itemDep.IsNull.BettermentPcnt) betterment = itemDep.BettermentPcnt / 100;

                    // A part worth 250.00 with 15% betterment gives 37.50, rounded to two places
                    // away from zero.
                    amount = Math.Round((double)(partValue * betterment), 2, MidpointRounding.AwayFromZero);
                    materialDepAmount[(int)itemDep.MaterialType] += amount;
                }
            }
            foreach (MaterialTypeEnum materialEnum in Enum.GetValues(typeof(MaterialTypeEnum)))
            {
                // Each bucket is discounted and then has material VAT added, each step rounded on
                // its own: 37.50 less 10% is 33.75, plus 18% VAT (6.075, rounded to 6.08) gives
                // 39.83.
                materialDepAmount[(int)materialEnum] = materialDepAmount[(int)materialEnum] - Math.Round((double)(materialDepAmount[(int)materialEnum] * overallDisc), 2, MidpointRounding.AwayFromZero);
                materialDepAmount[(int)materialEnum] = materialDepAmount[(int)materialEnum] + Math.Round((double)(materialDepAmount[(int)materialEnum] * (rate.MaterialVATRate / 100)), 2, MidpointRounding.AwayFromZero);
            }
            return materialDepAmount;
        }

        /// <summary>
        /// Returns the amount of the first ValidPart with the guide number; for guide number 1000
        /// the description must also match exactly. Gives zero when nothing matches.
        /// </summary>
        static private Currency GetPartValue(Calculation calc, int aGuideNo, string aDesc)
        {
            Currency partValue = 0;
            foreach (Part part in calc.Part)
            {
                if (aGuideNo == part.GuideNumber)
                {
                    if (part is ValidPart)
                    {
                        ValidPart validPart = (ValidPart)part;
                        if (aGuideNo != 1000 || string.Compare(aDesc, validPart.DescriptionText) == 0)
                        {
                            partValue = validPart.Amount;
                            break;
                        }
                    }
                }
            }
            return partValue;
        }
    }
}
