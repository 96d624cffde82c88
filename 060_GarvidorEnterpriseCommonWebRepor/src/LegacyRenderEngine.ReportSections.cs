/*
 * Prepares assessment data for reporting and turns it into report output. It rewrites part
 * position codes in place, detects parts flagged with an error code, clears image headers and
 * converts a set of HTML reports into one multi-section PDF stream. It also builds HTML fragments
 * from an Assessment: administrative data, totals with deductibles, paint level text and
 * identification block codes. The fragment builders are independent string functions that read the
 * assessment and configuration and return markup for callers to splice into a report body, where
 * ReplaceReportName fills the title and version markers. Only WarnOnInvalidGuides reads shared
 * engine state, the m_dataDocuments collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using System.Globalization;
using Garvidor.Enterprise.Entities;
using Garvidor.Persistence.XmlPersistence;
using System.Data;
using CommonTools;
using System.Linq.Expressions;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Common.WebReports
{
    public partial class LegacyRenderEngine : IRenderingEngine
    {
        #region Report generation related methods

        #region parms ó Rulesets exposed

       

        
        /// <summary>
        /// Rewrites the position code of every ValidPart in the first calculation in place; other
        /// calculations are not touched. Parts whose code is flagged null or is shorter than two
        /// characters are skipped. Codes ES, FO and NC are replaced by the text of
        /// GetComplexMutationCompositeIntValue. Any other code has its digits moved into
        /// ReferenceSequence and its second character mapped to a location code. Nothing happens
        /// when the assessment, its estimate or its calculation list is null or empty, or when the
        /// first calculation has no part list.
        /// </summary>
        public void ResetComplexMutationValues(Assessment assessment)
        {
            string posIdString = string.Empty;
            string posIdLocation = string.Empty;
            int posIdOperadorSeq = 0;

            if (assessment != null && assessment.DamageEstimate != null
                && assessment.DamageEstimate.Calculation != null
                && assessment.DamageEstimate.Calculation.Count > 0)
            {
                if (assessment.DamageEstimate.Calculation[0].Part != null)
                {
                    foreach (Part part in assessment.DamageEstimate.Calculation[0].Part)
                    {
                        // InvalidPart and any other Part subtype pass through untouched.
                        if (part is ValidPart)
                        {
                            ValidPart vp = part as ValidPart;
                            // Reset for each part so that a code falling to the default branch
                            // below ends up empty instead of inheriting the previous part's
                            // location.
                            posIdLocation = string.Empty;
                            // The IsNull flag is tested before the length so an unset code is
                            // never read. The length test also guarantees that the Substring(1, 1)
                            // below has a second character to take.
                            if (!vp.IsNull.PosIdSGN && vp.PosIdSGN.Length>1)
                            {
                                // The double negation reduces to: the code equals ES, FO or NC
                                // exactly, using an ordinal, case-sensitive comparison. For
                                // example ES takes this branch, while PN12 or es go to the else
                                // branch.
                                if (!((!vp.PosIdSGN.Equals("ES")) && (!vp.PosIdSGN.Equals("FO"))) || (vp.PosIdSGN.Equals("NC")))
                                {
                                    // The code becomes the decimal text of the returned integer,
                                    // so after this line PosIdSGN no longer holds the two-letter
                                    // code.
                                    posIdString = GetComplexMutationCompositeIntValue(vp.PosIdSGN).ToString();
                                    vp.PosIdSGN = posIdString;
                                }
                                else
                                {
                                    // eliminar el prefijo si existe y actualizar la referencia con el numero
                                    posIdOperadorSeq = String.IsNullOrEmpty(vp.PosIdSGN) || !Regex.IsMatch(vp.PosIdSGN, @"\d+") ? 0 : int.Parse(Regex.Match(vp.PosIdSGN, @"\d+").Value);
                                    // Must run before PosIdSGN is overwritten below, because the
                                    // digits are read from the old code.
                                    vp.ReferenceSequence = posIdOperadorSeq;
                                    // Only the second character decides the location. Example:
                                    // PN12 maps to 99, PF3 to 98 and PE to 97. Any other
                                    // character, or a blank one that Trim empties, leaves
                                    // posIdLocation empty.
                                    switch (vp.PosIdSGN.Substring(1, 1).Trim())
                                    {
                                        case "N":
                                            posIdLocation = "99";
                                            break;
                                        case "F":
                                            posIdLocation = "98";
                                            break;
                                        case "E":
                                            posIdLocation = "97";
                                            break;
                                        default:
                                            break;
                                    }
                                    // The original code, including its digits, is discarded here.
                                    // Only the location code remains, possibly empty, and the
                                    // number survives in ReferenceSequence.
                                    vp.PosIdSGN = posIdLocation;
                                }
                            }
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Scans the loaded documents in order and returns at the first one whose assessment
        /// contains a part flagged by AssessmentHasInvalidGuidNumbers. Documents after that one are
        /// not checked.
        /// </summary>
        public void WarnOnInvalidGuides()
        {

            foreach (ClientReportsData docData in m_dataDocuments)
            {
                // EnsureAssessment runs inside this call for each document visited.
                if (AssessmentHasInvalidGuidNumbers(docData.Assessment))
                {
                    return;
                }
            }
                            
        }

        /// <summary>
        /// Returns true as soon as any calculation, not only the first, holds an InvalidPart whose
        /// ErrorCode is exactly F. A null document is replaced by a newly constructed Assessment. A
        /// Root that is not an Assessment becomes null through the as cast, so the method returns
        /// false.
        /// </summary>
        public bool AssessmentHasInvalidGuidNumbers(AssessmentDocument assessmentDocument)
        {
            // Called before anything else, even when the document is null.
            EnsureAssessment();
            Assessment assessment = new Assessment();
            if (assessmentDocument != null)
            {
                assessment = assessmentDocument.Root as Assessment;
            }
            if (assessment != null && assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null)
            {
                foreach (Calculation calculation in assessment.DamageEstimate.Calculation)
                {
                    // Calculations without a part list are skipped rather than ending the scan.
                    if (calculation.Part == null)
                        continue;
                    foreach (Part part in calculation.Part)
                    {
                        // The as cast cannot yield null after the is test. The comparison with F
                        // is ordinal and case-sensitive, so f does not count.
                        if (part is InvalidPart && ((part as InvalidPart).ErrorCode == "F"))
                        {                            
                            return true;
                        }                       
                    }
                }                
            }

            return false;
        }

        #region Private methods

        #region Temporal workarounds

        /// <summary>
        /// Clears the ZendarexImageHeader collection of the document's root assessment in place.
        /// Documents without an assessment, or whose root is another type, are left alone. The is
        /// test already excludes null, so the null check after the cast always passes.
        /// </summary>
        private void RemoveTempImages(ClientReportsData reportData)
        {
            if (reportData.Assessment != null && reportData.Assessment.Root is Assessment)
            {
                Assessment assessment = reportData.Assessment.Root as Assessment;
                if (assessment != null)
                    assessment.ZendarexImageHeader.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Builds one PDF from the HTML reports, adding one section per report in enumeration
        /// order, each with its own body, header, footer and stylesheet. It returns the
        /// MemoryStream produced by ConvertHTML. Any exception, including one raised while
        /// enumerating htmlReports, is wrapped in ClientReportsException. TraceExit sits in finally
        /// so it pairs with TraceEnter on both the success and the failure path.
        /// </summary>
        private MemoryStream GeneratePDFReportFromHTML(IEnumerable<Garvidor.Enterprise.Business.ServerReports.HTMLReport> htmlReports, bool UseMarginSettings)
        {
            Garvidor.Common.AxTrace.TraceEnter();

            try
            {
                Garvidor.Common.Reporting.HTML2PDF.MultiSectionPDF oMultiSectionPDF =
                    new Garvidor.Common.Reporting.HTML2PDF.MultiSectionPDF();

                foreach (Garvidor.Enterprise.Business.ServerReports.HTMLReport htmlReport in htmlReports)
                {
                    Garvidor.Common.Reporting.HTML2PDF.HTML2PDF section = oMultiSectionPDF.AddNewSection(htmlReport.Body, htmlReport.Header, htmlReport.Footer, htmlReport.Stylesheet);

                    // When false, sections keep whatever borders HTML2PDF gives them by default.
                    if (UseMarginSettings)
                    {
                        // With ValueMarginPx fixed at 0, every border below evaluates to 0 * 3 +
                        // 20 = 20, on the first page and on later pages alike.
                        int ValueMarginPx = 0;
                        section.TopBorder = ValueMarginPx * 3 + 20;
                        section.BottomBorder = ValueMarginPx * 3 + 20;
                        section.LeftBorder = ValueMarginPx * 3 + 20;
                        section.RightBorder = ValueMarginPx * 3 + 20;
                        section.TopBorderOtherPages = ValueMarginPx * 3 + 20;
                        section.BottomBorderOtherPages = ValueMarginPx * 3 + 20;
                        section.LeftBorderOtherPages = ValueMarginPx * 3 + 20;
                        section.RightBorderOtherPages = ValueMarginPx * 3 + 20;

                        bool UseDifferentFirstPageBorders = false;
                        section.DifferentFirstPageBorders = UseDifferentFirstPageBorders;
                    }
                }

                // Conversion happens once, after all sections have been added. The stream is
                // handed to the caller and nothing here disposes it.
                MemoryStream localResult = oMultiSectionPDF.ConvertHTML();

                return localResult;
            }
            catch (System.Exception ex)
            {
                // The original exception is passed into ClientReportsException, so callers see a
                // single exception type from this method.
                throw new ClientReportsException(ex);
            }
            finally
            {
                Garvidor.Common.AxTrace.TraceExit();
            }
        }

        #region Other reports rendering
               
       
        /// <summary>
        /// Fills a report body's title and version markers. The title comes from the configuration
        /// key ReportName.&lt;reportNameSetting&gt;, empty when the key is missing, and is run
        /// through string.Format with numVersion, so a configured value may carry a {0} slot.
        /// Example: a value of Estimate v{0} with numVersion 3 gives the title Estimate v3, and
        /// !#NUMVERSION#! becomes -3.
        /// </summary>
        private string ReplaceReportName(string body, string reportNameSetting, int numVersion)
        {
            string ReportBodyHTML = string.Empty;
            string ReportTitle = string.Empty;

            try
            {
                ReportTitle = ConfigManager.Get<string>(string.Format("ReportName.{0}", reportNameSetting), "");
                ReportTitle = string.Format(ReportTitle, numVersion);

                
                // Every occurrence of {ReportName} is replaced, with an empty title when the key
                // is missing.
                ReportBodyHTML = body.Replace("{ReportName}", ReportTitle);

                // A negative numVersion removes the marker entirely, while zero still yields -0.
                if (numVersion >= 0)
                    ReportBodyHTML = ReportBodyHTML.Replace("!#NUMVERSION#!", "-" + numVersion.ToString());
                else
                    ReportBodyHTML = ReportBodyHTML.Replace("!#NUMVERSION#!", "");

            }
            catch//default values if not defined properly within web.config
            {

                // Any failure here, such as a configured title with braces that string.Format
                // rejects, returns the body as given, with both markers still in it.
                ReportBodyHTML = body;
            }

            return ReportBodyHTML;
        }


        /// <summary>
        /// Builds a table with the administrative data heading and four label/value rows taken from
        /// the claim's AdminDataA to AdminDataD fields. Labels default to Admin 1 through Admin 4
        /// and are replaced by the work provider's configured labels when those are set. Without a
        /// claim the result is an empty table. Markup is written with '*' in place of double quotes
        /// and converted at the end.
        /// </summary>
        private string GenAdminDataInfoSection(Assessment assessment)
        {
            string resultData = string.Empty;
            string admDataA = string.Empty;
            string admDataB = string.Empty;
            string admDataC = string.Empty;
            string admDataD = string.Empty;
            string labelAdminA = "Admin 1";
            string labelAdminB = "Admin 2";
            string labelAdminC = "Admin 3";
            string labelAdminD = "Admin 4";
            resultData += "<table>";
            // When Claim is present, assessment.WorkProvider is dereferenced below, so it must not
            // be null.
            if (assessment.Claim != null)
            {
                resultData += "<tr><td  width=*50%* class=*PromptText*>"
                        + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_ADMINDATA
                        + "</td></tr>";

                // Options are looked up by the work provider code. A null result keeps all four
                // default labels.
                AssessmentUtilities xml = new AssessmentUtilities();
                WorkProviderOptions wkpoptions = xml.GetWorkProviderOptions(assessment.WorkProvider.Code);

                if (wkpoptions != null)
                {
                    // Each label is HTML-encoded, and any '*' becomes &#42; so that the final
                    // '*'-to-quote conversion cannot alter text taken from the data. Example: a
                    // label Ref*A is emitted as Ref&#42;A, not Ref"A.
                    labelAdminA = wkpoptions.IsNull.LabelAdminA ? "Admin 1" : HttpUtility.HtmlEncode(wkpoptions.LabelAdminA).Replace("*", "&#42;");
                    labelAdminB = wkpoptions.IsNull.LabelAdminB ? "Admin 2" : HttpUtility.HtmlEncode(wkpoptions.LabelAdminB).Replace("*", "&#42;");
                    labelAdminC = wkpoptions.IsNull.LabelAdminC ? "Admin 3" : HttpUtility.HtmlEncode(wkpoptions.LabelAdminC).Replace("*", "&#42;");
                    labelAdminD = wkpoptions.IsNull.LabelAdminD ? "Admin 4" : HttpUtility.HtmlEncode(wkpoptions.LabelAdminD).Replace("*", "&#42;");
                }

                // Values use the same encoding. A null value yields an empty cell rather than a
                // missing row, so all four rows always appear when a claim exists.
                admDataA = (assessment.Claim.IsNull.AdminDataA == true ? string.Empty : HttpUtility.HtmlEncode(assessment.Claim.AdminDataA).Replace("*", "&#42;")) ;
                admDataB = (assessment.Claim.IsNull.AdminDataB == true ? string.Empty : HttpUtility.HtmlEncode(assessment.Claim.AdminDataB).Replace("*", "&#42;"));
                admDataC = (assessment.Claim.IsNull.AdminDataC == true ? string.Empty : HttpUtility.HtmlEncode(assessment.Claim.AdminDataC).Replace("*", "&#42;"));
                admDataD = (assessment.Claim.IsNull.AdminDataD == true ? string.Empty : HttpUtility.HtmlEncode(assessment.Claim.AdminDataD).Replace("*", "&#42;"));

                // Spacer row between the heading and the data rows.
                resultData += "<tr><td>&nbsp;</td></tr>";

                resultData += "<tr><td width=*20%*  class=*FieldText* align =*Left*>" + labelAdminA + "</td>"
                     + "<td width=*80%* class=*FieldText* align =*Left*>" + admDataA + "</td></tr>";

                resultData += "<tr><td width=*20%*  class=*FieldText* align =*Left*>" + labelAdminB + "</td>"
                    + "<td width=*80%* class=*FieldText* align =*Left*>" + admDataB + "</td></tr>";

                resultData += "<tr><td width=*20%*  class=*FieldText* align =*Left*>" + labelAdminC + "</td>"
                    + "<td width=*80%* class=*FieldText* align =*Left*>" + admDataC + "</td></tr>";

                resultData += "<tr><td width=*20%*  class=*FieldText* align =*Left*>" + labelAdminD + "</td>"
                    + "<td width=*80%* class=*FieldText* align =*Left*>" + admDataD + "</td></tr>";

            }

            resultData += "</table>";

            // Turns the '*' placeholders into double quotes, for example width=*20%* becomes
            // width="20%". Encoded data is unaffected because its asterisks are already &#42;.
            return resultData.Replace('*', '"');
        }


        //Generando Totales/ Final
        private string GenTotalsFinalSummarySection(Assessment assessment)
        {
            // Builds the totals table from the first calculation and lays out the deductible rows
            // according to the claim's FIRNumber. DamageEstimate.Calculation must not be null, and
            // when it is empty no totals rows are produced. Every amount except the deductible is
            // shown using its own ToString output, prefixed by the currency symbol.
            string resultData = string.Empty;
            // Empty four-cell row styled Underline_TD, placed under the subtotal. Its 25/35/15/25
            // widths match the data rows.
            string trUnderline = "<tr><td width=\"25%\" class=\"Underline_TD\"></td><td width=\"35%\" class=\"Underline_TD\"></td><td width=\"15%\" class=\"Underline_TD\"></td><td width=\"25%\" class=\"Underline_TD\"></td></tr>";
            Calculation objCal = new Calculation();
            string repairCostTotal = string.Empty;
            string repairCostIncVat = string.Empty;
            string rCostIncVatBefDed = string.Empty;
            string vatAmtBefDed = string.Empty;
            string vatAmt = string.Empty;
            string vatPercent = string.Empty;
            string grandTotalExcludingVAT = string.Empty;
            string grandTotalIncludingVAT = string.Empty;
            string costDeductible = string.Empty;
            string currencySymbol = string.Empty;
            string claimFIRNumber = string.Empty;
            string FIRPrefix = string.Empty;
            // deductiblePerc holds a percentage for the DA and DE layouts and a fixed amount for
            // FA and FF.
            double deductiblePerc = 0;
            double repairCost = 0;
            double deductible = 0;

            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                resultData += "<table>";
                resultData += "<tr><td>&nbsp;</td></tr>";

                // Only the first calculation feeds the totals.
                objCal = assessment.DamageEstimate.Calculation[0];

                // Each total becomes an empty string when its IsNull flag is set, which leaves a
                // row showing just the currency symbol.
                repairCostTotal = (objCal.GeneralCosts.IsNull.RepairCostAmt ? string.Empty : objCal.GeneralCosts.RepairCostAmt.ToString());
                repairCostIncVat = (objCal.GeneralCosts.IsNull.RepairCostIncVatBefDed ? string.Empty : objCal.GeneralCosts.RepairCostIncVatBefDed.ToString());
                vatAmtBefDed = (objCal.GeneralCosts.IsNull.VatAmtBefDed ? string.Empty : objCal.GeneralCosts.VatAmtBefDed.ToString());
                vatAmt = (objCal.IsNull.VATAmt ? string.Empty : objCal.VATAmt.ToString());
                vatPercent = (objCal.IsNull.VATPcnt ? string.Empty : objCal.VATPcnt.ToString());
                grandTotalExcludingVAT = (objCal.IsNull.GrandTotalExcludingVAT ? string.Empty : objCal.GrandTotalExcludingVAT.ToString());
                grandTotalIncludingVAT = (objCal.IsNull.GrandTotalIncludingVAT ? string.Empty : objCal.GrandTotalIncludingVAT.ToString());

                // Without a CurrencyDefinition, amounts are shown with no symbol.
                if (assessment.CurrencyDefinition != null)
                {
                    currencySymbol = assessment.CurrencyDefinition.Symbol;
                }

                // The subtotal row and an extra nested table appear only when RepairCostAmt is
                // set. The matching close tag is added after the deductible rows, under the same
                // test.
                if (!string.IsNullOrEmpty(repairCostTotal))
                {
                    resultData += "<table>";
                    resultData +=
                        "<tr><td width=\"25%\" class=\"PromptText\">SUBTOTAL"
                        + "</td><td width=\"35%\" ></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"InfoText\">"
                        + currencySymbol + repairCostTotal + "</td></tr>"
                        + trUnderline +
                        "<tr><td>&nbsp;</td></tr>";
                }

                {
                    // The deductible layouts need a FIR number of exactly 30 characters. Any other
                    // length, including empty, goes to the EnableDeductibles branch below.
                    claimFIRNumber = assessment.Claim.IsNull.FIRNumber ? string.Empty : assessment.Claim.FIRNumber;
                    if (!string.IsNullOrEmpty(claimFIRNumber)
                        && claimFIRNumber.Length == 30)
                    {

                        // The two characters at zero-based positions 3 and 4 choose the layout.
                        FIRPrefix = claimFIRNumber.Substring(3, 2);

                        // Characters 9 to 15 are parsed with the invariant culture, so the decimal
                        // separator must be a dot. A slice that is not a number throws
                        // FormatException out of this method, since nothing here catches it.
                        // Example: 0010.50 parses to 10.5.
                        deductiblePerc = Convert.ToDouble(claimFIRNumber.Substring(9, 7), CultureInfo.InvariantCulture);
                        // RepairEstCost is the base for percentage deductibles, and it is separate
                        // from the calculation totals read above.
                        repairCost = assessment.Claim.RepairEstCost;

                        switch (FIRPrefix)
                        {
                            // DA: the percentage deductible is listed first, followed by the
                            // totals excluding VAT, the VAT and the total including VAT from the
                            // calculation. Example: 10 percent of a repair cost of 1500 gives 150,
                            // shown as 150.00. A deductible of 12345.6 would show as 12,345.60.
                            case "DA":
                                deductible = repairCost * (deductiblePerc / 100); ;
                                costDeductible = deductible.ToString("#,##0.00", CultureInfo.InvariantCulture);
                                // The description is the resource format filled with the raw
                                // percentage and repair cost, so how they look depends on the
                                // format items in that resource text.
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_Deductible
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\">"
                                    + string.Format(Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_DeductibleBeforeVATPerc, deductiblePerc, repairCost)
                                    + "</td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"" + "FieldText" + "\">"
                                    + currencySymbol + costDeductible
                                    + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalExclVAT
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"" + "FieldText" + "\">" + currencySymbol + grandTotalExcludingVAT + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_VAT
                                    + vatPercent + "%"
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"" + "FieldText" + "\">" + currencySymbol + vatAmt + "</td></tr>";
                                resultData += "<tr><td width=\"25%\"  class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalIncVAT
                                    + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + grandTotalIncludingVAT + "</td></tr>" +
                                    "<tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                // Final total row, highlighted in Gainsboro. Every layout,
                                // including the default, ends with this row showing
                                // GrandTotalIncludingVAT.
                                resultData += "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"" + "PromptSubtitle" + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandFinalTotal
                                    + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"" + "PromptSubtitle" + "\">"
                                    + currencySymbol + grandTotalIncludingVAT + "</td></tr>";
                                break;

                            // DE: the deductible is the same percentage as in DA. Here, though,
                            // the including-VAT row shows RepairCostIncVatBefDed and the
                            // deductible row comes after it. Both numbers are formatted with the
                            // invariant culture before being placed in the resource text.
                            case "DE":
                                deductible = repairCost * (deductiblePerc / 100); ;
                                costDeductible = deductible.ToString("#,##0.00", CultureInfo.InvariantCulture);
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalExclVAT
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + grandTotalExcludingVAT + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_VAT
                                    + vatPercent + "%"
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + vatAmt + "</td></tr>";
                                resultData += "<tr><td width=\"25%\"  class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalIncVAT
                                    + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + repairCostIncVat + "</td></tr>";
                                // This row uses three cells, with a 50% middle cell in place of
                                // the 35%/15% pair. It ends with two spacer rows before the final
                                // total.
                                resultData += "<tr><td width=\"25%\" class=\"" + "FieldText" + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_Deductible
                                    + "</td><td width=\"50%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\">"
                                    + String.Format(Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_DeductibleBeforeVATPerc, deductiblePerc.ToString("0.00", CultureInfo.InvariantCulture), repairCost.ToString("#,##0.00", CultureInfo.InvariantCulture))
                                    + "</td><td width=\"25%\" align=\"right\" class=\"" + "FieldText" + "\">" + currencySymbol + costDeductible + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                resultData += "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"" + "PromptSubtitle" + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandFinalTotal
                                    + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"" + "PromptSubtitle" + "\">"
                                    + currencySymbol + grandTotalIncludingVAT + "</td></tr>";
                                break;

                            // FA: the parsed value is a fixed amount used as is. It is shown
                            // before the totals, with a fixed-deductible text instead of a
                            // percentage.
                            case "FA":
                                deductible = deductiblePerc;
                                costDeductible = deductible.ToString("#,##0.00", CultureInfo.InvariantCulture);
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_Deductible
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_DeductibleBeforeVATFixed
                                    + "</td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + costDeductible + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalExclVAT
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + grandTotalExcludingVAT + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_VAT
                                    + vatPercent + "%"
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + vatAmt + "</td></tr>";
                                resultData += "<tr><td width=\"25%\"  class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalIncVAT
                                    + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + grandTotalIncludingVAT + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                resultData += "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\""
                                    + "PromptSubtitle"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandFinalTotal
                                    + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\""
                                    + "PromptSubtitle" + "\">" + currencySymbol + grandTotalIncludingVAT + "</td></tr>";

                                break;

                            // FF: a fixed amount as in FA, but placed after an including-VAT row
                            // that shows RepairCostIncVatBefDed, as in DE.
                            case "FF":
                                deductible = deductiblePerc;
                                costDeductible = deductible.ToString("#,##0.00", CultureInfo.InvariantCulture);
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalExclVAT
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + grandTotalExcludingVAT + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_VAT
                                    + vatPercent + "%"
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + vatAmt + "</td></tr>";
                                resultData += "<tr><td width=\"25%\"  class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalIncVAT
                                    + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + repairCostIncVat + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_Deductible
                                    + "</td><td width=\"50%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_DeductibleAfterVATFixed
                                    + "</td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + currencySymbol + costDeductible + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                resultData += "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\""
                                    + "PromptSubtitle"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandFinalTotal
                                    + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\""
                                    + "PromptSubtitle" + "\">" + currencySymbol + grandTotalIncludingVAT + "</td></tr>";
                                break;

                            // Any other two-letter code shows the totals with no deductible row.
                            // Its including-VAT row uses RepairCostIncVatBefDed.
                            default:
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalExclVAT
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + grandTotalExcludingVAT + "</td></tr>";
                                resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_VAT
                                    + vatPercent + "%"
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + vatAmt + "</td></tr>";
                                resultData += "<tr><td width=\"25%\"  class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalIncVAT
                                    + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + repairCostIncVat + "</td></tr>" +
                                    "<tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                resultData += "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\""
                                    + "PromptSubtitle"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandFinalTotal
                                    + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\""
                                    + "PromptSubtitle" + "\">" + currencySymbol + grandTotalIncludingVAT + "</td></tr>";
                                break;
                        }


                        
                    }
                    else
                    {
                        // Without a 30-character FIR number, totals are shown only while the
                        // EnableDeductibles setting is false, which is its default. When it is
                        // true, this section adds no totals rows.
                        if (!ConfigManager.GetBoolean("EnableDeductibles", false))
                        {
                            resultData += "<tr><td width=\"25%\" class=\""
                                    + "FieldText"
                                    + "\">"
                                    + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalExclVAT
                                    + "</td><td width=\"35%\" class=\""
                                    + "FieldText"
                                    + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                    + "FieldText" + "\">" + currencySymbol + grandTotalExcludingVAT + "</td></tr>";
                            resultData += "<tr><td width=\"25%\" class=\""
                                + "FieldText"
                                + "\">"
                                + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_VAT
                                + vatPercent + "%"
                                + "</td><td width=\"35%\" class=\""
                                + "FieldText"
                                + "\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\""
                                + "FieldText" + "\">" + currencySymbol + vatAmt + "</td></tr>";
                            resultData += "<tr><td width=\"25%\"  class=\""
                                + "FieldText"
                                + "\">"
                                + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandTotalIncVAT
                                + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\""
                                + "FieldText" + "\">" + currencySymbol + repairCostIncVat + "</td></tr>"
                                + "<tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                            resultData += "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\""
                                + "PromptSubtitle"
                                + "\">"
                                + Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_GrandFinalTotal
                                + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\""
                                + "PromptSubtitle" + "\">" + currencySymbol + grandTotalIncludingVAT + "</td></tr>";
                        }

                    }
                }
                // Closes the nested table opened together with the subtotal row.
                if (!string.IsNullOrEmpty(repairCostTotal))
                {
                    resultData += "</table>";
                }
            }
            resultData += "</table>";

            // Every '*' in the output becomes a double quote. The markup here already uses escaped
            // quotes, so this only affects asterisks coming from values or resource text.
            return resultData.Replace('*', '"');
        }


        /// <summary>
        /// Maps the third character of the claim's FIRNumber to a paint level text: M is medium, E
        /// economic, T top, and anything else unknown. When the second character is L, the result
        /// is an empty string. FIRNumber must not be null, since ToCharArray is called on it
        /// directly.
        /// </summary>
        private string GetSelectedPaintLevel(Assessment assessment)
        {
            string selectedPaintLevel = string.Empty;
            char[] claimFIRNumberChar = assessment.Claim.FIRNumber.ToCharArray();

            // Numbers shorter than three characters give an empty level, which falls to the
            // unknown text. Example: XAM gives medium and XLM gives an empty string.
            string strPaintLevel = (claimFIRNumberChar.Length > 2) ? claimFIRNumberChar[2].ToString().Trim() : string.Empty;

            // Numbers of length 0 or 1 skip the L test and report the unknown level.
            if (claimFIRNumberChar.Length < 2 || claimFIRNumberChar[1] != 'L')
            {
                switch (strPaintLevel)
                {
                    case ("M"):
                        selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_MEDIUMLEVELPAINT;
                        break;
                    case ("E"):
                        selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_ECONOMICLEVELPAINT;
                        break;
                    case ("T"):
                        selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_TOPLEVELPAINT;
                        break;
                    default:
                        selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_UNKNOWNLEVELPAINT;
                        break;
                }
            }
            return selectedPaintLevel;
        }

        /// <summary>
        /// Chooses the paint level text from the claim's NumberOfTPs rather than from the FIR
        /// number: 1 is economic, 2 medium, 3 top, 4 water-based, and any other value unknown.
        /// </summary>
        private string GetSelectedPaintLevelV2(Assessment assessment)
        {
            string selectedPaintLevel = string.Empty;
            // Defaults to 2, so a null assessment, a null claim or an unset NumberOfTPs reports
            // the medium level.
            int numberOfTps = 2;

            if (assessment != null && assessment.Claim != null)
            {
                if (!assessment.Claim.IsNull.NumberOfTPs)
                {
                    numberOfTps = assessment.Claim.NumberOfTPs;
                }
            }

            switch (numberOfTps)
            {
                case (1):
                    selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_ECONOMICLEVELPAINT;
                    break;
                case (2):
                    selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_MEDIUMLEVELPAINT;
                    break;
                case (3):
                    selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_TOPLEVELPAINT;
                    break;
                case (4):
                    selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_WATERBBASEDLEVELPAINT;
                    break;
                default:
                    selectedPaintLevel = Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_UNKNOWNLEVELPAINT;
                    break;
            }

            return selectedPaintLevel;
        }


        /// <summary>
        /// Returns only the HTML output of GetNonMarkedOptionCodesForReport. The list output and
        /// the ReturnClass are discarded.
        /// </summary>
        private string AddNonMarkedOptionCodesInReport(Assessment assessment)
        {
            List<KeyValuePair<String, String>> NonMarkedOptionCodesData = new List<KeyValuePair<String, String>>();
            string OptionCodesHtmlData = "";

            GetNonMarkedOptionCodesForReport(assessment, out NonMarkedOptionCodesData, out OptionCodesHtmlData);

            return OptionCodesHtmlData;
        }

        /// <summary>
        /// Reports option codes for the assessment through two out parameters and a ReturnClass.
        /// The outputs are assigned before the try, as the language requires for out parameters, so
        /// they are already set if an exception is caught.
        /// </summary>
        public ReturnClass GetNonMarkedOptionCodesForReport(Assessment assessment, out List<KeyValuePair<String, String>> NonMarkedOptionCodesData, out string OptionCodesHtmlData)
        {
            NonMarkedOptionCodesData = new List<KeyValuePair<String, String>>();
            OptionCodesHtmlData = "";
            ReturnClass retVal = new ReturnClass();
            // Starts as a failure result with err_no_resultados and IsOk false, and stays that way
            // on the exception path.
            retVal.Result = ReturnCode.err_no_resultados;
            retVal.IsOk = false;

            try
            {
                // A null Calculation list throws here and is traced by the catch. The Substring
                // calls below do the same when ManufDatCode is shorter than four characters.
                if (assessment != null && assessment.DamageEstimate != null && assessment.DamageEstimate.Model != null && assessment.DamageEstimate.Calculation.Count > 0)
                {
                    // Country code from configuration, empty when the key is missing.
                    String countryCode = ConfigManager.Get<string>("FentaRel.CountryCode", ""); // Pais

                    // The first two characters of ManufDatCode form the manufacturer part and the
                    // next two the model part.
                    String manufDatCode = assessment.DamageEstimate.Model.ManufDatCode.Substring(0, 2);  //Fabricante
                    String modelCode = assessment.DamageEstimate.Model.ManufDatCode.Substring(2, 2);     //Modelo

                    String modelOptionCodes = "";

                    // Joins the trimmed codes of the first calculation's model options with a
                    // comma and a space. Example: codes A1 and B2 give A1, B2.
                    for (int z = 0; z < assessment.DamageEstimate.Calculation[0].ModelOption.Count; z++)
                    {
                        if (z > 0)
                        {
                            modelOptionCodes = modelOptionCodes + ", ";
                        }

                        modelOptionCodes = modelOptionCodes + assessment.DamageEstimate.Calculation[0].ModelOption[z].Code.Trim();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are traced and swallowed, and the method still returns retVal.
                Garvidor.Common.AxTrace.TraceException(e);
            }

            return retVal;
        }


        /// <summary>
        /// Builds an HTML table of the first calculation's identification block codes, followed by
        /// a one-line legend table. Each code gets a row only if GetIdBlockCodeDescription finds a
        /// description for it. Inactive codes are marked with a leading asterisk. Unlike the other
        /// builders, this method does not convert '*' to quotes, so the asterisk stays visible.
        /// </summary>
        private string AddSelectedBlockCodesDescriptionInReport(Assessment assessment)
        {            

            EntityList<ValidBlockCode> idBlockCodeDescription = null;

            // Header row with four columns, code, description, value and value type, all taken
            // from resource texts.
            string ResultBlockCodesHtml = "<table><tr>" 
                + "<td class=\"" + "FieldText" + "\">"+  Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_HeaderBlockCode +"</td>"
                + "<td class=\"" + "FieldText" + "\">"+  Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_HeaderBlockCodeDescription +"</td>"
                + "<td class=\"" + "FieldText" + "\">"+  Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_HeaderBlockCodeValue +"</td>"
                + "<td class=\"" + "FieldText" + "\">"+  Garvidor.Enterprise.Common.WebReports.Properties.Resources.TXT_REPORTS_HeaderBlockCodeValueType +"</td>"
                + "</tr>";

            string codeAsterisk = string.Empty;

            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                Calculation calc = assessment.DamageEstimate.Calculation[0];
                if (calc != null)
                {
                    EntityList<IDBlockCode> idBlocklist = calc.IDBlockCode;
                    if(idBlocklist.Count > 0)
                    {
                        foreach(IDBlockCode idBlock in idBlocklist)
                        {
                            // Reset at the top of each iteration so the asterisk marks only the
                            // current inactive code.
                            codeAsterisk = string.Empty;

                            // Looked up for each code. Only the first matching entry is used, and
                            // a code with no entries is left out of the table.
                            idBlockCodeDescription = GetIdBlockCodeDescription(idBlock.BlockCode);

                            if (!idBlock.IsActive)
                                codeAsterisk = "*";

                            if (idBlockCodeDescription.Count > 0)
                            {
                                // The code, description and value type come from the looked-up
                                // entry, while the value comes from the assessment's own block.
                                ResultBlockCodesHtml += "<tr><td>" + codeAsterisk + idBlockCodeDescription[0].BlockCode
                                    + "</td><td>" + idBlockCodeDescription[0].Description
                                    + "</td><td>" + idBlock.Value
                                    + "</td><td>" + idBlockCodeDescription[0].ValueType + "</td></tr>";
                            }

                        }
                    }
                }
            }

            ResultBlockCodesHtml += "</table>";

            // Legend explaining the asterisk, emitted even when no rows were added.
            ResultBlockCodesHtml += "<table><tr>"
                                  + "<td class=\"" + "FieldText" + "\"> * Codigos Opcionales inactivos </td>"
                                  + "</tr>";

            // Appends the closing tag and returns the completed string in one expression.
            return ResultBlockCodesHtml += "</table>";
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
