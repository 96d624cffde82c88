using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Static common methods 
    /// </summary>
    public static class AssessmentHelperCommon
    {
        /// <summary>
        /// Gets a PC mark up from assessment.
        /// </summary>
        /// <param name="assessment">The assessment.</param>
        /// <returns></returns>
        public static Currency GetPCMarkUpFromAssessment(Assessment assessment)
        {
            Currency markUp = new Currency(0d);
            Rate rate = assessment.DamageEstimate.Rate;
            if (rate != null)
            {
                foreach (IDBlockCode idBlock in rate.IDBlockCode)
                {
                    if (idBlock.BlockCode == 23)
                    {
                        markUp = idBlock.Value;
                    }
                }
            }
            return markUp;
        }

        /// <summary>
        /// Gets the net salvage part amount.
        /// </summary>
        /// <param name="sp">The sp.</param>
        /// <returns></returns>
        public static Currency GetNetSalvagePartAmount(SalvagePart sp)
        {
            Currency vat = new Currency(0d);

            if (!sp.IsNull.DiscountPC)
            {
                //the net amount is the amount - (the amount/100)*discount
                vat = sp.Amount - ((sp.Amount / 100) * sp.DiscountPC);
            }
            else
            {
                vat = sp.Amount;
            }

            return vat;
        }

        /// <summary>
        /// Gets the PC mark up for salvage part.
        /// </summary>
        /// <param name="salvagePart">The salvage part.</param>
        /// <param name="assessmentMarkUp">The assessment mark up.</param>
        /// <returns></returns>
        public static Currency GetPCMarkUpForSalvagePart(SalvagePart salvagePart, Currency assessmentMarkUp)
        {
            if (salvagePart == null)
            {
                return assessmentMarkUp;
            }

            Currency markup;

            if (!salvagePart.IsNull.MarkUP)
            {
                markup = salvagePart.MarkUP;
            }
            else
            {
                markup = assessmentMarkUp;
            }

            return markup;
        }


        /// <summary>
        /// Returns the Total Paint for a Calculation
        /// </summary>
        /// <param name="calc"></param>
        /// <returns></returns>
        public static Currency GetTotalPaint(Calculation calc)
        {
            Currency totalPaint = new Currency(0d);

            if (calc != null)
            {
                if (calc.PaintCosts != null)
                {
                    if (!calc.PaintCosts.IsNull.LabourPaintAmt)
                    {
                        totalPaint += calc.PaintCosts.LabourPaintAmt;
                    }
                    if (!calc.PaintCosts.IsNull.FixedLabourPaintAmt)
                    {
                        totalPaint += calc.PaintCosts.FixedLabourPaintAmt;
                    }
                }

                if (calc.GeneralCosts != null)
                {
                    if (!calc.GeneralCosts.IsNull.TotalPaintMaterialAmt)
                    {
                        totalPaint += calc.GeneralCosts.TotalPaintMaterialAmt;
                    }
                }
            }
            return totalPaint;
        }

    }


}
