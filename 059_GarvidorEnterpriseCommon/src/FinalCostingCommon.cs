/*
 * Shared helpers for the final costing report tables. They check whether a part of the final
 * calculation was already in the first-auth calculation, find the salvage part that shares its
 * guide number, and render one HTML row of pricing figures for it. AddRow prices a part from its
 * salvage part when one exists, and otherwise from the part's own amount. It adds the row's quoted
 * and actual figures into totals that the caller passes by ref, so the caller owns the running
 * sums.
 */
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Persistence.XmlPersistence;
using System.Web;
namespace Garvidor.Enterprise.Common
{
    internal static class FinalCostingCommon
    {
        /// <summary>
        /// Compares only against ValidPart entries, by GuideNumber. A null calculation yields
        /// false, so with no first-auth data every part counts as absent.
        /// </summary>
        internal static bool IsPartInFirstAuth(ValidPart partCurrent,Calculation calcFirst)
        {
            bool retVal = false;
            if (calcFirst != null)
            {
                foreach (Part part in calcFirst.Part)
                {
                    if (part is ValidPart)
                    {
                        if ((part as ValidPart).GuideNumber == partCurrent.GuideNumber)
                            retVal = true;

                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Searches every repair of the damage estimate and returns the first salvage part with the
        /// same guide number, or null when none matches; later duplicates are ignored.
        /// </summary>
        internal static SalvagePart GetAssociatedSalvagePart(ValidPart part, Assessment asmt)
        {

            foreach (Repair repair in asmt.DamageEstimate.Repair)
            {
                foreach (SalvagePart sp in repair.SalvagePart)
                {
                    if (sp.GuideNumber == part.GuideNumber)
                    {
                        return sp;
                    }
                }
            }
            return null;
        }
        internal static string AddRow(ValidPart part, Assessment asmt, Currency assessmentMarkUp, int rowCount, string currSymbol, ref Currency quotedTotal, ref Currency actualTotal)
        {
            StringBuilder HTMLString = new StringBuilder(1000);
            // Even rows are grey and odd rows are white, so the caller's row count drives the
            // striping.
            string bgColor = rowCount % 2 == 0 ? "#EEEEEE" : "#FFFFFF";
            SalvagePart sp = GetAssociatedSalvagePart(part, asmt);
            Currency markUp=AssessmentHelperCommon.GetPCMarkUpForSalvagePart(sp,assessmentMarkUp);
            // The net price is the discounted OEM amount when a salvage part exists; otherwise it
            // is the part's own amount, undiscounted.
            Currency netPrice = sp != null ? GetNetPrice(sp) : part.Amount;
            Currency quotedPrice = GetQuotedPrice(netPrice, markUp);
            quotedTotal += (Currency)double.Parse(quotedPrice.ToString());
            actualTotal += part.Amount;
            HTMLString.AppendFormat("<tr >");
            HTMLString.AppendFormat("<td bgcolor='{1}'>{0}</td>", HttpUtility.HtmlEncode(part.DescriptionText),bgColor);
            // The OEM column falls back from the salvage part's OEM amount, to the part's OEM
            // amount, to the part's amount.
            HTMLString.AppendFormat("<td bgcolor='{1}' align='right'>{2}{0}</td>", sp != null && sp.OEMAmount!=null?sp.OEMAmount.ToString():!part.IsNull.OemAmt? part.OemAmt.ToString():part.Amount.ToString(),bgColor,currSymbol);
            HTMLString.AppendFormat("<td bgcolor='{1}' align='right'>{0}%</td>", sp != null ? sp.DiscountPC.ToString() : "0.00", bgColor);
            HTMLString.AppendFormat("<td bgcolor='{1}' align='right'>{2}{0}</td>", netPrice.ToString(), bgColor,currSymbol);
            // The Landing column uses the helper's net salvage amount only when the salvage part
            // has an amount set; otherwise it repeats the part's amount.
            HTMLString.AppendFormat("<td bgcolor='{1}' align='right'>{2}{0}</td>",sp!=null && !sp.IsNull.Amount? AssessmentHelperCommon.GetNetSalvagePartAmount(sp).ToString() : part.Amount.ToString(), bgColor,currSymbol);
            HTMLString.AppendFormat("<td bgcolor='{1}' align='right'>{0}%</td>", markUp.ToString(), bgColor);
            HTMLString.AppendFormat("<td bgcolor='{1}' align='right'>{2}{0}</td>", quotedPrice.ToString(), bgColor, currSymbol);
            HTMLString.AppendFormat("<td bgcolor='{1}' align='right'>{2}{0}</td>", part.Amount.ToString(), bgColor,currSymbol);
            HTMLString.AppendFormat("<td bgcolor='{1}'  width='5%' align='right'>{0}</td>", !part.IsNull.AmountIndicator ? part.AmountIndicator : string.Empty, bgColor);
            HTMLString.Append("</tr>");
            return HTMLString.ToString();
        }

        /// <summary>
        /// Adds markUp percent on top of the net price: net 200 at 15 gives 200 + 2 × 15 = 230.
        /// </summary>
        private static Currency GetQuotedPrice(Currency netPrice, Currency markUp)
        {
            Currency retVal = new Currency(0.0);
            retVal = (Currency)(double)netPrice + (Currency)((double)netPrice / 100) * markUp;
            return retVal;
        }
        /// <summary>
        /// Subtracts the discount percentage from the OEM amount: 500 at 10 gives 500 − 50 = 450.
        /// </summary>
        private static Currency GetNetPrice(SalvagePart sp)
        {
            Currency retVal = new Currency(0.0);
            retVal = (Currency)((double)sp.OEMAmount - (((double)sp.DiscountPC / 100) * (double)sp.OEMAmount));
            return retVal;
        }

    }
}
