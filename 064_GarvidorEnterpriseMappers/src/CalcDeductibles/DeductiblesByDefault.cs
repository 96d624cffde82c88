using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.CalcDeductibles
{
    /// <summary>
    /// The deductible held in the claim's FIRNumber (code and value from position 3 on, read by Deductible):
    /// DA a percentage and FA a fixed amount before VAT, DE a percentage and FF a fixed amount after VAT.
    /// The percentage is taken of the claim damage.
    /// </summary>
    public class DeductiblesByDefault : IDeductibles
    {
        public void ApplyDeductiblesToAssessment(Calculation calc, Assessment assessment, double claimDamage)
        {
            if (calc == null || assessment.Claim == null || assessment.Claim.IsNull.FIRNumber
                || assessment.Claim.FIRNumber.Length != 30)
                return;

            Deductible deductible = new Deductible(assessment.Claim.FIRNumber.Substring(3, 27), claimDamage);
            if (!deductible.GenerateDeductible())
                return;

            Currency amount = (Currency)(decimal)deductible.Amount;
            GeneralCosts costs = calc.GeneralCosts;
            Currency totalAfterExcess;
            if (deductible.DecutibleCode == "DA" || deductible.DecutibleCode == "FA")
            {
                costs.DeductionCBeforeVatPcnt = deductible.Percentage;
                costs.DeductionCBeforeVatAmt = amount;
                Currency excludingVAT = calc.GrandTotalExcludingVAT - amount;
                totalAfterExcess = excludingVAT + excludingVAT * (Currency)(calc.VATPcnt / 100);
            }
            else
            {
                costs.DeductionCAfterVatPcnt = deductible.Percentage;
                costs.DeductionCAfterVatAmt = amount;
                totalAfterExcess = calc.GrandTotalIncludingVAT - amount;
            }
            costs.TotalDeductionAmt = amount;
            calc.ExcessAmt = amount;
            calc.GrandTotalAfterExcessAmt = totalAfterExcess;
        }
    }
}
