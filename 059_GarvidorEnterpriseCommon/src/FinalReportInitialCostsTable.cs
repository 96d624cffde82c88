/*
 * Renders the initial-costs section of a final report as an HTML table, as a rule parameter whose
 * Substitute returns the markup. It lists the parts of the final assessment's Normal calculation
 * that also appear, by guide number, in the first-auth assessment's Normal calculation. Each row
 * is delegated to FinalCostingCommon.AddRow, which adds into this instance's quoted and actual
 * totals. A totals block follows, with sundries taken from the first-auth calculation's general
 * costs. Both documents are set once in the constructor and read on each Substitute call.
 */
using System.Text;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using System.Web;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Common
{
  public  class FinalReportInitialCostsTable : RuleParameter
    {

        /// <summary>
        /// Running sums that AddRow increases through ref arguments. They start at zero when the
        /// instance is built, and Substitute does not clear them.
        /// </summary>
        private Currency m_QuotedTotal = new Currency(0.0);
        private Currency m_ActualTotal = new Currency(0.0);

        private EntityDocument m_AssessmentDocument;
        /// <summary>
        /// May be null. In that case no part counts as first-auth, the table holds only its header
        /// rows, and the totals block is skipped.
        /// </summary>
        private EntityDocument m_FirstAuthAssessmentDocument;
        public FinalReportInitialCostsTable(string sInitialCostsTable, EntityDocument AssessmentDocument,EntityDocument FirstAuthAssessment)
            : base(sInitialCostsTable, "FinalReportInitialCostsTable")
        {
            m_AssessmentDocument = AssessmentDocument;
            m_FirstAuthAssessmentDocument = FirstAuthAssessment;

        }
        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            Assessment asmt = m_AssessmentDocument.Root as Assessment;
            Assessment firstAuth = null;
            Calculation calcFirst = null;
            // Only a present first-auth document yields a calculation to compare against;
            // otherwise calcFirst stays null.
            bool FirstAuthFlag = m_FirstAuthAssessmentDocument != null;
            if (FirstAuthFlag)
            {
                firstAuth = m_FirstAuthAssessmentDocument.Root as Assessment;
                calcFirst = firstAuth.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);
            }
            // The symbol prefixes every amount, so an unset symbol gives bare numbers.
            string symbol = !asmt.CurrencyDefinition.IsNull.Symbol ? asmt.CurrencyDefinition.Symbol : string.Empty;
            Calculation calcFinal = asmt.DamageEstimate.Calculation.FindEntity("CalculationType",CalculationTypeEnum.Normal);
            Currency assessmentMarkUp = AssessmentHelperCommon.GetPCMarkUpFromAssessment(asmt);
            StringBuilder sb = new StringBuilder(1000);

            //FirstPart 
            sb.Append("<table class='InfoText' border='0' cellpadding='1' cellspacing='0' style='border-collapse: collapse' bordercolor='#111111' width='100%' >");

            sb.Append("<tr>");
            sb.Append(" <td>&nbsp;</td>");
            sb.Append("</tr>");
            
            
            // Nine header columns, matching the nine cells AddRow writes for each part.
            sb.Append(" <tr>");
            sb.Append("<td width='15%' class='PromptText'>Description</td>");
            sb.Append("<td width='10%' class='PromptText'>OEM</td>");
            sb.Append("<td width='10%' class='PromptText'>DISC</td>");
            sb.Append("<td width='10%' class='PromptText'>NET</td>");
            sb.Append("<td width='10%' class='PromptText'>Landing</td>");
            sb.Append("<td width='10%' class='PromptText'>Mark- up</td>");
            sb.Append("<td width='10%' class='PromptText'>Quoted</td>");
            sb.Append("<td width='10%' class='PromptText'>Actual</td>");
            sb.AppendFormat("<td   width='5%' align='right'>&nbsp;</td>");
            sb.Append("</tr>");
            // Counts only the rows actually written, so the striping alternates without gaps left
            // by skipped parts.
            int rowCount = 0;
            foreach (Part part in calcFinal.Part)
            {
                // Keeps only ValidParts whose guide number is in the first-auth calculation; other
                // part kinds are skipped.
                if (part is ValidPart && FinalCostingCommon.IsPartInFirstAuth(part as ValidPart, calcFirst) )
                {
                    sb.Append(FinalCostingCommon.AddRow(part as ValidPart, asmt, assessmentMarkUp, rowCount, symbol,ref m_QuotedTotal,ref m_ActualTotal));
                    rowCount++;
                }
            }

            // The totals block needs the first-auth calculation because the sundry percentage
            // comes from its general costs.
            if (calcFirst != null && calcFirst.GeneralCosts != null)
            {
                Currency quotedSundry = new Currency(0.0);
                Currency actualSundry = new Currency(0.0);
                // A missing or non-positive percentage leaves both sundries at zero and omits the
                // Total and Sundries rows, but Total Cost is still written.
                if (!calcFirst.GeneralCosts.IsNull.SundryPartsPcnt && calcFirst.GeneralCosts.SundryPartsPcnt > 0.00)
                {
                    // Sundries are a percentage of the row totals: a quoted total of 1000 at 5
                    // gives 10 × 5 = 50.
                    quotedSundry = new Currency(((double)m_QuotedTotal / 100) * calcFirst.GeneralCosts.SundryPartsPcnt);
                    actualSundry = new Currency(((double)m_ActualTotal / 100) * calcFirst.GeneralCosts.SundryPartsPcnt);
                    sb.Append(" <tr>");
                    sb.Append("<td width='15%' class='PromptText'>Total</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.AppendFormat(" <td  width='10%' align='right'>{1}{0}</td>",m_QuotedTotal.ToString(),symbol);
                    sb.AppendFormat(" <td  width='10%' align='right'>{1}{0}</td>", m_ActualTotal.ToString(), symbol);
                    sb.AppendFormat("<td   width='5%' align='right'>&nbsp;</td>");
                    sb.Append("</tr>");
                    sb.Append(" <tr>");
                    sb.AppendFormat("<td width='15%'>Sundries @ {0}%</td>", calcFirst.GeneralCosts.SundryPartsPcnt.ToString());
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                    sb.AppendFormat(" <td width='10%' align='right'>{1}{0}</td>",quotedSundry.ToString(),symbol);
                    sb.AppendFormat(" <td  width='10%' align='right'>{1}{0}</td>", actualSundry.ToString(), symbol);
                    sb.AppendFormat("<td   width='5%' align='right'>&nbsp;</td>");
                    sb.Append("</tr>");
                }
                sb.Append(" <tr>");
                sb.Append("<td width='15%'>Total Cost</td>");
                sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                sb.Append("<td width='10%' class='PromptText'>&nbsp;</td>");
                // Total Cost adds each sundry to its total; from the example, 1000 + 50 = 1050.
                // With no sundries it equals the row totals.
                sb.AppendFormat(" <td  width='10%' align='right'>{1}{0}</td>", (m_QuotedTotal + (Currency)double.Parse(quotedSundry.ToString())).ToString(), symbol);
                sb.AppendFormat(" <td  width='10%' align='right'>{1}{0}</td>", (m_ActualTotal + (Currency)double.Parse(actualSundry.ToString())).ToString(), symbol);
                sb.AppendFormat("<td   width='5%' align='right'>&nbsp;</td>");
                sb.Append("</tr>");
            }
            sb.Append(" </table>");
                           return sb.ToString();
        }
    }
}
