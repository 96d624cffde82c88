/*
 * Builds assessment, mail and administration reports as HTML and turns them into PDF streams. Each
 * report definition holds ordered elements whose body, header and footer templates run through a
 * StringEvaluator that SetupReportEvaluator fills with parameters chosen by m_reportType.
 * GeneratePDFReport then swaps fixed placeholders in the evaluated text and hands body, header,
 * footer and stylesheet sections to MultiSectionPDF. Documents live in m_dataDocuments, which
 * CheckProperties validates before generation, and currentAssessment plus the final-costing
 * lookups persist between calls on one instance. HTML generation switches the thread culture to
 * the assessment's currency format; GenerateFullReport wraps the whole path and restores the prior
 * cultures.
 */
using System;
using System.Data;
using System.Web;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Windows.Forms;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Persistence;
using Garvidor.Common.RulesEngine;
using Garvidor.Common;
using Garvidor.Common.Reporting.HTML2PDF;
using Garvidor.Common.Settings;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common.Properties;
using Garvidor.Enterprise.Common.ReportClass;
using Garvidor.Enterprise.Common.ReportClass.Utils;
using Garvidor.Enterprise.Common.ReportClass.JobManagement;
using Garvidor.Enterprise.Business.ServerReports;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Holds the report type, the list of data documents and several per-instance caches, so the
    /// body, header and footer passes for the same documents share its state. Generation methods
    /// validate m_dataDocuments through CheckProperties. The final-costing lookups and
    /// currentAssessment are kept in fields rather than recomputed, so values from an earlier call
    /// on the same instance can carry into a later one.
    /// </summary>
    public class ClientReports
    {
        private double appliedValue = 0;

        /// <summary>
        /// When true, GeneratePDFReport shifts every image header's CreatedDate on the current
        /// assessment by the job's hour offset before conversion. The multi-document overload
        /// afterwards clears the image headers of each document whose CreatedTempImages flag is
        /// set. The date shift is written into the entities themselves, not into a copy.
        /// </summary>
        public Boolean IncludeImages
        { get; set; }

        /// <summary>
        /// Selects which parameters SetupReportEvaluator registers and which documents
        /// CheckProperties demands; it defaults to Assessment, and GenerateFullReport sets it back
        /// to Assessment.
        /// </summary>
        private ReportTypeEnum m_reportType = ReportTypeEnum.Assessment;
        /// <summary>
        /// Documents to report on, filled by the constructors and appended to by
        /// GenerateFullReport. CheckProperties throws when it is empty, and the multi-document
        /// GeneratePDFReport walks it in insertion order, producing one PDF section per document.
        /// </summary>
        private List<ClientReportsData> m_dataDocuments = new List<ClientReportsData>();
        /// <summary>
        /// Result of the remote who-added-parts lookup, stored once per instance by
        /// GetWhoAddedPartsToAssessment and handed to the supplementary costs table; it stays null
        /// while the report type is not FinalCosting.
        /// </summary>
        private DataTable m_WhoAddedParts = null;
        private Boolean m_checkedForLastAuthAssessment = false;
        /// <summary>
        /// Set after the first remote fetch in CheckForFirstAuthAssessment. The flag belongs to the
        /// instance, not to a document. After that fetch, every later call skips both the
        /// report-type check and the fetch, whichever reportData it receives, and returns that
        /// reportData's FirstAuthAssessment as it stands.
        /// </summary>
        private Boolean m_checkedForFirstAuthAssessment = false;
        /// <summary>
        /// Same once-per-instance guard for the who-added-parts lookup; once it is set,
        /// m_WhoAddedParts is returned unchanged for any document.
        /// </summary>
        private Boolean m_checkedForWhoAddedParts = false;
        /// <summary>
        /// Compared with "M_CONTROLDETAILS" in SetupAssessmentReportEvaluator, where that code
        /// makes $PrintControlDetails a constant true instead of a value computed from the
        /// assessment. The empty default selects the computed parameter.
        /// </summary>
        private string m_reportCode = "";

        /// <summary>
        /// Returns the internal list itself. Items a caller adds or removes through it change what
        /// CheckProperties validates and what the multi-document GeneratePDFReport renders.
        /// </summary>
        public List<ClientReportsData> ReportDataDocuments
        {
            get { return m_dataDocuments; }
        }

        #region Props

        /// <summary>
        /// Exposes the report type
        /// </summary>
        public ReportTypeEnum ReportType
        {
            get { return m_reportType; }
            set { m_reportType = value; }
        }

        /// <summary>
        /// Gives read/write access to the TTS estimate
        /// </summary>
        public TTSEstimate TTSEstimate
        {
            get { return m_ttsEstimate; }
            set { m_ttsEstimate = value; }
        }


        /// <summary>
        /// Report code of the report being generated
        /// </summary>
        public string ReportCode
        {
            get { return m_reportCode; }
            set { m_reportCode = value; }
        }

        #endregion

        #region Private Member Variables

        private TTSEstimate m_ttsEstimate = null;
        /// <summary>
        /// Assessment that GetState reads when GetCaseState rewrites status markers. The PDF
        /// methods also use it for image dates, the authorisation date and the price list. The
        /// multi-document GeneratePDFReport reassigns it for each document, while the
        /// single-document overload assigns it only while it is still null.
        /// </summary>
        private Assessment currentAssessment = null;
        private HTML2PDF m_pdfConvert = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor to report on a single assessment
        /// </summary>
        public ClientReports()
        {
        }

        /// <summary>
        /// Default constructor to report on a single assessment
        /// </summary>
        public ClientReports(ReportTypeEnum reportType, ClientReportsData reportData)
            : this(reportType, new ClientReportsData[] { reportData })
        {
        }

        /// <summary>
        /// Default constructor to report on multiple assessments
        /// </summary>
        public ClientReports(ReportTypeEnum reportType, IEnumerable<ClientReportsData> reportDataDocuments)
        {
            // Both constructors with a report type end here; the single-document one wraps its
            // argument in a one-element array. AddRange copies the references into the instance's
            // own list. Later changes to the caller's collection do not reach m_dataDocuments, but
            // changes to the ClientReportsData objects themselves do.
            m_reportType = reportType;
            m_dataDocuments.AddRange(reportDataDocuments);
        }

        #endregion

        #region GetReportList

        /// <summary>
        /// Get a list of reports from the persistence
        /// </summary>
        /// <param name="persist">Persistence to use to retrieve reportts from</param>
        /// <param name="reportTypes">List of report types to return</param>
        /// <returns>An entity list of all reports</returns>
        private EntityList GetReportList(IPersistence persist, ReportTypeEnum[] reportTypes)
        {
            EntityList _reports = new EntityList(0, typeof(ReportDefinition), null);

            EntityQuery query = new EntityQuery(typeof(ReportDefinition));

            // sort by sequence number
            query.OrderBy = "RE.SequenceNumber";
            // join to the report element sub-entity
            query.AddAssociation(new QueryAssociation(typeof(ReportDefinition), null, "ReportElement", "RE"));
            // also join to the system report sub-entity
            query.AddAssociation(new QueryAssociation(typeof(ReportElement), "RE", "SystemReport", "SR"));
            // join to the stylesheets sub-entity
            query.AddAssociation(new QueryAssociation(typeof(ReportDefinition), null, "ReportStyleSheet", "RS"));

            EntityList _reportDefinition = persist.ExecuteQuery(query);

            if (_reportDefinition != null && _reportDefinition.Count > 0)
            {
                foreach (ReportDefinition _report in _reportDefinition)
                {
                    if (reportTypes != null && Array.IndexOf<ReportTypeEnum>(reportTypes, _report.ReportType) < 0)
                        continue;
                    _reports.Add(_report);
                }
            }

            _reports.Sort("Description");
            return _reports;
        }

        #endregion

        #region StoreReportListInLocalCache

        /// <summary>
        /// Store a list of reports from a persistence to a local cache
        /// </summary>
        /// <param name="reports">List of reports to store</param>
        /// <param name="cache">Local cache to store the reports in</param>
        public void StoreReportListInLocalCache(EntityList reportDefinitions, ILocalCache cache)
        {
            // Flattens the definitions into four lists and saves each through the cache. Any
            // failure is rethrown as a ClientReportsException built from the original exception,
            // including a null ReportStyleSheet or SystemReport reached while flattening. The
            // trace exit is written on both the normal and the failing path.
            try
            {
                // Because of the way the HTML-report work, more than one report element can reference the same 
                // Systemreport or Reportstylesheet. This coupled with that we need to save each entity only once
                // (to not get any UpdateConflicts), we need to manually save each list.

                EntityList reportElements = new EntityList(0, typeof(ReportElement), null);
                EntityList systemReports = new EntityList(0, typeof(SystemReport), null);
                EntityList stylesheets = new EntityList(0, typeof(ReportStyleSheet), null);

                // FindEntity by OID keeps the first instance seen for each key. For example, two
                // definitions sharing one stylesheet, whose three elements share one SystemReport,
                // yield one stylesheet and one system report in the lists, so each of those is
                // saved once.
                foreach (ReportDefinition _report in reportDefinitions)
                {
                    // Stylesheets
                    if (stylesheets.FindEntity(_report.ReportStyleSheet.OID) == null)
                        stylesheets.Add(_report.ReportStyleSheet);

                    foreach (ReportElement _element in _report.ReportElement)
                    {
                        // SystemReports
                        if (systemReports.FindEntity(_element.SystemReport.OID) == null)
                            systemReports.Add(_element.SystemReport);

                        // ReportElement
                        if (reportElements.FindEntity(_element.OID) == null)
                            reportElements.Add(_element);
                    }
                }

                // Save them in the reverse order that the reports are acccessed by
                cache.SaveEntityList(typeof(ReportStyleSheet), stylesheets);
                cache.SaveEntityList(typeof(SystemReport), systemReports);
                cache.SaveEntityList(typeof(ReportElement), reportElements);
                // The definitions list is saved as passed, with no OID check, and goes last, after
                // every sub-entity list it refers to.
                cache.SaveEntityList(typeof(ReportDefinition), reportDefinitions);

            }
            catch (Exception ex)
            {
                // Every exception from flattening or saving leaves this method as
                // ClientReportsException, so callers only need to handle that one type here.
                throw new ClientReportsException(ex);
            }
            finally
            {
                AxTrace.TraceExit();
            }
        }

        #endregion

        /// <summary>
        /// Fetches the job's first authorised assessment once per instance and stores it on
        /// reportData.FirstAuthAssessment. Before that fetch has happened, any type other than
        /// FinalCosting returns null without touching the job, and FinalCosting with no Job throws
        /// ClientReportsException. SetupReportEvaluator calls this four times while building one
        /// evaluator; only the first call reaches AssessmentManager.Remote.
        /// </summary>
        private EntityDocument CheckForFirstAuthAssessment(ClientReportsData reportData, ReportTypeEnum reportType)
        {
            if (!m_checkedForFirstAuthAssessment)
            {
                if (reportType != ReportTypeEnum.FinalCosting)
                    return null;

                if (reportData.Job == null)
                    throw new ClientReportsException("Job is null");
                reportData.FirstAuthAssessment = AssessmentManager.Remote.GetFirstAuthorisedAssessment(reportData.Job.OriginalSessionId, reportData.Job);
                m_checkedForFirstAuthAssessment = true;
            }
            return reportData.FirstAuthAssessment;
        }

        private EntityDocument CheckForLastAuthAssessment(ClientReportsData reportData, ReportTypeEnum reportType)
        {
            if (!m_checkedForLastAuthAssessment)
            {
                if (reportType != ReportTypeEnum.FinalCosting)
                    return null;

                if (reportData.Job == null)
                    throw new ClientReportsException("Job is null");
                reportData.LastAuthAssessment = AssessmentManager.Remote.GetLastAuthorisedAssessment(reportData.Job.OriginalSessionId, reportData.Job);
                if (reportData.LastAuthAssessment == null &&
                    (reportData.Assessment.Root as Assessment).Authorisation.AuthorisationStatus 
                    == AuthorisationStatusEnum.Authorised)
                {
                    reportData.LastAuthAssessment = reportData.Assessment;
                }
                m_checkedForLastAuthAssessment = true;
            }
            return reportData.LastAuthAssessment;
        }

        /// <summary>
        /// Returns the table of who added parts for the job, fetched from AssessmentManager.Remote
        /// on the first FinalCosting call and cached in m_WhoAddedParts. Non-FinalCosting types get
        /// null before the fetch has happened, and a FinalCosting call with no Job throws
        /// ClientReportsException. Unlike the first-authorised lookup, the result is stored on the
        /// instance, not on reportData.
        /// </summary>
        private DataTable GetWhoAddedPartsToAssessment(ClientReportsData reportData, ReportTypeEnum reportType)
        {
            if (!m_checkedForWhoAddedParts)
            {
                if (reportType != ReportTypeEnum.FinalCosting)
                    return null;

                if (reportData.Job == null)
                    throw new ClientReportsException("Job is null");
                m_WhoAddedParts = AssessmentManager.Remote.GetWhoAddedPartToAssesment(reportData.Job.OriginalSessionId, reportData.Job);
                m_checkedForWhoAddedParts = true;
            }
            return m_WhoAddedParts;
        }

        /// <summary>
        /// Evaluates one template kind for every element of reportDef, in the order of
        /// reportDef.ReportElement, and concatenates the results. templateType 0 picks
        /// BodyTemplate, 1 HeaderTemplate and 2 FooterTemplate; any other value falls back to
        /// BodyTemplate. Each call validates the instance, switches the thread culture and builds a
        /// new evaluator, so the body, header and footer passes each do a full evaluator setup. An
        /// element whose chosen template is null adds nothing.
        /// </summary>
        public string GenerateHTMLReport(ReportDefinition reportDef, int templateType, ClientReportsData reportData, OraclePersistence inPersistence)
        {
            CheckProperties();
            // Keeps its initial 0 when TryGet returns false; in that case the first branch below
            // is skipped whatever the value is.
            int iCompCode=0;

            try
            {
                SetCultureToReflectAssessmentCurrency(reportData.Assessment);
                StringEvaluator sEvaluator = SetupReportEvaluator(reportData, inPersistence);

                StringBuilder retVal = new StringBuilder();
                String text = null;
                String HTML = "";                

                foreach (ReportElement element in reportDef.ReportElement)
                {
                    switch (templateType)
                    {
                        case 0:
                            {
                                text = element.SystemReport.BodyTemplate;
                                break;
                            }
                        case 1:
                            {
                                text = element.SystemReport.HeaderTemplate;
                                break;
                            }
                        case 2:
                            {
                                text = element.SystemReport.FooterTemplate;
                                break;
                            }
                        default:
                            {
                                text = element.SystemReport.BodyTemplate;
                                break;
                            }
                    }

                    if (text != null)
                    {
                        // Elements with report code M_ADDRESSES are emitted only when the
                        // INSDisclaimerWorkProvideCode setting is found and the assessment's work
                        // provider code equals it. Every other element is emitted in both
                        // branches. For example, with the setting present and matching, an
                        // M_ADDRESSES element is evaluated and appended; with no work provider, it
                        // is dropped.
                        if (ConfigManager.TryGet("INSDisclaimerWorkProvideCode", out iCompCode) == true && (reportData.Assessment.Root as Assessment).WorkProvider != null
                            && (reportData.Assessment.Root as Assessment).WorkProvider.Code.Equals(iCompCode))
                        {
                            HTML = sEvaluator.EvaluateString(text);
                            retVal.Append(HTML);
                        }
                        else
                        {
                            if (element.SystemReport.ReportCode.Equals("M_ADDRESSES") == false)
                            {
                                HTML = sEvaluator.EvaluateString(text);
                                retVal.Append(HTML);
                            }
                        }
                    }

                    // Traces the raw template text, not the evaluated HTML, including null for
                    // elements that have no template of the requested kind.
                    AxTrace.Trace(text);
                }

                return retVal.ToString();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Evaluates caller-supplied HTML once, with the same validation, culture change and
        /// evaluator setup as GenerateHTMLReport, instead of walking report elements; reportDef is
        /// not read. A null vsHTML yields an empty string after the setup has still run.
        /// </summary>
        public string GenerateHTMLFromHTML(ReportDefinition reportDef, ClientReportsData reportData, String vsHTML, OraclePersistence inPersistence)
        {
            CheckProperties();

            try
            {
                SetCultureToReflectAssessmentCurrency(reportData.Assessment);
                StringEvaluator sEvaluator = SetupReportEvaluator(reportData, inPersistence);

                StringBuilder retVal = new StringBuilder();
                String text = vsHTML;                

                if (text != null)
                {
                    retVal.Append(sEvaluator.EvaluateString(text));
                }

                AxTrace.Trace(text);

                return retVal.ToString();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Clones the thread's current culture, replaces only its NumberFormat with one built from
        /// the assessment's currency definition, and installs the clone on the thread. Cloning
        /// gives a writable copy, because the current culture instance can be read-only. Dates,
        /// text rules and the UI culture are left unchanged. A null document, or a root that is not
        /// an Assessment, passes null to GetCurrencyDefinition.
        /// </summary>
        private void SetCultureToReflectAssessmentCurrency(AssessmentDocument assessmentDocument)
        {
            Assessment assessment = null;
            if (assessmentDocument != null)
            {
                assessment = assessmentDocument.Root as Assessment;
            }
            CurrencyDefinition currencyDefinition = CurrencyDefinition.GetCurrencyDefinition(assessment);
            System.Globalization.NumberFormatInfo numberFormat = CurrencyDefinition.CreateNumberFormatInfo(currencyDefinition);

            System.Globalization.CultureInfo clonedCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            clonedCulture.NumberFormat = numberFormat;
            System.Threading.Thread.CurrentThread.CurrentCulture = clonedCulture;
        }

        /// <summary>
        /// Concatenates the body HTML of each document in dataDocuments and takes the header and
        /// footer from the first document only. The result is a single-section PDF with the
        /// definition's stylesheet and no margin settings, and none of the string replacements that
        /// GeneratePDFReport applies. Validation inside GenerateHTMLReport checks m_dataDocuments,
        /// not this argument. An empty list reaches dataDocuments[0], and the resulting
        /// ArgumentOutOfRangeException leaves wrapped in ClientReportsException.
        /// </summary>
        [Obsolete("This function is used for generating PDF reports on the server, which will not be able to open anything in Word")]
        public MemoryStream GeneratePDFListReport(ReportDefinition reportDef, List<ClientReportsData> dataDocuments, OraclePersistence inPersistence)
        {
            try
            {
                AxTrace.TraceEnter();

                string htmlReport = "";
                foreach (ClientReportsData reportData in dataDocuments)
                {
                    // Bodies appear in list order, with nothing placed between them.
                    htmlReport += GenerateHTMLReport(reportDef, 0, reportData, inPersistence);
                }                        
                string headerReport = GenerateHTMLReport(reportDef, 1, dataDocuments[0], inPersistence);
                string footerReport = GenerateHTMLReport(reportDef, 2, dataDocuments[0], inPersistence);
                
                return GeneratePDFReportFromHTML(reportDef.ReportStyleSheet.StyleSheet, htmlReport, headerReport, footerReport, false);

            }
            catch (Exception ex)
            {
                throw new ClientReportsException(ex);
            }
            finally
            {
                AxTrace.TraceExit();
            }
        }

        /// <summary>
        /// Empties the image header collection of the document's assessment root. Documents without
        /// an assessment, or whose root is another type, are left untouched. The multi-document
        /// GeneratePDFReport calls this after the PDF stream has been produced.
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

        /// <summary>
        /// Renders every document in m_dataDocuments into its own PDF section, using each
        /// document's Definition for templates and stylesheet. For each document it gets the job's
        /// hour offset and fetches extra text for ADDITIONALPARTS reports. It then evaluates body,
        /// header and footer and replaces fixed placeholders in a set order. A document whose fetch
        /// does not return Ok is announced in a message box and left out of the PDF.
        /// </summary>
        public MemoryStream GeneratePDFReport(bool UseMarginSettings, OraclePersistence inPersistence)
        {
            // Supplies the version string substituted into each header.
            VersionInfoClient vic = new VersionInfoClient();
            CheckProperties();
            String _reportValue = string.Empty;
            // Stays -1 unless an ADDITIONALPARTS fetch sets it, in which case ReplaceReportName
            // drops the version marker instead of writing a suffix. This local and _reportValue
            // are shared across loop iterations, so a later non-ADDITIONALPARTS document keeps the
            // number and text set by an earlier one.
            int _numberVersion = -1;
            // Holds the outcome of the latest ADDITIONALPARTS fetch, or Ok for other reports.
            // After the loop only this last value decides whether a PDF is produced. A failure on
            // an earlier document drops just that section, while a failure on the final document
            // makes the method return null.
            ReturnClass _return = new ReturnClass();

            // Hour offset from GetDateTimeOffset, applied through TimeSpan.FromHours: added to
            // image creation dates and subtracted from the authorisation date. It starts at 0 and,
            // like the other locals, carries over to later documents that have no job.
            double offset = 0;



            try
            {
                AxTrace.TraceEnter();
                List<HTMLReport> reports = new List<HTMLReport>();
                foreach (ClientReportsData reportData in m_dataDocuments)
                {
                    // Convertir la fecha a la zona horaria del lugar geografico
                    if (reportData.Job != null)
                    {
                         offset = AssessmentManager.Remote.GetDateTimeOffset(reportData.Job.OriginalSessionId);
                    }
 

                    // ADDITIONALPARTS passes reportData.Job and its session id to the remote call,
                    // so a null job here ends in an exception wrapped by the catch below.
                    if (reportData.Definition.ReportCode == "ADDITIONALPARTS")
                    {
                        _return = AssessmentManager.Remote.GetReportAdditionalInfo(reportData.Job.OriginalSessionId, reportData.Job, out _reportValue, out _numberVersion);
                    }
                    else
                        _return.Result = ReturnCode.Ok;

                    if (_return.Result == ReturnCode.Ok)
                    {
                        // para poder dibujar imagenes adelante.
                        if (currentAssessment != (reportData.Assessment.Root as Assessment))
                        {
                            // Kept in the field so that GetState, called back from GetCaseState
                            // during the regex replacement, reads the same assessment as the rest
                            // of this iteration.
                            this.currentAssessment = (reportData.Assessment.Root as Assessment);
                        }

                        DamageEstimate damageEstimateAssessment = this.currentAssessment.DamageEstimate;
                        FullModel vehicleData = (FullModel)damageEstimateAssessment.Model;

                        #region Create msg to add extra data
                        // Only the first calculation's model options are touched. An option whose
                        // Code equals one of the model's two additional option codes gets the
                        // matching description as its Text, and the first code wins if both are
                        // equal. This edits the assessment in memory before any template reads it,
                        // so the evaluated body sees the new texts.
                        if (damageEstimateAssessment.Calculation.Count > 0)
                        {
                            foreach (ModelOption mo in damageEstimateAssessment.Calculation[0].ModelOption)
                            {
                                if (vehicleData.VehicleAddModOpsCode01 == mo.Code)
                                    mo.Text = vehicleData.VehicleAddModOpsDesc01;
                                else if (vehicleData.VehicleAddModOpsCode02 == mo.Code)
                                    mo.Text = vehicleData.VehicleAddModOpsDesc02;
                            }
                        }
                        #endregion

                        // Generate the HTML for the reports
                        String _html = GenerateHTMLReport(reportData.Definition, 0, reportData, inPersistence).Trim();
                        // Show custom assessment statuses, if enabled
                        if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false) == true)
                        {
                            // Runs on the trimmed body only, before the other replacements, so
                            // markers in the header and footer are untouched. Each span from a !#!
                            // marker to the last !#! marker on the same line becomes one status
                            // text. For example, "State: !#!x!#!" becomes "State: " followed by
                            // the resource GetState picks.
                            _html = GetCaseState(_html);
                        }
                        
                        // Header and footer are each evaluated by a full GenerateHTMLReport call
                        // on the same document and, unlike the body, are not trimmed.
                        String _header = GenerateHTMLReport(reportData.Definition, 1, reportData, inPersistence);
                        String _footer = GenerateHTMLReport(reportData.Definition, 2, reportData, inPersistence);

                        // Replace the E-Estimator version tag
                        _header = _header.Replace("!#!AEG_Version!#!", vic.GetAEGVersion());

                        // string.Replace is ordinal and case-sensitive and replaces every
                        // occurrence anywhere in the evaluated body, including text that came from
                        // assessment data. AVAILABLE_BLOCK_CODES and COMMENTS_ADDED have no
                        // delimiters, so any occurrence of those words in ordinary text is
                        // replaced too.
                        _html = _html.Replace("AVAILABLE_BLOCK_CODES", AddSelectedBlockCodesDescriptionInReport(reportData.Assessment.Root as Assessment, inPersistence));
                        _html = _html.Replace("COMMENTS_ADDED", ClientReportsHelper.GenObservations(reportData.Assessment.Root as Assessment));
                        // With UsePaintLevels off the marker is removed. With it on,
                        // GetSelectedPaintLevel reads the claim's FIRNumber and can itself return
                        // an empty string.
                        if (Garvidor.Common.Configuration.ConfigManager.GetBoolean("UsePaintLevels", false) == true)
                        {
                            _html = _html.Replace("#!PAINT_LEVEL!#", GetSelectedPaintLevel(reportData.Assessment.Root as Assessment));
                        }
                        else
                        {
                            _html = _html.Replace("#!PAINT_LEVEL!#", string.Empty);
                        }
                        // Admin info, final totals and selected positions are built from the
                        // assessment root. GenTotalsFinalSummarySection parses numbers under the
                        // culture installed by the evaluation passes above.
                        _html = _html.Replace("#!ADMIN_INFO!#", ClientReportsHelper.GenAdminDataInfo(reportData.Assessment.Root as Assessment, inPersistence));
                        _html = _html.Replace("#!FINAL_TOTALS!#", GenTotalsFinalSummarySection(reportData.Assessment.Root as Assessment));
                        _html = _html.Replace("#!SELECTED_POSITIONS!#", ClientReportsHelper.ConvertDataTableToHtml(ClientReportsHelper.GetAllPartListing(reportData.Assessment)));                                                
                        
                        // Fixed English phrases in the body are swapped for resource texts. None
                        // of the five search phrases contains another, so their order does not
                        // change which text gets matched.
                        _html = _html.Replace("TOOL PREPARATION IRE PLASTIC", Properties.Resources.TOOLPREPIREPLAST);  
                        _html = _html.Replace("TOOL PREPARATION IRE METAL", Properties.Resources.TOOLPREPIREMETAL);                        
                        _html = _html.Replace("LIGHT REPAIR", Properties.Resources.LIGHTREPAIR);
                        _html = _html.Replace("MEDIUM REPAIR", Properties.Resources.MEDIUMREPAIR);
                        _html = _html.Replace("HEAVY REPAIR", Properties.Resources.HEAVYREPAIR);

                        // Image creation dates move forward by the offset in hours; with offset 2,
                        // a date at 10:00 becomes 12:00. This runs only when images are included
                        // and the list is non-empty.
                        if (this.IncludeImages && currentAssessment.ZendarexImageHeader.Count > 0)
                        {
                            foreach (ZendarexImageHeader item in currentAssessment.ZendarexImageHeader)
                            {
                                item.CreatedDate = item.CreatedDate.Add(TimeSpan.FromHours(offset));                            
                            }
                        }

                        // The authorisation date is shown only for an Authorised status with a
                        // non-null date. It is moved back by the offset, so 14:00 with offset 2
                        // prints as 12:00, and formatted by Convert.ToString under the thread
                        // culture. Otherwise the marker is removed.
                        if (currentAssessment.Authorisation != null && currentAssessment.Authorisation.AuthorisationStatus==AuthorisationStatusEnum.Authorised
                            && !currentAssessment.Authorisation.IsNull.AuthorisationDate)
                        {
                            DateTime date = currentAssessment.Authorisation.AuthorisationDate;
                            _html = _html.Replace("!#AUTHDATE#!", Convert.ToString(date.Add(TimeSpan.FromHours(-offset))));                                
                        }
                        else
                        {
                            _html = _html.Replace("!#AUTHDATE#!", string.Empty);
                        }                        

                        string _vdesc = string.Empty;
                        // Price list text takes the form "Indicator = Description"; with no price
                        // list the marker becomes empty.
                        if (currentAssessment.PriceList != null)
                        {
                            _vdesc = currentAssessment.PriceList.Indicator + " = " + currentAssessment.PriceList.Description;
                        }

                        _html = _html.Replace("!#PSUPPLIER#!", _vdesc);
                        
                        // ReplaceReportName runs before {ADDITIONALREPORT} is filled, so the
                        // fetched extra text, inserted afterwards between CRLF pairs, is not
                        // scanned for the report-name markers.
                        _html = ReplaceReportName(_html, reportData.Definition.ReportCode, _numberVersion);
                        _html = _html.Replace("{ADDITIONALREPORT}", "\r\n" + _reportValue + "\r\n");
                        // Add to the list
                        reports.Add(new HTMLReport(
                            reportData.Definition.ReportStyleSheet.StyleSheet,
                            _html,
                            _header,
                            _footer));
                    }
                    else
                    {
                        // Shows a modal warning and blocks until it is closed, then the loop moves
                        // on to the next document.
                        System.Windows.Forms.MessageBox.Show(_return.ReturnMessage, "Reportes", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                }
                if (_return.Result == ReturnCode.Ok)
                {
                    // All collected sections go into one PDF, with the user's margin settings
                    // applied when UseMarginSettings is true.
                    MemoryStream retVal = GeneratePDFReportFromHTML(reports, UseMarginSettings);

                    // Cleanup runs after conversion and only for documents flagged
                    // CreatedTempImages, emptying the image headers of each such document's
                    // assessment.
                    if (this.IncludeImages)
                    {
                        foreach (ClientReportsData reportData in m_dataDocuments)
                        {
                            if (reportData.CreatedTempImages)
                                RemoveTempImages(reportData);
                        }
                    }

                    return retVal;
                }
                // Returned when the last document's fetch was not Ok, even if sections were built
                // for earlier documents.
                return null;
            }
            catch (Exception ex)
            {
                // Every exception reaching this catch, including the ClientReportsException thrown
                // by validation, is wrapped in a new ClientReportsException.
                throw new ClientReportsException(ex);
            }
            finally
            {
                AxTrace.TraceExit();
            }
        }

        /// <summary>
        /// Forms the HTML report, converts it to an evaluator
        /// and converts that to PDF and passes back a stream
        /// that contains the data.
        /// </summary>
        /// <returns>Stream containing PDF</returns>
        /// 
        public MemoryStream GeneratePDFReport(ClientReportsData reportData, bool UseMarginSettings, OraclePersistence inPersistence)
        {
            // Renders one document into a one-section PDF through the same placeholder pipeline as
            // the multi-document overload, with these differences: the header's version marker is
            // removed, TBA is also replaced, and no additional-info fetch happens. As a result,
            // {ADDITIONALREPORT} becomes two line breaks and the version marker is dropped. Image
            // headers are not cleared afterwards. CheckProperties still validates m_dataDocuments,
            // not reportData.
            VersionInfoClient vic = new VersionInfoClient();
            CheckProperties();
            String _reportValue = string.Empty;
            int _numberVersion = -1;
            // Nothing in this method assigns _return, so whether a PDF or null comes back depends
            // on the Result that a new ReturnClass starts with.
            ReturnClass _return = new ReturnClass();

            double offset = 0;

            try
            {
                AxTrace.TraceEnter();
                List<HTMLReport> reports = new List<HTMLReport>();
                // Convertir la fecha a la zona horaria del lugar geografico
                if (reportData.Job != null)
                {
                    // Offset stays 0 for a document without a job, so image and authorisation
                    // dates are then printed as stored.
                    offset = AssessmentManager.Remote.GetDateTimeOffset(reportData.Job.OriginalSessionId);
                }           

                // currentAssessment is set only while it is null. If an earlier call on this
                // instance already set it, that earlier assessment supplies the model options,
                // image dates, authorisation date, price list and status, while the HTML is still
                // evaluated from reportData.
                if (currentAssessment == null)
                {
                    this.currentAssessment = (reportData.Assessment.Root as Assessment);
                }

                DamageEstimate damageEstimateAssessment = this.currentAssessment.DamageEstimate;
                FullModel vehicleData = (FullModel)damageEstimateAssessment.Model;

                #region Create msg to add extra data
                if (damageEstimateAssessment.Calculation.Count > 0)
                {
                    foreach (ModelOption mo in damageEstimateAssessment.Calculation[0].ModelOption)
                    {
                        if (vehicleData.VehicleAddModOpsCode01 == mo.Code)
                            mo.Text = vehicleData.VehicleAddModOpsDesc01;
                        else if (vehicleData.VehicleAddModOpsCode02 == mo.Code)
                            mo.Text = vehicleData.VehicleAddModOpsDesc02;
                    }
                }
                #endregion

                // Generate the HTML for the reports
                String _html = GenerateHTMLReport(reportData.Definition, 0, reportData, inPersistence).Trim();
                // Show custom assessment statuses, if enabled
                if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false) == true)
                { 
                    _html = GetCaseState(_html);
                }
            
                String _header = GenerateHTMLReport(reportData.Definition, 1, reportData, inPersistence);
                String _footer = GenerateHTMLReport(reportData.Definition, 2, reportData, inPersistence);

                // Remove the E-Estimator version tag
                _header = _header.Replace("!#!AEG_Version!#!", "");


                _html = _html.Replace("AVAILABLE_BLOCK_CODES", AddSelectedBlockCodesDescriptionInReport(reportData.Assessment.Root as Assessment, inPersistence));
                _html = _html.Replace("COMMENTS_ADDED", ClientReportsHelper.GenObservations(reportData.Assessment.Root as Assessment));
                if (Garvidor.Common.Configuration.ConfigManager.GetBoolean("UsePaintLevels", false) == true)
                {
                    _html = _html.Replace("#!PAINT_LEVEL!#", GetSelectedPaintLevel(reportData.Assessment.Root as Assessment));
                }
                else
                {
                    _html = _html.Replace("#!PAINT_LEVEL!#", string.Empty);
                }
                _html = _html.Replace("#!ADMIN_INFO!#", ClientReportsHelper.GenAdminDataInfo(reportData.Assessment.Root as Assessment, inPersistence));
                _html = _html.Replace("#!FINAL_TOTALS!#", GenTotalsFinalSummarySection(reportData.Assessment.Root as Assessment));
                _html = _html.Replace("#!SELECTED_POSITIONS!#", ClientReportsHelper.ConvertDataTableToHtml(ClientReportsHelper.GetAllPartListing(reportData.Assessment)));

                _html = _html.Replace("TOOL PREPARATION IRE PLASTIC", Properties.Resources.TOOLPREPIREPLAST);   
                _html = _html.Replace("TOOL PREPARATION IRE METAL", Properties.Resources.TOOLPREPIREMETAL);
                _html = _html.Replace("LIGHT REPAIR", Properties.Resources.LIGHTREPAIR);
                _html = _html.Replace("MEDIUM REPAIR", Properties.Resources.MEDIUMREPAIR);
                _html = _html.Replace("HEAVY REPAIR", Properties.Resources.HEAVYREPAIR);
 
                if (this.IncludeImages && currentAssessment.ZendarexImageHeader.Count > 0)
                {
                    foreach (ZendarexImageHeader item in currentAssessment.ZendarexImageHeader)
                    {
                        item.CreatedDate = item.CreatedDate.Add(TimeSpan.FromHours(offset));
                    }
                }

                if (currentAssessment.Authorisation != null && currentAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Authorised
                    && !currentAssessment.Authorisation.IsNull.AuthorisationDate)
                {
                    DateTime date = currentAssessment.Authorisation.AuthorisationDate;
                    _html = _html.Replace("!#AUTHDATE#!", Convert.ToString(date.Add(TimeSpan.FromHours(-offset))));
                }
                else
                {
                    _html = _html.Replace("!#AUTHDATE#!", string.Empty);
                }                

                string _vdesc = string.Empty;
                if (currentAssessment.PriceList != null)
                {
                    _vdesc = currentAssessment.PriceList.Indicator + " = " + currentAssessment.PriceList.Description;
                }

                _html = _html.Replace("!#PSUPPLIER#!", _vdesc);
                // TBA is replaced only in this overload; it is a bare three-letter ordinal match,
                // so every TBA in the body changes.
                _html = _html.Replace("TBA", Properties.Resources.TBA);
                _html = ReplaceReportName(_html, reportData.Definition.ReportCode, _numberVersion);
                // _reportValue is still empty here, so the marker is replaced by two CRLF pairs
                // and nothing else.
                _html = _html.Replace("{ADDITIONALREPORT}", "\r\n" + _reportValue + "\r\n");
                // Add to the list
                reports.Add(new HTMLReport(
                    reportData.Definition.ReportStyleSheet.StyleSheet,
                    _html,
                    _header,
                    _footer));

                if (_return.Result == ReturnCode.Ok)
                {
                    MemoryStream retVal = GeneratePDFReportFromHTML(reports, UseMarginSettings);

                    return retVal;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new ClientReportsException(ex);
            }
            finally
            {
                AxTrace.TraceExit();
            }
        }

        private string GetInfoFromFile(string reportToWrite)
        {
            string _returnValue = string.Empty;

            StreamWriter sw = new StreamWriter("F:\\Iterations\\Iteration 41\\Nuevos requerimientos\\report.txt", false, Encoding.Unicode);
            sw.Write(reportToWrite);
            sw.Close();

            StreamReader sr = new StreamReader("F:\\Iterations\\Iteration 41\\Nuevos requerimientos\\report.txt", Encoding.Unicode);
            _returnValue = sr.ReadToEnd();
            sr.Close();

            return _returnValue;
        }

        /// <summary>
        /// Looks up the setting ReportName.&lt;code&gt;, formats it with the version number and
        /// substitutes {ReportName}. The !#NUMVERSION#! marker becomes "-" plus the number, or is
        /// removed for a negative number. For example, a setting "Budget {0}" with version 3 gives
        /// "Budget 3" and "-3"; with -1 it gives "Budget -1" and an empty marker. A missing setting
        /// gives an empty name, and any exception, such as a FormatException from "Budget {1}",
        /// returns the body with both markers in place.
        /// </summary>
        private string ReplaceReportName(String body, string reportNameSetting, int numVersion)
        {
            string _returnValue = string.Empty;
            string _reportName = string.Empty;

            try
            {
                _reportName = ConfigManager.Get<string>(string.Format("ReportName.{0}",reportNameSetting),"");
                _reportName = string.Format(_reportName, numVersion);

                _returnValue = body.Replace("{ReportName}", _reportName);
                if (numVersion < 0)
                {
                    _returnValue = _returnValue.Replace("!#NUMVERSION#!", "");
                }
                else
                {
                    _returnValue = _returnValue.Replace("!#NUMVERSION#!", "-" + numVersion.ToString());
                }
            }
            catch
            {
                _returnValue = body;
            }

            return _returnValue;
        }

        /// <summary>
        /// Shows a preview of the PDF report in the default configured PDF software.
        /// </summary>
        /// <returns>Does it opened the PDF report exists in this machine and it has been loaded successfully</returns>
        public bool ShowPdf(MemoryStream pdf)
        {
            // Writes the stream to a temp path and starts a process on that file name, which opens
            // it with the program registered for .pdf. GetTempFileName already creates an empty
            // temp file, and the PDF goes to that name plus a fixed suffix ending in .pdf, so both
            // files remain in the temp folder. WriteTo copies the whole buffer regardless of the
            // stream's Position.
            String filename = String.Format("{0}.Garvidor.pdf", Path.GetTempFileName());
            using (StreamWriter writer = new StreamWriter(filename, false))
            {
                pdf.WriteTo(writer.BaseStream);
            }
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = filename;
                p.Start();
            }
            catch (Win32Exception e)
            {
                // Win32 error 1155 means no application is associated with the file type; that
                // case returns false instead of throwing, while other start failures are traced
                // and rethrown.
                if (e.NativeErrorCode == 1155)
                {
                    return false;
                }
                AxTrace.TraceException(e);
                throw;
            }
            // No exceptions, everything went fine
            return true;
        }


        /// <summary>
        /// Convenience overload that wraps the four strings in one HTMLReport and builds a
        /// single-section PDF.
        /// </summary>
        public MemoryStream GeneratePDFReportFromHTML(String Stylesheet, String ReportData, String Header, String Footer, bool UseMarginSettings)
        {
            return GeneratePDFReportFromHTML(new HTMLReport[] { new HTMLReport(Stylesheet, ReportData, Header, Footer) }, UseMarginSettings);
        }

        /// <summary>
        /// Same single-section wrapping, passing TopBorderPageNumber on to the section.
        /// </summary>
        public MemoryStream GeneratePDFReportFromHTML(String Stylesheet, String ReportData, String Header, String Footer, int TopBorderPageNumber, bool UseMarginSettings)
        {
            return GeneratePDFReportFromHTML(new HTMLReport[] { new HTMLReport(Stylesheet, ReportData, Header, Footer) }, TopBorderPageNumber, UseMarginSettings);
        }

        /// <summary>
        /// Generate a PDFReport from the given stylesheet, reportdata, header and footer
        /// </summary>
        /// <param name="Stylesheet">Stylesheet</param>
        /// <param name="ReportData">Report data</param>
        /// <param name="Header">Header</param>
        /// <param name="Footer">Footer</param>
        /// <returns>A stream that contains the PDF document</returns>
        [Obsolete("This should not be used by external sources")]
        private MemoryStream GeneratePDFReportFromHTML(IEnumerable<HTMLReport> htmlReports, bool UseMarginSettings)
        {
            // Adds one MultiSectionPDF section per HTMLReport, in enumeration order, and converts
            // them together into one stream. With UseMarginSettings, the user's settings file is
            // opened for each section and every border is set to the stored value times 3 plus 20.
            // For example, TopMargin 5 gives 35, and a missing or non-int value falls back to 0,
            // giving 20. Without it the converter's own defaults stay. Failures are wrapped in
            // ClientReportsException.
            AxTrace.TraceEnter();
            try
            {
                MultiSectionPDF Doc = new MultiSectionPDF();

                foreach (HTMLReport htmlReport in htmlReports)
                {
                    HTML2PDF pdfConvert = Doc.AddNewSection(htmlReport.Body, htmlReport.Header, htmlReport.Footer, htmlReport.Stylesheet);
                    if (UseMarginSettings)
                    {
                        int temp;
                        using (SettingsFile sf = new SettingsFile(Path.Combine(UserDirectory.GetUserDataDirectory(), SettingsFile.DEFAULTFILENAME)))
                        {
                            // Each read is wrapped on its own, so one bad value resets only that
                            // border. The unboxing cast throws for anything but a boxed int, such
                            // as a stored long or string, and that also falls back to 0.
                            try { temp = (int)sf.ReadValue("PrintSettings", "TopMargin"); }
                            catch { temp = 0; }
                            pdfConvert.TopBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "BottomMargin"); }
                            catch { temp = 0; }
                            pdfConvert.BottomBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "LeftMargin"); }
                            catch { temp = 0; }
                            pdfConvert.LeftBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "RightMargin"); }
                            catch { temp = 0; }
                            pdfConvert.RightBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherTopMargin"); }
                            catch { temp = 0; }
                            pdfConvert.TopBorderOtherPages = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherBottomMargin"); }
                            catch { temp = 0; }
                            pdfConvert.BottomBorderOtherPages = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherLeftMargin"); }
                            catch { temp = 0; }
                            pdfConvert.LeftBorderOtherPages = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherRightMargin"); }
                            catch { temp = 0; }
                            pdfConvert.RightBorderOtherPages = (temp) * 3 + 20;

                            bool differentMargins;
                            // A missing or non-bool DifferentMargins value sets
                            // DifferentFirstPageBorders to false.
                            try { differentMargins = (bool)sf.ReadValue("PrintSettings", "DifferentMargins"); }
                            catch { differentMargins = false; }
                            pdfConvert.DifferentFirstPageBorders = differentMargins;
                        }

                    }
                }

                MemoryStream retVal = Doc.ConvertHTML();

                return retVal;
            }
            catch (Exception ex)
            {
                throw new ClientReportsException(ex);
            }
            finally
            {
                AxTrace.TraceExit();
            }
        }

        /// <summary>
        /// Generate a PDFReport from the given stylesheet, reportdata, header and footer
        /// </summary>
        /// <param name="Stylesheet">Stylesheet</param>
        /// <param name="ReportData">Report data</param>
        /// <param name="Header">Header</param>
        /// <param name="Footer">Footer</param>
        /// <param name="TopBorderPageNumber">Specifies the number of pages to display the top border</param>
        /// <returns>A stream that contains the PDF document</returns>
        public MemoryStream GeneratePDFReportFromHTML(IEnumerable<HTMLReport> htmlReports, int TopBorderPageNumber, bool UseMarginSettings)
        {
            // Same section building and margin formula as the two-argument overload.
            // TopBorderNumPaging is set on each section before the margin block, so it applies
            // whether or not UseMarginSettings is true.
            AxTrace.TraceEnter();
            try
            {
                MultiSectionPDF Doc = new MultiSectionPDF();

                foreach (HTMLReport htmlReport in htmlReports)
                {
                    HTML2PDF pdfConvert = Doc.AddNewSection(htmlReport.Body, htmlReport.Header, htmlReport.Footer, htmlReport.Stylesheet);
                    pdfConvert.TopBorderNumPaging = TopBorderPageNumber;
                    if (UseMarginSettings)
                    {
                        int temp;
                        using (SettingsFile sf = new SettingsFile(Path.Combine(UserDirectory.GetUserDataDirectory(), SettingsFile.DEFAULTFILENAME)))
                        {
                            try { temp = (int)sf.ReadValue("PrintSettings", "TopMargin"); }
                            catch { temp = 0; }
                            pdfConvert.TopBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "BottomMargin"); }
                            catch { temp = 0; }
                            pdfConvert.BottomBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "LeftMargin"); }
                            catch { temp = 0; }
                            pdfConvert.LeftBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "RightMargin"); }
                            catch { temp = 0; }
                            pdfConvert.RightBorder = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherTopMargin"); }
                            catch { temp = 0; }
                            pdfConvert.TopBorderOtherPages = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherBottomMargin"); }
                            catch { temp = 0; }
                            pdfConvert.BottomBorderOtherPages = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherLeftMargin"); }
                            catch { temp = 0; }
                            pdfConvert.LeftBorderOtherPages = (temp) * 3 + 20;

                            try { temp = (int)sf.ReadValue("PrintSettings", "OtherRightMargin"); }
                            catch { temp = 0; }
                            pdfConvert.RightBorderOtherPages = (temp) * 3 + 20;

                            bool differentMargins;
                            try { differentMargins = (bool)sf.ReadValue("PrintSettings", "DifferentMargins"); }
                            catch { differentMargins = false; }
                            pdfConvert.DifferentFirstPageBorders = differentMargins;
                        }
                    }
                }

                return Doc.ConvertHTML();
            }
            catch (Exception ex)
            {
                throw new ClientReportsException(ex);
            }
            finally
            {
                AxTrace.TraceExit();
            }
        }

        #region Private Methods

        /// <summary>
        /// Ensure that the TTSEstimate document exists.
        /// </summary>
        private void EnsureCyriTorEstimate()
        {
            // Throws ClientReportsException when there are no documents or when any document lacks
            // a TTSEstimate; the first document missing one ends the scan.
            if (m_dataDocuments.Count == 0)
                throw new ClientReportsException("No TTS calculation document set");
            foreach (ClientReportsData clientReportsData in m_dataDocuments)
                if (clientReportsData.TTSEstimate == null)
                    throw new ClientReportsException("No TTS calculation document set");
        }

        /// <summary>
        /// Ensure that the Assessment document exists.
        /// </summary>
        private void EnsureAssessment()
        {
            // Requires at least one document and an Assessment on each.
            // AssessmentHasInvalidGuidNumbers calls it directly; the generation paths reach it
            // through CheckProperties.
            if (m_dataDocuments.Count == 0)
            {
                throw new ClientReportsException("No report assessment document set");
            }
            foreach (ClientReportsData clientReportsData in m_dataDocuments)
                if (clientReportsData.Assessment == null)
                    throw new ClientReportsException("No report assessment document set");
        }

        /// <summary>
        /// Ensure that the Mail document exists.
        /// </summary>
        private void EnsureMail()
        {
            // Requires at least one document and a Mail on each. Only the Mail report type asks
            // for this check, but SetupReportEvaluator's default branch, used for Mail and for any
            // type without its own case, reads reportData.Mail.MailDoc.
            if (m_dataDocuments.Count == 0)
            {
                throw new ClientReportsException("No report mail document set");
            }
            foreach (ClientReportsData clientReportsData in m_dataDocuments)
                if (clientReportsData.Mail == null)
                    throw new ClientReportsException("No report mail document set");
        }


        /// <summary>
        /// Ensure a document is set
        /// </summary>
        private void CheckProperties()
        {
            // Validates m_dataDocuments for m_reportType before generation. Assessment,
            // CustomerInvoice, AdministrationDocument and AssessmentPrintoutWithClassReport need
            // an assessment on every document, Mail needs mail, and CyriTorCalculation needs both
            // an assessment and a TTSEstimate. Other types, FinalCosting among them, only need a
            // non-empty list. It checks the instance's documents, not the reportData the caller is
            // working on.
            if (m_dataDocuments.Count == 0)
                throw new ClientReportsException("No report document set");

            switch (m_reportType)
            {
                case ReportTypeEnum.Assessment:
                case ReportTypeEnum.CustomerInvoice:
                case ReportTypeEnum.AdministrationDocument:
                case ReportTypeEnum.AssessmentPrintoutWithClassReport:
                    EnsureAssessment();
                    break;

                case ReportTypeEnum.Mail:
                    EnsureMail();
                    break;

                case ReportTypeEnum.CyriTorCalculation:
                    EnsureAssessment();
                    EnsureCyriTorEstimate();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// For FinalCosting definitions, returns false when the job is local or when the
        /// assessment's authorisation status is neither Supplementary nor Authorised; other
        /// definitions return true. For example, a non-local job with a Supplementary assessment
        /// returns true. Job and assessment must be non-null for FinalCosting. CheckProperties runs
        /// after the decision and throws on an invalid instance instead of returning false.
        /// </summary>
        public bool IsValidToExecuteReport(ClientReportsData reportData, ReportDefinition report)
        {
            bool result = true;
            if (report.ReportType == ReportTypeEnum.FinalCosting)
            {
           
                if ((reportData.Job.LocalJob == true) ||
                    (((reportData.Assessment.Root as Assessment).Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Supplementary) &&
                        ((reportData.Assessment.Root as Assessment).Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Authorised))
                    )
                result = false;
            }
            CheckProperties();

            return result;
        }

        /// <summary>
        /// Returns true at the first part, in any calculation, that is an InvalidPart with
        /// ErrorCode "F"; otherwise it returns false. A root that is not an Assessment, or a null
        /// damage estimate or calculation list, also gives false. EnsureAssessment checks the
        /// instance's documents, not the argument, so it can throw even when the argument itself is
        /// valid.
        /// </summary>
        public bool AssessmentHasInvalidGuidNumbers(AssessmentDocument assessmentDocument)
        {
            this.EnsureAssessment();
            Assessment assessment = new Assessment();
            if (assessmentDocument != null)
                assessment = assessmentDocument.Root as Assessment;
            if (assessment != null && assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null)
            {
                foreach (Calculation calculation in assessment.DamageEstimate.Calculation)
                {
                    foreach ( Part part in calculation.Part)
                    {
                        if (part is InvalidPart && (part as InvalidPart).ErrorCode == "F")
                        {
                            return true;
                        }
                    }  
                }
            }

            return false;
        }

        /// <summary>
        /// Some functions need to know certain data and/or collections
        /// thus explicit parameters are created to be used when the
        /// function object is being created.
        /// </summary>
        /// <param name="reportData">Data in real form, used for obtaining the TTSEstimate</param>
        /// <param name="inPersistence"></param>
        /// <returns>A configured StringEvaluator with all the necessary parameters</returns>
        private StringEvaluator SetupReportEvaluator(ClientReportsData reportData, OraclePersistence inPersistence)
        {
 
            // Builds a new StringEvaluator whose parameters depend on m_reportType.
            // Assessment-like types go through SetupAssessmentReportEvaluator, and FinalCosting
            // adds $ClaimDocumentFirst and three cost tables before that same setup.
            // AdministrationDocument registers the admin and instruction mails; all remaining
            // types, Mail included, read reportData.Mail. The functions from the entities assembly
            // and the string functions are added last.
            DocumentRuleParameter dp = null;
            DocumentRuleParameter dp2 = null;
            DocumentRuleParameter dp3 = null;
            DocumentRuleParameter dp4 = null;

            // Needed for $CPACLASS function
            CheckProperties();

            StringEvaluator sEvaluator = new StringEvaluator();

            switch (m_reportType)
            {
                case ReportTypeEnum.CyriTorCalculation:
                case ReportTypeEnum.Assessment:
                case ReportTypeEnum.CustomerInvoice:
                case ReportTypeEnum.AssessmentPrintoutWithClassReport:
                    SetupAssessmentReportEvaluator(reportData, ref dp, ref dp4, sEvaluator);
                    break;

                case ReportTypeEnum.FinalCosting:
                    // All four CheckForFirstAuthAssessment calls return the same document: the
                    // first fetches it, and the rest find the flag set. The supplementary table
                    // also receives the who-added-parts table, fetched once per instance.
                    dp4 = new DocumentRuleParameter("$ClaimDocumentFirst", CheckForFirstAuthAssessment(reportData, m_reportType), Guid.Empty);
                    FinalReportCostSumaryTable _costSummary = new FinalReportCostSumaryTable("$FCCostSummaryTable", reportData.Assessment, CheckForFirstAuthAssessment(reportData, m_reportType));
                    FinalReportInitialCostsTable _initialCosts = new FinalReportInitialCostsTable("$FCInitialCostsTable", reportData.Assessment, CheckForFirstAuthAssessment(reportData, m_reportType));
                    FinalReportSuppCostsTable _suppCosts = new FinalReportSuppCostsTable("$FCSuppCostsTable", reportData.Assessment, CheckForFirstAuthAssessment(reportData, m_reportType), GetWhoAddedPartsToAssessment(reportData, m_reportType));

                    sEvaluator.AddParameter(_costSummary);
                    sEvaluator.AddParameter(_initialCosts);
                    sEvaluator.AddParameter(_suppCosts);

                    SetupAssessmentReportEvaluator(reportData, ref dp, ref dp4, sEvaluator);
                    break;

                case ReportTypeEnum.AdministrationDocument:
                    // Only this branch uses AdminMail and InstructionMail, and it adds none of the
                    // assessment parameters. Templates for this type therefore see $ClaimDocument,
                    // $Root, $AdminMail, $InstructionMail, the EntityList processor and the
                    // registered functions.
                    dp = new DocumentRuleParameter("$ClaimDocument", reportData.Assessment, Guid.Empty);
                    dp3 = new DocumentRuleParameter("$AdminMail", reportData.AdminMail, Guid.Empty);
                    dp3.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
                    sEvaluator.AddParameter(dp3);
                    dp2 = new DocumentRuleParameter("$InstructionMail", reportData.InstructionMail, Guid.Empty);
                    dp2.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
                    sEvaluator.AddParameter(dp2);
                    break;

                default:
                    // Covers Mail and every type without its own case. $ClaimDocument is the
                    // mail's document, and $CompanyName comes from the logged-in user through the
                    // persistence.
                    dp = new DocumentRuleParameter("$ClaimDocument", reportData.Mail.MailDoc, Guid.Empty);
                    StringParameter cp = new StringParameter("$CompanyName", ClientReportsHelper.GetDescriptionForLoggedInUser(inPersistence));
                    BettermentTotalRuleParameter _BettermentTotal = new BettermentTotalRuleParameter("$BettermentTotal", reportData.Mail.MailDoc);
                    BodyStyleRuleParameter _BodyStyle = new BodyStyleRuleParameter("$BodyStyle", reportData.Mail.MailDoc);

                    sEvaluator.AddParameter(_BettermentTotal);
                    sEvaluator.AddParameter(_BodyStyle);
                    sEvaluator.AddParameter(cp);
                    break;
            }

            // Every branch above sets dp, including the assessment branches through the ref
            // argument. A branch that left it null would fail here.
            dp.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;

            // Defines $Root from $ClaimDocument.Root, so $ClaimDocument has to be registered for
            // every report type.
            sEvaluator.PreProcessor = "$Root=$ClaimDocument.Root";
 


            sEvaluator.AddParameter(dp);

            sEvaluator.AddProcessor(new EntityListProcessor("EntityList"));

            // Only FinalCosting sets dp4; SetupAssessmentReportEvaluator takes it by ref but
            // leaves it unchanged.
            if (dp4 != null)
            {
                dp4.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
                sEvaluator.AddParameter(dp4);
            }

            // For mail reports that carry a document, the same mail document is registered a
            // second time under $OriginalDocument.
            if (m_reportType == ReportTypeEnum.Mail && reportData.Mail.MailDoc != null)
            {
                // Include the mail doc again as ordinary entity
                DocumentRuleParameter origdp = new DocumentRuleParameter("$OriginalDocument", reportData.Mail.MailDoc, Guid.Empty);
                origdp.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
                sEvaluator.AddParameter(origdp);
            }

            // The mail document's root is cast directly to Assessment, and a sender Company is
            // looked up from NetworkOrigin.FromLocation. $Sender is registered even when no sender
            // is found, holding null.
            if (m_reportType == ReportTypeEnum.Mail)
            {
                Assessment senderAssessment = (Assessment)reportData.Mail.MailDoc.Root;
                Company sender = null;
                if (senderAssessment != null && senderAssessment.NetworkOrigin != null && senderAssessment.NetworkOrigin.FromLocation != null)
                {
                    sender = GetCompanyForCode(senderAssessment.NetworkOrigin.FromLocation, inPersistence);
                }
                EntityParameter tslSender = new EntityParameter("$Sender", sender);
                sEvaluator.AddParameter(tslSender);
            }


            // default(CompanyTypeEnum) serves only to reach the assembly that defines
            // CompanyTypeEnum, whose functions are then registered on the evaluator.
            CompanyTypeEnum compTypEnu = default(CompanyTypeEnum);
            FunctionParameter.AddAssemblySpecificFunctions(
                sEvaluator, compTypEnu.GetType().Assembly);

            FunctionParameter.AddAllStringFunctions(sEvaluator);


            return sEvaluator;
        }


        /// <summary>
        /// Registers the assessment-based parameters: $ClaimDocument through the ref dp, impact
        /// graphics, tables, user and login names, calculation item filters, class report text,
        /// print settings and the TTSEstimate. Parameters are created first and registered
        /// afterwards, apart from the full part listing and the three calc-item filters, which are
        /// added as they are built. It writes back into reportData by creating an empty TTSEstimate
        /// when none is set.
        /// </summary>
        private void SetupAssessmentReportEvaluator(ClientReportsData reportData, ref DocumentRuleParameter dp, ref DocumentRuleParameter dp4, StringEvaluator sEvaluator)
        {
            dp = new DocumentRuleParameter("$ClaimDocument", reportData.Assessment, Guid.Empty);
            ImpactLocationRuleParameter impact = new ImpactLocationRuleParameter("$ImpactLocationGraphic", reportData.Assessment);
            DirectionalImpactLocationImageParameter direction = new DirectionalImpactLocationImageParameter("$DirectionalImpactLocationGraphic", reportData.Assessment);
            BettermentTotalRuleParameter _BettermentTotal = new BettermentTotalRuleParameter("$BettermentTotal", reportData.Assessment);
            TyreTableRuleParameter _TyreTable = new TyreTableRuleParameter("$TyreTable", reportData.Assessment);
            AddressTableRuleParameter _AddressTable = new AddressTableRuleParameter("$AddressTable", reportData.Assessment);
            AddressTableRuleParameter _InsuredAndInsurerOnlyAddressTable = new AddressTableRuleParameter("$InsuredAndInsurerOnlyAddressTable", reportData.Assessment, new ContactTypeEnum[] { ContactTypeEnum.Insurer, ContactTypeEnum.Insured }, true);
            GuideNumbersTableRuleParameter _GuideNumbers = new GuideNumbersTableRuleParameter("$GuideNumbers", reportData.Assessment);
            BodyStyleRuleParameter _BodyStyle = new BodyStyleRuleParameter("$BodyStyle", reportData.Assessment);
            SubjectToCheckRuleParameter _SubjectToCheck = new SubjectToCheckRuleParameter("$SubjectToCheck", reportData.Assessment);
            StringParameter _Username = new StringParameter("$Username", ClientReportsHelper.GetUserNameForLoggedInUser());
            StringParameter _UserLoginname = new StringParameter("$UserLoginname", ClientReportsHelper.GetLoginNameForLoggedInUser());
            StringParameter _SubModelCode = new StringParameter("$SubModelCode", ClientReportsHelper.GetVehicleSubModel(reportData.Assessment));
            StringParameter _UsesSalvage = new StringParameter("$UsesSalvage", ClientReportsHelper.UsesSalvage());

            string ClassResult = Properties.Resources.ReportUnavailableCalculateInOfflineMode;
            // The class report is HTML-escaped with & first, so the entities produced by the later
            // steps are not escaped a second time, and CRLF then becomes <br>. For example, "A<B &
            // C" followed by CRLF becomes "A&lt;B &amp; C<br>". Empty or null text keeps the
            // offline-mode resource message.
            if (!string.IsNullOrEmpty(reportData.ClassReport))
                ClassResult = reportData.ClassReport.Replace("&", "&amp;")                    
                    .Replace("<", "&lt;")
                    .Replace(">", "&gt;")
                    .Replace("£", "&pound;")
                    .Replace("\r\n", "<br>");

            StringParameter _ClassReport = new StringParameter("$ClassReport", ClassResult);

            MileageTextRuleParameter _MileageText = new MileageTextRuleParameter("$MileageText", reportData.Assessment);

            RuleParameter _PrintControlDetails;

            // Report code M_CONTROLDETAILS gets a constant true for $PrintControlDetails; every
            // other code computes it from the assessment.
            if (m_reportCode == "M_CONTROLDETAILS")
            {
                _PrintControlDetails = new ObjectToStringParameter("$PrintControlDetails", true);
            }
            else
            {
                _PrintControlDetails = new PrintControlDetailsParameter("$PrintControlDetails", reportData.Assessment);
            }

            SiteAddressRuleParameter _SiteAddress = new SiteAddressRuleParameter(reportData.Assessment);
            NumUnpricedPartsParameter _numUnpricedParts = new NumUnpricedPartsParameter("$NumUnpricedParts", reportData.Assessment);            

            // Creates an empty TTSEstimate on reportData when none is set, so $TTSEstimate has an
            // entity to evaluate against. The new object stays on the caller's reportData after
            // generation.
            if (reportData.TTSEstimate == null)
                reportData.TTSEstimate = new TTSEstimate();

            EntityParameter _TTSEstimate = new EntityParameter("$TTSEstimate", reportData.TTSEstimate);
            EntityListParameter _fullPartListing = Garvidor.Enterprise.Common.WebReports.ClientReportsHelper.GetFullPartListing(reportData.Assessment);
            sEvaluator.AddParameter(_fullPartListing);
            // Calculation items are split by repair method into $CalcItems_Renew (Renew_E,
            // Renew_ET), $CalcItems_Repair (Repair_I, Specialist_S, Dismantle) and
            // $CalcItems_RandR (SurfacePaint_L, SpotRepair_LS).
            sEvaluator.AddParameter(ClientReportsHelper.GetFilteredCalcItemParameter("$CalcItems_Renew", reportData.Assessment, new RepairMethodEnum[] { RepairMethodEnum.Renew_E, RepairMethodEnum.Renew_ET }));
            // The settings file is opened on each call. A ShowHeaders value stored as a bool
            // yields bool.ToString, which is "True" or "False" with a capital letter. Anything
            // else, including a missing value, yields lowercase "true", so templates comparing
            // this text see different casing for stored and default values.
            using (SettingsFile sf = new SettingsFile(Path.Combine(UserDirectory.GetUserDataDirectory(), SettingsFile.DEFAULTFILENAME)))
            {
                object reportValue = sf.ReadValue("PrintSettings", "ShowHeaders");

                if (reportValue != null && reportValue is bool)
                {
                    sEvaluator.AddParameter(new StringParameter("$show_headers", reportValue.ToString()));
                }
                else
                {
                    sEvaluator.AddParameter(new StringParameter("$show_headers", "true"));
                }
            }
            sEvaluator.AddParameter(ClientReportsHelper.GetFilteredCalcItemParameter("$CalcItems_Repair", reportData.Assessment, new RepairMethodEnum[] { RepairMethodEnum.Repair_I, RepairMethodEnum.Specialist_S, RepairMethodEnum.Dismantle }));
            sEvaluator.AddParameter(ClientReportsHelper.GetFilteredCalcItemParameter("$CalcItems_RandR", reportData.Assessment, new RepairMethodEnum[] { RepairMethodEnum.SurfacePaint_L, RepairMethodEnum.SpotRepair_LS }));
            sEvaluator.AddParameter(impact);
            sEvaluator.AddParameter(direction);
            sEvaluator.AddParameter(_BettermentTotal);
            sEvaluator.AddParameter(_TyreTable);
            sEvaluator.AddParameter(_AddressTable);
            sEvaluator.AddParameter(_InsuredAndInsurerOnlyAddressTable);
            sEvaluator.AddParameter(_GuideNumbers);
            sEvaluator.AddParameter(_BodyStyle);
            sEvaluator.AddParameter(_SubjectToCheck);
            sEvaluator.AddParameter(_Username);
            sEvaluator.AddParameter(_SubModelCode);
            sEvaluator.AddParameter(_PrintControlDetails);
            sEvaluator.AddParameter(_SiteAddress);
            sEvaluator.AddParameter(_numUnpricedParts);
            sEvaluator.AddParameter(_ClassReport);
            sEvaluator.AddParameter(_MileageText);
            sEvaluator.AddParameter(_UsesSalvage);
            sEvaluator.AddParameter(_UserLoginname);

            // TTSEstimate
            _TTSEstimate.EvaluationMode = EntityParameter.EvaluationModeEnum.HTMLReporting;
            sEvaluator.AddParameter(_TTSEstimate);
        }



        /// <summary>
        /// Opens the connection, loads every Company with an unfiltered Search, and then picks in
        /// memory the one whose Company_Key equals the code. Returns null when the search is empty
        /// or nothing matches.
        /// </summary>
        private Company GetCompanyForCode(string CompanyCode, OraclePersistence inPersistence)
        {
            inPersistence.OpenConnection();
            Company retVal = null;
            EntityList result = inPersistence.Search(null, null, typeof(Company), null, null, null, 0);

            if (result != null && result.Count > 0)
            {
                retVal = (Company)result.FindEntity("Company_Key", CompanyCode);
            }
            return retVal;
        }



        /// <summary>
        /// The pattern is greedy and '.' stops at line breaks. On a line holding "!#!A!#! and
        /// !#!B!#!", the whole span from the first marker to the last becomes a single status text.
        /// Each match goes to GetState, which ignores its content. Any exception, for example from
        /// GetState when currentAssessment is null, returns the HTML unchanged.
        /// </summary>
        public string GetCaseState(string HTML)
        {        
            // Replace the text between "!#!" markers with the assessment state
            try
            {
                Regex deletePatternBetweenChars = new Regex("!#!+.+!#!");

                return deletePatternBetweenChars.Replace(HTML, new MatchEvaluator(GetState));
            }
            catch (Exception)
            {
                return HTML;
            }
                
        }

        /// <summary>
        /// Picks a status resource from currentAssessment's State and authorisation status, tested
        /// in order. An Open state whose status is not Authorised, Supplementary or Rejected gives
        /// NOTSENT, and an Authorised state under the same condition gives NOTAPPROVED. Otherwise
        /// Rejected, Authorised and Supplementary statuses get their own resources, and anything
        /// left gives UNKNOWN. For example, an Open assessment with status Authorised skips the
        /// first two tests and yields AUTHORISED.
        /// </summary>
        protected string GetState(Match m)
        {
            String _calendarvalue = "";

            if (((currentAssessment.State == AssessmentStateEnum.Open) || (currentAssessment.State == AssessmentStateEnum.Open)) && ((currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Authorised)
               && (currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Supplementary) && (currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Rejected)))
            {
                _calendarvalue = Properties.Resources.NOTSENT;
            }
            else if (((currentAssessment.State == AssessmentStateEnum.Authorised) || (currentAssessment.State == AssessmentStateEnum.Authorised))
               && (currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Authorised && currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Supplementary) && (currentAssessment.Authorisation.AuthorisationStatus != AuthorisationStatusEnum.Rejected))
            {
                _calendarvalue = Properties.Resources.NOTAPPROVED;
            }
            else if (currentAssessment.Authorisation.AuthorisationStatus == Garvidor.Enterprise.Entities.AuthorisationStatusEnum.Rejected)
            {
                _calendarvalue = Properties.Resources.REJECTED;
            }
            else if (currentAssessment.Authorisation.AuthorisationStatus == Garvidor.Enterprise.Entities.AuthorisationStatusEnum.Authorised)
            {
                _calendarvalue = Properties.Resources.AUTHORISED;
            }
            else if (currentAssessment.Authorisation.AuthorisationStatus == Garvidor.Enterprise.Entities.AuthorisationStatusEnum.Supplementary)
            {
                _calendarvalue = Properties.Resources.SUPPLEMENTARY;
            }
            else
            {
                _calendarvalue = Properties.Resources.UNKNOWN;
            }

            return _calendarvalue;
        }

        /// <summary>
        /// Opens the connection and queries ValidBlockCode rows with the bound parameter :BlockCode
        /// set to the given code; the result is cast to the typed entity list.
        /// </summary>
        private EntityList<ValidBlockCode> GetIdBlockCodeDescription(int blockCode, OraclePersistence inPersistence)
        {
            inPersistence.OpenConnection();
            EntityList<ValidBlockCode> retVal = null;

            string filter = "BLOCKCODE = :BlockCode";

            retVal = (EntityList<ValidBlockCode>)inPersistence.Search(filter, null, typeof(ValidBlockCode), null, new String[] { "BlockCode" }, new object[] { blockCode }, 0);

            return retVal;
        }

        /// <summary>
        /// Builds an HTML table of the first calculation's block codes: a header row, then one row
        /// per IDBlockCode that has a matching ValidBlockCode, showing the looked-up code, its
        /// description, the assessment's value and the value type. Inactive codes get a '*' prefix,
        /// so inactive code 12 shows as "*12". A second table holding the asterisk legend is
        /// appended in every case. Codes without a match add no row, and each code costs one query.
        /// </summary>
        private string AddSelectedBlockCodesDescriptionInReport(Assessment assessment, OraclePersistence inPersistence)
        {
            EntityList<ValidBlockCode> resultIdBlockCode = null;

            string returnResult = "<table><tr><td class=\"FieldText\">" + Properties.Resources.HeaderBlockCode + "</td><td class=\"FieldText\">" 
                                + Properties.Resources.HeaderBlockCodeDescription + "</td><td class=\"FieldText\">" 
                                + Properties.Resources.HeaderBlockCodeValue + "</td><td class=\"FieldText\">" 
                                + Properties.Resources.HeaderBlockCodeValueType + "</td></tr>";

            string starForNonActiveBlockCode = string.Empty;

            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                Calculation calcAssessment = assessment.DamageEstimate.Calculation[0];
                if (calcAssessment != null)
                {
                    EntityList<IDBlockCode> idBlockCodes = calcAssessment.IDBlockCode as EntityList<IDBlockCode>;

                    if (idBlockCodes.Count > 0)
                    {
                        foreach (IDBlockCode itemIDBC in idBlockCodes)
                        {
                            starForNonActiveBlockCode = string.Empty;
                            resultIdBlockCode = GetIdBlockCodeDescription(itemIDBC.BlockCode, inPersistence);
                            if (itemIDBC.IsActive == false)
                                starForNonActiveBlockCode = "*";
                            if (resultIdBlockCode.Count > 0)
                            {
                                returnResult += "<tr><td>" + starForNonActiveBlockCode + resultIdBlockCode[0].BlockCode + "</td><td>" + resultIdBlockCode[0].Description + "</td><td>" + itemIDBC.Value + "</td><td>" + resultIdBlockCode[0].ValueType + "</td></tr>";
                            }
                        }
                    }

                }
            }

            returnResult += "</table>";
            returnResult += "<table><tr><td class=\"FieldText\"> * Codigos Opcionales inactivos </td></tr>";
            return returnResult += "</table>";
            
        }

        /// <summary>
        /// Reads the claim's FIRNumber by character. When the second character exists and is not
        /// 'L', the trimmed third character selects the medium text for M, the economic text for E,
        /// the top text for T, and the unknown-level text for anything else, including a blank or
        /// missing third character. A one-character FIRNumber, or one with 'L' second, yields an
        /// empty string. For example, "XME" gives the medium-level text and "XLM" gives empty.
        /// </summary>
        private string GetSelectedPaintLevel(Assessment assessment)
        {
            string _returnValue = string.Empty;

            char[] vchars = assessment.Claim.FIRNumber.ToCharArray();
            string vt = string.Empty;

            vt = (vchars.Length > 2 ? vchars[2].ToString().Trim() : string.Empty);

            if (vchars.Length > 1 && vchars[1] != 'L') //if ISO Code
            {
                //The 3rd character set as field ValuationType
                switch (vt)
                {
                    case "M":
                        _returnValue = Properties.Resources.MEDIUMLEVELPAINT;
                        break;
                    case "E":
                        _returnValue = Properties.Resources.ECONOMICLEVELPAINT;
                        break;
                    case "T":
                        _returnValue = Properties.Resources.TOPLEVELPAINT;
                        break;
                    default:
                        _returnValue = Properties.Resources.UNKNOWNLEVELPAINT; 
                        break;
                }
            }

            return _returnValue;
        }

        private string GetDeductibleInfo(Assessment assessment)
        {
            string _returnValue = string.Empty;
            string _firnumber = string.Empty;
            string _deductType = string.Empty;
            string _currency = string.Empty;
            double _deductPerc = 0;
            double _repairCost = 0;
            double _deductValue = 0;


            if (assessment.Claim != null)
            {
                if (assessment != null && !assessment.Claim.IsNull.FIRNumber)
                {
                    _firnumber = assessment.Claim.FIRNumber;
                    _currency = assessment.CurrencyDefinition.Symbol;

                    if (!string.IsNullOrEmpty(_firnumber) && _firnumber.Length == 30)
                    {
                        _deductType = _firnumber.Substring(3, 2);
                        _deductPerc = Convert.ToDouble(_firnumber.Substring(9, 7));
                        _repairCost = (double)assessment.Claim.RepairEstCost;

                        switch (_deductType)
                        {
                            case "DA":
                                _deductValue = _repairCost * (_deductPerc / 100);
                                _returnValue = "DA|" + _currency + _deductValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            case "DE":
                                _deductValue = _repairCost * (_deductPerc / 100);
                                _returnValue = "DE|" + _deductValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            case "FA":
                                _deductValue = _deductPerc;
                                _returnValue = "FA|" + _deductValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            case "FF":
                                _deductValue = _deductPerc;
                                _returnValue = "FF|" + _deductValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            default:

                                break;
                        }
                    }

                }

            }

            return _returnValue;
        }

        private string GetDiscountsInfo(Assessment assessment)
        {
            string _firnumber = string.Empty;
            string _previousFIRNumber = string.Empty;
            string _currency = string.Empty;
            List<string> _discountsType = new List<string>();
            List<double> _discountsAmount = new List<double>();
            double _discountPerc = 0;
            double _discountValue = 0;
            string _discountType = string.Empty;
            string _discountsTable = string.Empty;

            if (assessment != null && !assessment.Claim.IsNull.FIRNumber)
            {
                _firnumber = assessment.Claim.FIRNumber;
                _previousFIRNumber = !assessment.Claim.IsNull.PreviousClaimReference ? assessment.Claim.PreviousClaimReference : "0".PadLeft(25, '0');
                _currency = assessment.CurrencyDefinition.Symbol;

                if (!string.IsNullOrEmpty(_firnumber) && _firnumber.Length == 30)
                {

                    _discountsType.Add(_firnumber.Substring(5, 2));
                    _discountsType.Add(_firnumber.Substring(7, 2));
                    _discountsAmount.Add(Convert.ToDouble(_firnumber.Substring(16, 7)));
                    _discountsAmount.Add(Convert.ToDouble(_firnumber.Substring(23, 7)));

                    _discountType = _discountsType[0];
                    _discountPerc = _discountsAmount[0];

                    if (!string.IsNullOrEmpty(_discountType) && _discountType == "PP" && _previousFIRNumber.Length == 25)
                    {
                        _discountValue = Convert.ToDouble(_previousFIRNumber.Substring(11, 7));
                        _discountsTable = _discountsTable + "PP|" + _discountPerc.ToString() + " %|" + _currency + _discountValue.ToString() + "|";

                    }

                    _discountType = _discountsType[1];
                    _discountPerc = _discountsAmount[1];

                    if (!string.IsNullOrEmpty(_discountType) && _discountType == "PA" && _previousFIRNumber.Length == 25)
                    {
                        _discountValue = Convert.ToDouble(_previousFIRNumber.Substring(11, 7));
                        _discountsTable = _discountsTable + "PA|" + _discountPerc.ToString() + " %|" + _currency + _discountValue.ToString() + "|";
                    }  

                }

            }

            return _discountsTable;
        }

        private string GenAdminDataInfoSection(Assessment assessment, OraclePersistence inPersistence)
        {
            string _returnValue = string.Empty;
            string _admin1 = string.Empty;
            string _admin2 = string.Empty;
            string _admin3 = string.Empty;
            string _admin4 = string.Empty;
            string _adm1NoStd = "Admin 1";
            string _adm2NoStd = "Admin 2";
            string _adm3NoStd = "Admin 3";
            string _adm4NoStd = "Admin 4";

            string[] _adminText = null;

            _returnValue = _returnValue + "<table>";

            if (assessment.Claim != null)
            {
                if (!string.IsNullOrEmpty(assessment.Claim.NonAssessmentReasonText) && !assessment.Claim.NonAssessmentReasonText.Equals("|||"))
                {
                    _returnValue = _returnValue + "<tr><td  width=*50%* class=*SectionHeader_Text*>" + Properties.Resources.AdminData + "</td></tr>";

                    EntityList<WorkProviderOptions> opciones = null;

                    inPersistence.OpenConnection();
                    String filter = "OBID = :OBID";
                    opciones = (EntityList<WorkProviderOptions>)inPersistence.Search(filter, null, typeof(WorkProviderOptions), null, new String[] { "OBID" }, new object[] { assessment.WorkProvider.OBID.ToByteArray() }, 0);

                    if (opciones != null)
                    {
                        _adm1NoStd = opciones[0].IsNull.LabelAdminA ? "Admin 1" : opciones[0].LabelAdminA;
                        _adm2NoStd = opciones[0].IsNull.LabelAdminB ? "Admin 2" : opciones[0].LabelAdminB;
                        _adm3NoStd = opciones[0].IsNull.LabelAdminC ? "Admin 3" : opciones[0].LabelAdminC;
                        _adm4NoStd = opciones[0].IsNull.LabelAdminD ? "Admin 4" : opciones[0].LabelAdminD;
                    }

                    _adminText = assessment.Claim.NonAssessmentReasonText.Split('|');

                    if (_adminText != null && _adminText.Length == 4)
                    {
                        _admin1 = _adminText[0];
                        _admin2 = _adminText[1];
                        _admin3 = _adminText[2];
                        _admin4 = _adminText[3];
                    }

                    _returnValue = _returnValue + "<tr><td>&nbsp;</td></tr>";

                    if (!string.IsNullOrEmpty(_admin1))
                        _returnValue = _returnValue + "<tr><td width=*20%*  class=*PromptText* align =*Left*>" + _adm1NoStd + "</td><td width=*80%* class=*FieldText* align =*Left*>" + _admin1 + "</td></tr>";
                    if (!string.IsNullOrEmpty(_admin2))
                        _returnValue = _returnValue + "<tr><td width=*20%*  class=*PromptText* align =*Left*>" + _adm2NoStd + "</td><td width=*80%* class=*FieldText* align =*Left*>" + _admin2 + "</td></tr>";
                    if (!string.IsNullOrEmpty(_admin3))
                        _returnValue = _returnValue + "<tr><td width=*20%*  class=*PromptText* align =*Left*>" + _adm3NoStd + "</td><td width=*80%* class=*FieldText* align =*Left*>" + _admin3 + "</td></tr>";
                    if (!string.IsNullOrEmpty(_admin4))
                        _returnValue = _returnValue + "<tr><td width=*20%*  class=*PromptText* align =*Left*>" + _adm4NoStd + "</td><td width=*80%* class=*FieldText* align =*Left*>" + _admin4 + "</td></tr>";

                }

            }
            _returnValue = _returnValue + "</table>";

            return _returnValue.Replace('*', '"');
        }

        private string GenTotalsFinalSummarySection(Assessment assessment)
        {
            string _returnValue = string.Empty;
            string _lineDivider = "<tr><td width=\"25%\" class=\"Underline_TD\"></td><td width=\"35%\" class=\"Underline_TD\"></td><td width=\"15%\" class=\"Underline_TD\"></td><td width=\"25%\" class=\"Underline_TD\"></td></tr>"; 
            Calculation calc = new Calculation();
            string _totalAmount = string.Empty;
            string _amtBefDed = string.Empty;
            string _amtIncVatBef = string.Empty;
            string _totalExlVAT = string.Empty;
            string _totalIncVAT = string.Empty;
            string _totalEstAmt = string.Empty;
            string _vatAmt = string.Empty;
            string _vatPcnt = string.Empty;
            string _deductible = string.Empty;
            string _amtAftDed = string.Empty;
            double _deductPerc = 0;
            double _repairCost = 0;
            double _deductValue = 0;
            string _currency = string.Empty;
            string _firnumber = string.Empty;
            string _deductType = string.Empty;

            // With no calculation, only the closing table tag is returned, and the caller still
            // substitutes it for #!FINAL_TOTALS!#.
            if (assessment.DamageEstimate.Calculation.Count > 0)
            {
                _returnValue = _returnValue + "<table>";
                _returnValue = _returnValue + "<tr><td>&nbsp;</td></tr>";
                calc = assessment.DamageEstimate.Calculation[0];
                _totalAmount = calc.GeneralCosts.IsNull.RepairCostAmt ? string.Empty : calc.GeneralCosts.RepairCostAmt.ToString();
                _amtIncVatBef = calc.GeneralCosts.IsNull.RepairCostIncVatBefDed ? string.Empty : calc.GeneralCosts.RepairCostIncVatBefDed.ToString();
                _amtBefDed = calc.GeneralCosts.IsNull.VatAmtBefDed ? string.Empty : calc.GeneralCosts.VatAmtBefDed.ToString();
                _vatAmt = calc.IsNull.VATAmt ? string.Empty : calc.VATAmt.ToString();
                _vatPcnt = calc.IsNull.VATPcnt ? string.Empty : calc.VATPcnt.ToString();
                _totalExlVAT = calc.IsNull.GrandTotalExcludingVAT ? string.Empty : calc.GrandTotalExcludingVAT.ToString();
                _totalIncVAT = calc.IsNull.GrandTotalIncludingVAT ? string.Empty : calc.GrandTotalIncludingVAT.ToString();
                _currency = assessment.CurrencyDefinition.Symbol;

                if (!string.IsNullOrEmpty(_totalAmount))
                    _returnValue = _returnValue + "<table>";
                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"PromptText\">SUBTOTAL</td><td width=\"35%\" ></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"InfoText\">" + _currency + _totalAmount + "</td></tr>" + _lineDivider + "<tr><td>&nbsp;</td></tr>";
                
                if (!assessment.Claim.IsNull.FIRNumber)
                {
                    _firnumber = assessment.Claim.FIRNumber;

                    if (!string.IsNullOrEmpty(_firnumber) && _firnumber.Length == 30)
                    {
                        _deductType = _firnumber.Substring(3, 2);
                        _deductPerc = Convert.ToDouble(_firnumber.Substring(9, 7));
                        _repairCost = (double)assessment.Claim.RepairEstCost;

                        // DA and FA list the deductible row before the totals, DE and FF list it
                        // after the VAT-inclusive line, and any other type lists none. Every
                        // branch ends with the shaded final-total row showing
                        // GrandTotalIncludingVAT. The VAT-inclusive line above it shows
                        // GrandTotalIncludingVAT for DA and FA, but RepairCostIncVatBefDed for DE,
                        // FF and the default case.
                        switch (_deductType)
                        {
                            case "DA":
                                // Worked example: a number field of 0000010 and a RepairEstCost of
                                // 2500 give 2500 * 10 / 100 = 250, shown as 250.00. Under the
                                // invariant culture, an amount of 12500 shows as 12,500.00.
                                _deductValue = _repairCost * (_deductPerc / 100);
                                _deductible = _deductValue.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.Deductible + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\">" + String.Format(Properties.Resources.DeductibleBeforeVATPerc, _deductPerc, _repairCost) + "</td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _deductible + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.GrandTotalExclVAT + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalExlVAT + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.VAT + _vatPcnt + "%</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _vatAmt + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\"  class=\"FieldText\">" + Properties.Resources.GrandTotalIncVAT + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalIncVAT + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"PromptSubtitle\">" + Properties.Resources.GrandFinalTotal + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"PromptSubtitle\">" + _currency + _totalIncVAT + "</td></tr>";
                                break;
                            case "DE":
                                _deductValue = _repairCost * (_deductPerc / 100);
                                _deductible = _deductValue.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.GrandTotalExclVAT + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalExlVAT + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.VAT + _vatPcnt + "%</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _vatAmt + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\"  class=\"FieldText\">" + Properties.Resources.GrandTotalIncVAT + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _amtIncVatBef + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.Deductible + "</td><td width=\"50%\" class=\"FieldText\" align =\"Left\">" + String.Format(Properties.Resources.DeductibleAfterVATPerc, _deductPerc.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), _repairCost.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture)) + "</td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _deductible + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"PromptSubtitle\">" + Properties.Resources.GrandFinalTotal + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"PromptSubtitle\">" + _currency + _totalIncVAT + "</td></tr>";                                
                                break;
                            case "FA":
                                // FA and FF show the parsed number itself as the deductible; the
                                // repair cost read above plays no part in them.
                                _deductValue = _deductPerc;
                                _deductible = _deductValue.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.Deductible + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\">" + Properties.Resources.DeductibleBeforeVATFixed + "</td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _deductible + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.GrandTotalExclVAT + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalExlVAT + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.VAT + _vatPcnt + "%</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _vatAmt + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\"  class=\"FieldText\">" + Properties.Resources.GrandTotalIncVAT + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalIncVAT + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"PromptSubtitle\">" + Properties.Resources.GrandFinalTotal + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"PromptSubtitle\">" + _currency + _totalIncVAT + "</td></tr>";
                                break;
                            case "FF":
                                _deductValue = _deductPerc;
                                _deductible = _deductValue.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.GrandTotalExclVAT + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalExlVAT + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.VAT + _vatPcnt + "%</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _vatAmt + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\"  class=\"FieldText\">" + Properties.Resources.GrandTotalIncVAT + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _amtIncVatBef + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.Deductible + "</td><td width=\"50%\" class=\"FieldText\" align =\"Left\">" + Properties.Resources.DeductibleAfterVATFixed + "</td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _deductible + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"PromptSubtitle\">" + Properties.Resources.GrandFinalTotal + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"PromptSubtitle\">" + _currency + _totalIncVAT + "</td></tr>";                                
                                break;
                            default:
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.GrandTotalExclVAT + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalExlVAT + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.VAT + _vatPcnt + "%</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _vatAmt + "</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\"  class=\"FieldText\">" + Properties.Resources.GrandTotalIncVAT + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _amtIncVatBef + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                                _returnValue = _returnValue + "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"PromptSubtitle\">" + Properties.Resources.GrandFinalTotal + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"PromptSubtitle\">" + _currency + _totalIncVAT + "</td></tr>";                                
                                break;
                        }
                    }
                    else
                    {
                        // When FIRNumber is not 30 characters long, the totals rows appear only
                        // while EnableDeductibles is off; with it on, the section stops after the
                        // subtotal. A null FIRNumber skips this block as well and also stops after
                        // the subtotal.
                        if (!Garvidor.Common.Configuration.ConfigManager.GetBoolean("EnableDeductibles", false))
                        {
                            _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.GrandTotalExclVAT + "</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _totalExlVAT + "</td></tr>";
                            _returnValue = _returnValue + "<tr><td width=\"25%\" class=\"FieldText\">" + Properties.Resources.VAT + _vatPcnt + "%</td><td width=\"35%\" class=\"FieldText\" align =\"Left\"></td><td width=\"15%\" ></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _vatAmt + "</td></tr>";
                            _returnValue = _returnValue + "<tr><td width=\"25%\"  class=\"FieldText\">" + Properties.Resources.GrandTotalIncVAT + "</td><td width=\"35%\"  align =\"Left\"></td><td width=\"15%\"></td><td width=\"25%\" align=\"right\" class=\"FieldText\">" + _currency + _amtIncVatBef + "</td></tr><tr><td>&nbsp;</td></tr><tr><td>&nbsp;</td></tr>";
                            _returnValue = _returnValue + "<tr><td width=\"25%\" bgcolor=\"Gainsboro\" class=\"PromptSubtitle\">" + Properties.Resources.GrandFinalTotal + "</td><td width=\"35%\" bgcolor=\"Gainsboro\" align =\"Left\"></td><td width=\"15%\" bgcolor=\"Gainsboro\"></td><td width=\"25%\" bgcolor=\"Gainsboro\" align=\"right\" class=\"PromptSubtitle\">" + _currency + _totalIncVAT + "</td></tr>";
                        }
                    }

                }

            }

            _returnValue = _returnValue + "</table>";

            // Every '*' in the built text becomes a double quote, including any that come from
            // resource strings or values.
            return _returnValue.Replace('*','"');
        }

        private string GenDeductibleSummarySecLabel(string deductible)
        {
            string retValue = "<tr><td width=\"35%\" class=\"FieldText_Bold\">" + Properties.Resources.Deductible + "</td><td width=\"20%\"  class=\"FieldText\"></td><td width=\"20%\" class=\"FieldText\">Pesos</td><td width=\"25%\">" + deductible + "</td></tr>";

            return retValue;
        }

        #endregion

        /// <summary>
        /// Produces the full printout from a new AssessmentDocument filled by DeepCopyFrom. Both
        /// thread cultures are set from the CountryCulture setting and restored in finally, which
        /// also undoes the currency culture installed during HTML generation. The document is
        /// trimmed to one calculation when it has several, prepared by ProcessAssessmentForReport,
        /// paired with the MOBILEFULL definition and appended as an Assessment report. Any
        /// exception is traced and null is returned instead of throwing.
        /// </summary>
        public MemoryStream GenerateFullReport(AssessmentDocument assessmentDocument, OraclePersistence inPersistence) 
        {
            System.Globalization.CultureInfo prevCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.CultureInfo prevUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            try
            {

                AxTrace.TraceInformation("Thread.CurrentThread.CurrentCulture");
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(ConfigManager.Get<string>("CountryCulture"));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(ConfigManager.Get<string>("CountryCulture"));
                AxTrace.TraceInformation("documentForReport");
                AssessmentDocument documentForReport = new AssessmentDocument();
                documentForReport.DeepCopyFrom(assessmentDocument);
                /* if the assessment contains more than one calculation, we need to deal with that. */
                if ((documentForReport.Root as Assessment).DamageEstimate.Calculation.Count > 1)
                    (documentForReport.Root as Assessment).DamageEstimate.Calculation[0].Delete();
                AxTrace.TraceInformation("processAssessmentForReport");
                ProcessAssessmentForReport processAssessmentForReport = new ProcessAssessmentForReport();
                documentForReport = processAssessmentForReport.GetAssessmentForReport(documentForReport, inPersistence);
                AxTrace.TraceInformation("clientReportsData");
                ClientReportsData clientReportsData = new ClientReportsData(null, documentForReport);
                AxTrace.TraceInformation("GetReport");
                clientReportsData.Definition = GetReport();
                m_reportType = ReportTypeEnum.Assessment;
                // The document is appended rather than replacing earlier ones, so repeated calls
                // on one instance grow m_dataDocuments and CheckProperties checks all of them. The
                // single-document GeneratePDFReport also keeps the currentAssessment set by the
                // first call.
                m_dataDocuments.Add(clientReportsData);
                AxTrace.TraceInformation("GeneratePDFReport");
                // Margins from the user's settings are not applied on this path.
                return GeneratePDFReport(clientReportsData, false, inPersistence);
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = prevCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = prevUICulture;
            }

            // Reached only after an exception has been traced.
            return null;
        }

        /// <summary>
        /// Returns null when the report failed; otherwise ToArray copies the whole stream content
        /// regardless of its Position.
        /// </summary>
        public byte[] GenerateFullReportOnBytes(AssessmentDocument assessmentDocument, OraclePersistence inPersistence) 
        {
            AxTrace.TraceInformation("GenerateFullReportOnBytes");
            MemoryStream memoryStream = GenerateFullReport(assessmentDocument, inPersistence);
            if (memoryStream == null) return null;
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Loads the MOBILEFULL report definition with its elements ordered by sequence number,
        /// their system reports and its stylesheet, through a new EditorialPersistence that is
        /// disposed afterwards. Returns the first row, or null when nothing matches. With null,
        /// GeneratePDFReport fails on the missing definition, and GenerateFullReport returns null.
        /// </summary>
        private ReportDefinition GetReport()
        {
            ReportDefinition reportDefinition = null;

            // what stylesheet and report element belongs to the given report?
            String filter = "ReportDefinition.REPORTCODE = :ReportType";

            string sFullPrintout = "MOBILEFULL";

            EntityList result = new EntityList(0, typeof(ReportDefinition), null);
            int scope = 10;

            // main data query
            EntityQuery query = new EntityQuery(typeof(ReportDefinition), filter,
                    new String[] { "ReportType" }, new object[] { sFullPrintout });

                // sort by sequence number
                query.OrderBy = "RE.SequenceNumber";
                // join to the report element sub-entity
                query.AddAssociation(new QueryAssociation(typeof(ReportDefinition), null, "ReportElement", "RE"));
                // also join to the system report sub-entity
                query.AddAssociation(new QueryAssociation(typeof(ReportElement), "RE", "SystemReport", "SR"));
                // join to the stylesheets sub-entity
                query.AddAssociation(new QueryAssociation(typeof(ReportDefinition), null, "ReportStyleSheet", "RS"));

                using (EditorialPersistence persist = new EditorialPersistence())
                {
                    result = persist.ExecuteQuery(query);

                    if (result != null && result.Count > 0)
                    {
                        reportDefinition = (ReportDefinition)result[0];
                    }
                }
      
            return reportDefinition;
        }
    }
}
