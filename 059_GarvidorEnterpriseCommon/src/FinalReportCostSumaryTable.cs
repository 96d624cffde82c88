/*
 * Builds an HTML cost summary table that compares the current assessment with an optional
 * first-authorised assessment, side by side. Substitute reads the Normal calculation of each
 * assessment and writes one row per figure: labour, paint, parts, totals without and with VAT,
 * VAT, excess and grand total. When that assessment or its Normal calculation is absent, the
 * first-auth column is filled with non-breaking spaces. GetExcess supplies the excess value for
 * both columns. The finished table is returned as the whole result, so none of sParameter's other
 * text is kept.
 */
using System.Text;
using System.Drawing.Drawing2D;

using Garvidor.Common.Configuration;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;
using Garvidor.Persistence.OraclePersistence;

namespace Garvidor.Enterprise.Common
{
    public class FinalReportCostSumaryTable : RuleParameter
    {
        #region Fields

        /// <summary>
        /// Assessment whose figures fill the Current column; its root must be an Assessment.
        /// </summary>
        private EntityDocument m_AssessmentDocument;
        /// <summary>
        /// Null means there is no first authorisation, and the 1st Auth column stays blank.
        /// </summary>
        private EntityDocument m_FirstAuthAssessmentDocument;
        #endregion

        #region Constructors

        public FinalReportCostSumaryTable
            (string sCostSumaryTable, EntityDocument AssessmentDocument, EntityDocument FirstAuthAssessmentDocument)
            : base(sCostSumaryTable, "FinalReportCostSumaryTable")
        {
            m_AssessmentDocument = AssessmentDocument;
            m_FirstAuthAssessmentDocument = FirstAuthAssessmentDocument;
        }
        #endregion

        #region Methods                    

        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            // The root entity is cast to Assessment, so a document with another root type throws
            // InvalidCastException.
            Assessment _CurrentAssessment               = (Assessment)m_AssessmentDocument.Root;
            Assessment _FirstAuthAssessment             = null;
            StringBuilder costHtml                      = new StringBuilder(1000);

            // The symbol comes only from the current assessment's currency definition and is empty
            // when IsNull.Symbol is set; both columns share it.
            string currencySymbol                       = !_CurrentAssessment.CurrencyDefinition.IsNull.Symbol ? _CurrentAssessment.CurrencyDefinition.Symbol : string.Empty;

            // The current assessment must have a Normal calculation, because every row below reads
            // from it without a null check.
            Calculation currentTodaysCalculation        = _CurrentAssessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);

            Calculation FirstAuthTodaysCalculation      = null;

            bool bIsFirstAuth = m_FirstAuthAssessmentDocument != null;

            // The first-auth Normal calculation is looked up only when a first-auth document is
            // supplied. It may still be null if that assessment has no Normal calculation, which
            // also blanks the column.
            if (bIsFirstAuth)
            {
                _FirstAuthAssessment = (Assessment)m_FirstAuthAssessmentDocument.Root;
                FirstAuthTodaysCalculation = _FirstAuthAssessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);

            }
            // Blank first-auth cells get an empty symbol so they show only the non-breaking space
            // and no lone currency sign.
            string firstAuthCurrencySymbol = FirstAuthTodaysCalculation != null ? currencySymbol : string.Empty;
            costHtml.Append("<table class='InfoText' border='0' cellpadding='1' cellspacing='0' style='border-collapse: collapse' bordercolor='#111111' width='100%' >");
            costHtml.Append("<tr>");
            costHtml.Append(" <td>&nbsp;</td>");
            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>&nbsp;</td>");
            costHtml.Append("<td width='25%'  align='right' class='FieldText'>Current</td>");
            costHtml.Append("<td width='25%' align='right' class='FieldText'>1st Auth</td>");
            costHtml.Append("</tr>");
            
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>Total Labour</td>");
            // In the format string, {1} is the symbol and {0} the amount, so the symbol is printed
            // before the amount in every cell.
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)currentTodaysCalculation.SubTotalLabourAmt).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)FirstAuthTodaysCalculation.SubTotalLabourAmt).ToString() : "&nbsp;", firstAuthCurrencySymbol);

            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>Total Paint</td>");
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)AssessmentHelperCommon.GetTotalPaint(currentTodaysCalculation)).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)AssessmentHelperCommon.GetTotalPaint(FirstAuthTodaysCalculation)).ToString() : "&nbsp;", firstAuthCurrencySymbol);

            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>Total Parts</td>");
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)currentTodaysCalculation.GeneralCosts.TotalPartsAmt).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)FirstAuthTodaysCalculation.GeneralCosts.TotalPartsAmt).ToString() : "&nbsp;", firstAuthCurrencySymbol);

            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>Repair Cost Exc VAT</td>");
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)currentTodaysCalculation.GrandTotalExcludingVAT).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)FirstAuthTodaysCalculation.GrandTotalExcludingVAT).ToString() : "&nbsp;", firstAuthCurrencySymbol);
            
            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            // The VAT rate in the row label comes from the current calculation only, even when the
            // first-auth rate differs.
            costHtml.AppendFormat(
                " <td width='50' class='FieldText'>VAT @ {0}%</td>", currentTodaysCalculation.VATPcnt);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)currentTodaysCalculation.VATAmt).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)FirstAuthTodaysCalculation.VATAmt).ToString() : "&nbsp;", firstAuthCurrencySymbol);

            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>Repair Cost Inc VAT</td>");
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)currentTodaysCalculation.GrandTotalIncludingVAT).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)FirstAuthTodaysCalculation.GrandTotalIncludingVAT).ToString() : "&nbsp;", firstAuthCurrencySymbol);

            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>Excess</td>");
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)GetExcess(currentTodaysCalculation)).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)GetExcess(FirstAuthTodaysCalculation)).ToString() : "&nbsp;", firstAuthCurrencySymbol);

            costHtml.Append("</tr>");
            costHtml.Append(" <tr>");
            costHtml.Append(" <td width='50' class='FieldText'>Grand Total</td>");
            // The grand total is the VAT-inclusive total less the excess; 1200 with an excess of
            // 250 shows 950.
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                ((Currency)(currentTodaysCalculation.GrandTotalIncludingVAT - GetExcess(currentTodaysCalculation))).ToString(), currencySymbol);
            costHtml.AppendFormat("<td width='25%' align='right'>{1}{0}</td>",
                FirstAuthTodaysCalculation != null ? ((Currency)(FirstAuthTodaysCalculation.GrandTotalIncludingVAT - GetExcess(FirstAuthTodaysCalculation))).ToString() : "&nbsp;", firstAuthCurrencySymbol);
            costHtml.Append("</tr>");
            costHtml.Append(" </table>");

            // The table holds eight data rows under a heading row, preceded by an empty spacer
            // row.
            return costHtml.ToString();
         
        }

        /// <summary>
        /// Returns the value of the active ID block code numbered 7, or zero when there is none. If
        /// several match, the last one in the list wins, because the loop does not stop at the
        /// first.
        /// </summary>
        private Currency GetExcess(Calculation calc)
        {
            Currency excess = new Currency(0.0);

            foreach (IDBlockCode code in calc.IDBlockCode)
            {
                if (code.BlockCode == 7 && code.IsActive)
                {
                    excess = (Currency)code.Value;
                }
            }
            return excess;
        }

        #endregion

    }
}
