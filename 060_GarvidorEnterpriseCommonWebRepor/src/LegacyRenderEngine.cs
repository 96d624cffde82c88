/*
 * Builds a single PDF from a set of client report data documents. GeneratePdfReport is the entry
 * point: for each document it evaluates the report definition's templates into body, header and
 * footer HTML, fills many placeholders, and collects the result as an HTMLReport.
 * GeneratePDFReportFromHTML then passes all collected sections to a MultiSectionPDF converter.
 * Before rendering, some report codes reshape the assessment: MOBILEWOPIECEP recalculates it
 * through a service, MOBILEFULL and MOBILEFULLBR set parameters, and ADDITIONALPARTS fetches an
 * extra HTML block. State comes from the constructors (usually copied from a ReportsBuilder), and
 * temporary images are removed in a finally block whether rendering succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.Reporting.HTML2PDF;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Common.Reporting;
using Garvidor.Enterprise.Common.ReportClass;
using HTMLReport = Garvidor.Enterprise.Business.ServerReports.HTMLReport;
using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
using System.Data;
using System.Configuration;
using Oracle.DataAccess.Client;
using System.Xml.Serialization;
using System.IO;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.WebReports.Models;
using System.Threading;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Newtonsoft.Json;
using Garvidor.Enterprise.Business.AssessmentService;
using static Garvidor.Common.Compression;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Common.WebReports.Helpers;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common.ReportsCommon;


namespace Garvidor.Enterprise.Common.WebReports
{
	/// <summary>
	/// Render Engine Legacy (using HTML2PDF library).
	/// </summary>
	public partial class LegacyRenderEngine : IRenderingEngine
	{
        #region Private Definitions

        /// <summary>
        /// Defaults to Assessment when the report type is not supplied, as with the parameterless
        /// constructor.
        /// </summary>
        private ReportTypeEnum m_reportType = ReportTypeEnum.Assessment;
        /// <summary>
        /// Documents rendered by GeneratePdfReport, one HTMLReport section each. The builder
        /// constructor replaces this list with the builder's DataDocuments; the enumerable
        /// constructor appends to the initial empty list.
        /// </summary>
        private List<ClientReportsData> m_dataDocuments = new List<ClientReportsData>();

        private DataTable m_WhoAddedParts = null;
        private bool m_checkedForLastAuthAssessment = false;
        private bool m_checkedForFirstAuthAssessment = false;
        private bool m_checkedForWhoAddedParts = false;
        private string m_reportCode = "";
        private TTSEstimate m_ttsEstimate = null;
        /// <summary>
        /// Assessment used while rendering the current document. GeneratePdfReport resets it to
        /// null for each document and then fills it from that document's assessment root.
        /// </summary>
        private Assessment currentAssessment = null;

        /// <summary>
        /// Linear search of complexMutationsComposites that returns the value of the first entry
        /// whose code matches, or -1 when none matches (including for a null code that no entry
        /// has).
        /// </summary>
        public static int GetComplexMutationCompositeIntValue(String mutCompositeCode)
        {
            for (int j = 0; j < complexMutationsComposites.Length; j++)
                if (complexMutationsComposites[j].mutCompositeCode == mutCompositeCode)
                    return complexMutationsComposites[j].mutCompositeValue;

            return -1;
        }

        /// <summary>
        /// Reverse of the lookup above: returns the code of the first entry whose value matches, or
        /// string.Empty when none does.
        /// </summary>
        public static string GetComplexMutationCompositeStringValue(int mutCompositevalue)
        {
            for (int j = 0; j < complexMutationsComposites.Length; j++)
                if (complexMutationsComposites[j].mutCompositeValue == mutCompositevalue)
                    return complexMutationsComposites[j].mutCompositeCode;

            return string.Empty;
        }

        #endregion

        #region Properties

		/// <summary>
		/// Return a connection built from the EditorialDB connection string.
		/// </summary>
		public static OracleConnection EditorialConnection
		{
			// Each read creates a new, unopened connection that the caller must open and dispose.
			// If the EditorialDB entry is absent, the indexer returns null and the ToString call
			// throws.
			get
			{
				return new OracleConnection
				(
					ConfigurationManager.ConnectionStrings["EditorialDB"].ToString()
				);
			}
		}
		/// <summary>
		/// Return the render enginge code.
		/// </summary>
		public string Code { get; private set; }
		/// <summary>
		/// Return the render engine name.
		/// </summary>
		public string Name { get; private set; }
		/// <summary>
		/// Return the Report Builder reference.
		/// </summary>
		public ReportsBuilder Builder { get; private set; }
		/// <summary>
		/// Session used by the header/footer managers, the image loader and the time offset lookup.
		/// It stays Guid.Empty when an engine is created without a builder.
		/// </summary>
		public Guid SessionId { get; private set; }
        /// <summary>
        /// Windows or IANA time zone id used to stamp the header date. Empty or null means UTC is
        /// printed instead.
        /// </summary>
        public string UserTimeZoneId { get; private set; }
        public string UserLogin { get; private set; }

        /// <summary>
        /// Indica si el render incluirá imágenes
        /// </summary>
        public bool IncludeImages { get; set; }

        /// <summary>
        /// Supplier that is generating the report
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// Gets the report datacontext
        /// </summary>
        public List<ClientReportsData> ReportDataDocuments
        {
            get { return m_dataDocuments; }
        }

        /// <summary>
        /// Gets or sets the Report Type
        /// </summary>
        public ReportTypeEnum ReportType
        {
            get { return m_reportType; }
            set { m_reportType = value; }
        }

        public TTSEstimate TTSEstimate 
        {
            get { return m_ttsEstimate; }
            set { m_ttsEstimate = value; }
        }
           
        

        public string ReportCode
        {
            get { return m_reportCode; }
            set { m_reportCode = value; }
        }

		#endregion

        #region ctor

        /// <summary>
        /// Creates an instance of the rendering engine
        /// </summary>
        /// <param name="builder">Reference to the report builder that called this engine.</param>
        public LegacyRenderEngine(ReportsBuilder builder)
        {
            // Everything the engine needs is copied from the builder here, so the builder must
            // already hold its session, documents and report settings.
            Builder = builder;
            this.SessionId = builder.SessionId;
            this.UserTimeZoneId = builder.UserTimeZoneId;
            this.UserLogin = builder.UserLogin;
            Code = "LEGACY";
            Name = "Legacy Rendering Engine (using HTML2PDF library)";
            this.m_dataDocuments = builder.DataDocuments;
            this.m_reportType = builder.ReportType;
            this.m_reportCode = builder.ReportCode;
            this.IncludeImages = builder.IncludeImages;
        }

        /// <summary>
        /// Leaves Builder, SessionId, UserTimeZoneId and the other builder-derived values at their
        /// defaults; only the field initialisers apply.
        /// </summary>
        public LegacyRenderEngine() { }
        /// <summary>
        /// Wraps the single document in an array and delegates to the enumerable overload.
        /// </summary>
        public LegacyRenderEngine(ReportTypeEnum reportType, ClientReportsData reportData)
            : this(reportType, new ClientReportsData[] { reportData })
        {
        }
        public LegacyRenderEngine(ReportTypeEnum reportType, IEnumerable<ClientReportsData> reportDataDocuments)
        {
            m_reportType = reportType;
            // Appends to the list created by the field initialiser, so the supplied documents are
            // copied into this engine's own list.
            m_dataDocuments.AddRange(reportDataDocuments);
        }

        #endregion

        #region Processing

        /// <summary>
        /// Renders one kind of template for every element of the report definition and concatenates
        /// the results in the definition's element order. templateType 1 means header, 2 footer,
        /// and 0 or any other value means body.
        /// </summary>
        public string GenerateHTMLReport(
            ReportDefinition reportDef, 
            int templateType, 
            ClientReportsData reportData)
        {
            // Receives the configured disclaimer work provider code. It is compared only when
            // TryGet succeeds.
            int ins = 0;

            CheckProperties();
            try
            {
                // Culture and evaluator are prepared once per call, so every element of this
                // report is evaluated with the same culture and the same data context.
                SetCultureToReflectAssessmentCurrency(reportData.Assessment);
                StringEvaluator stringEvaluator = SetupReportEvaluator(reportData);
                StringBuilder html = new StringBuilder();

                string reportSectionTemplate = null;
                
                string reportSection = "";

                // reportSectionTemplate is reassigned in every switch branch, so a template never
                // carries over from the previous element. A null template only skips evaluation.
                foreach (ReportElement reportElement in reportDef.ReportElement)
                {
                    int reportSectionElementSequenceNumber = reportElement.SequenceNumber;

                    //Get the sectionType
                    switch (templateType)
                    {
                        // Header: the date placeholder is replaced with text before evaluation, so
                        // the evaluator sees a literal date instead of a function call.
                        case 1:
                            reportSectionTemplate = reportElement.SystemReport.HeaderTemplate;
                            //inject the date to the Header Template before it is evaluated
                            if (reportSectionTemplate != null)
                            {
                                // With a zone id, UTC now is converted to that zone and printed as
                                // short date plus short time in the current culture, e.g. 14:05
                                // UTC with a UTC-3 zone prints 11:05. An unknown id makes
                                // FindSystemTimeZoneById throw.
                                string userTimeZoneId = this.UserTimeZoneId;
                                if (!string.IsNullOrWhiteSpace(userTimeZoneId))
                                {
                                    reportSectionTemplate = reportSectionTemplate.Replace("$SysDateToDateTimeStr()", (TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById(userTimeZoneId))).ToShortDateString() + " " + (TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById(userTimeZoneId))).ToShortTimeString());
                                }
                                else
                                    reportSectionTemplate = reportSectionTemplate.Replace("$SysDateToDateTimeStr()", DateTime.UtcNow.ToShortDateString() + " " + DateTime.UtcNow.ToShortTimeString());
                            }

                            break;
                        case 2:
                            reportSectionTemplate = reportElement.SystemReport.FooterTemplate;
                            break;
                        // Body template; the default branch also falls back to the body, so
                        // unexpected template types still produce body HTML.
                        case 0:
                            reportSectionTemplate = reportElement.SystemReport.BodyTemplate;
                            break;
                        default:
                            reportSectionTemplate = reportElement.SystemReport.BodyTemplate;
                            break;
                    }

                    // When the work provider's code matches the configured INS disclaimer code,
                    // every element is rendered. Otherwise elements whose report code is
                    // M_ADDRESSES are left out. The WorkProvider access assumes the assessment
                    // root is an Assessment.
                    if (reportSectionTemplate != null)
                    {
                        // Si la configuración tiene el código del proveedor del disclaimer del INS
                        if (Garvidor.Common.Configuration.ConfigManager.TryGet<int>("INSDisclaimerWorkProvideCode", out ins)
                            && (reportData.Assessment.Root as Assessment).WorkProvider != null
                            && (reportData.Assessment.Root as Assessment).WorkProvider.Code.Equals(ins))
                        {
                            reportSection = stringEvaluator.EvaluateString(reportSectionTemplate);
                            html.Append(reportSection);
                        }
                        else if (!reportElement.SystemReport.ReportCode.Equals("M_ADDRESSES"))
                        {
                            reportSection = stringEvaluator.EvaluateString(reportSectionTemplate);
                            html.Append(reportSection);
                        }
                    }

                    // Traces the raw template, including null ones and the M_ADDRESSES ones that
                    // were skipped.
                    AxTrace.Trace(reportSectionTemplate);
                }

                return html.ToString();
            }
            finally
            {
                
            }
        }

        /// <summary>
        /// Generate the report section given a set of HTML strings.
        /// </summary>
        /// <param name="htmlReports">Collection of HTML sections</param>
        /// <returns>The generated PDF document.</returns>
        public MemoryStream GeneratePDFReportFromHTML(
            IEnumerable<HTMLReport> htmlReports, int TopBorderPageNumber, bool UseMarginSettings)
        {
            // Exceptions from building or converting any section are wrapped in
            // ClientReportsException; the exit trace runs in every case.
            AxTrace.TraceEnter();
            try
            {
               // A single converter gathers every section, so all HTMLReports end up in one PDF
               // stream in enumeration order.
               MultiSectionPDF multi2pdf = new MultiSectionPDF();
                MemoryStream memoryStream;

                foreach (HTMLReport htmlReport in htmlReports)
                {
                    Garvidor.Common.Reporting.HTML2PDF.HTML2PDF html2Pdf;
                    // Each HTMLReport becomes its own section with its own body, header, footer
                    // and stylesheet.
                    html2Pdf  = multi2pdf.AddNewSection(htmlReport.Body, htmlReport.Header, htmlReport.Footer, htmlReport.Stylesheet);
                    // The page-number top border is set on every section, independent of the
                    // margin flag.
                    html2Pdf.TopBorderNumPaging = TopBorderPageNumber;


                    // When margins are requested, all eight borders come from configMargin * 3 +
                    // 20. With configMargin at 0 that is 20 for each border on the first and the
                    // following pages.
                    if (UseMarginSettings)
                    {
                        int configMargin = 0;
                        html2Pdf.TopBorder = configMargin * 3 + 20;
                        html2Pdf.BottomBorder = configMargin * 3 + 20;
                        html2Pdf.LeftBorder = configMargin * 3 + 20;
                        html2Pdf.RightBorder = configMargin * 3 + 20;
                        
                        html2Pdf.TopBorderOtherPages = configMargin * 3 + 20;
                        html2Pdf.BottomBorderOtherPages = configMargin * 3 + 20;
                        html2Pdf.LeftBorderOtherPages = configMargin * 3 + 20;
                        html2Pdf.RightBorderOtherPages = configMargin * 3 + 20;

                        // With equal first-page and other-page borders, the first page is rendered
                        // with the same margins as the rest.
                        bool differentFirstPageBorder = false;
                        html2Pdf.DifferentFirstPageBorders = differentFirstPageBorder;
                    }

                }

                 // Conversion happens once, after all sections are added. The returned stream is
                 // handed to the caller, who owns it.
                 memoryStream =  multi2pdf.ConvertHTML();

                return memoryStream;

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
        /// Renders every document in m_dataDocuments to HTML sections and returns the combined PDF.
        /// It returns null when the MOBILEWOPIECEP recalculation fails or when the last result code
        /// is not OK.
        /// </summary>
        public MemoryStream GeneratePdfReport(bool useMarginSettings)
        {
            
            // Never reassigned, so the AEG version placeholder in the header is always replaced
            // with an empty string.
            string mobileAEGVersion = string.Empty;
            CheckProperties();
            string additionalInfoReport = string.Empty;
            // Stays -1 unless an ADDITIONALPARTS document supplies a version count. The value then
            // carries into ReplaceReportName for later documents too.
            int versionNumber = -1;
            // Result is set to OK for every document except ADDITIONALPARTS ones, and only OK lets
            // a document be rendered and the PDF be produced.
            ReturnClass returnCode = new ReturnClass();
            // Hour offset between local time and UTC. It is refreshed only for documents that have
            // a Job, so a document without a Job keeps the previous document's offset (0 for the
            // first).
            double localTimeDifferenceToUTCForBR = 0;

            try
            {
                AxTrace.TraceEnter();

                List<HTMLReport> htmlReports = new List<HTMLReport>();
                RenderEngineCommon renderEngineCommon = new RenderEngineCommon(this.SessionId);

                foreach (ClientReportsData clientReportsData in m_dataDocuments)
                {
                    // Reset so the assessment from the previous document is not reused. It is
                    // filled further down from this document's assessment root.
                    currentAssessment = null;

                    if (clientReportsData.Job != null)
                    {
                        localTimeDifferenceToUTCForBR = RenderEngineCommon.GetDateTimeOffset(this.SessionId);
                    }

                    if (clientReportsData.Definition.ReportCode == "MOBILEWOPIECEP")
                    {
                        //recupero el assessment
                        AssessmentDocument assessment = new AssessmentDocument();
                        // This local hides the currentAssessment field inside this block, so the
                        // field stays null here and is filled later from
                        // clientReportsData.Assessment.
                        Assessment currentAssessment = null;
                        IDBlockCode idBlockCode = null;
                        // The deep copy is modified and sent for calculation, so the original
                        // document is left untouched unless it is replaced further down.
                        assessment.DeepCopyFrom(clientReportsData.Assessment);
                        currentAssessment = (assessment.Root as Assessment);
                        // Existing calculations are dropped so the service produces a fresh one
                        // from the adjusted rate.
                        currentAssessment.DamageEstimate.Calculation.Clear();
                        // Block code 20 on the rate is removed if present and re-added with value
                        // 100 and type "%", so exactly one such entry is sent for calculation.
                        idBlockCode = currentAssessment.DamageEstimate.Rate.IDBlockCode.FindEntity("BlockCode", 20) as IDBlockCode;

                        if (idBlockCode != null)
                        {
                            idBlockCode.Delete();
                        }

                        idBlockCode = new IDBlockCode();
                        idBlockCode.BlockCode = 20;
                        idBlockCode.Value = 100;
                        idBlockCode.ValueType = "%";
                        currentAssessment.DamageEstimate.Rate.IDBlockCode.Add(idBlockCode);
                        
                        //creo el assessmentGraphic
                        //se usa el servicio para calcular, generar el addtionalinfo y guardar los blocks
                        ZendarexGraphicsModel zendarexGraphicsModel = new ZendarexGraphicsModel();
                        // If the document has no Job, both snapshot ids are null because of the
                        // null-conditional access.
                        zendarexGraphicsModel.SnapshotId = clientReportsData.Job?.SnapshotId.ToString();
                        zendarexGraphicsModel.DownloadSnapshotId = clientReportsData.Job?.DownloadedSnapshotId.ToString();
                        // The invariant culture is used while serialising and calling the service
                        // so number and date formatting does not depend on the user culture. The
                        // finally block restores both cultures even if serialisation throws.
                        CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                        CultureInfo currentUICulture = Thread.CurrentThread.CurrentUICulture;
                        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                        Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                        try
                        {
                        byte[] bytes = renderEngineCommon.SerialiseAndCompressDocument(assessment);
                        // Newtonsoft serialises the compressed byte array as a base64 JSON string,
                        // and the reverse call below reads it back into bytes.
                        zendarexGraphicsModel.AssessmentBytes = Newtonsoft.Json.JsonConvert.SerializeObject(bytes);
                        zendarexGraphicsModel = renderEngineCommon.CalculateAssessmentWithOutSave(zendarexGraphicsModel);

                        if (zendarexGraphicsModel.Success)
                        {
                            // string.Format turns a null AssessmentBytes into an empty string
                            // before deserialisation.
                            bytes = JsonConvert.DeserializeObject<byte[]>(string.Format("{0}", zendarexGraphicsModel.AssessmentBytes));
                            assessment = (AssessmentDocument)renderEngineCommon.UncompressAndDeserialiseDocument(typeof(AssessmentDocument), bytes);

                            currentAssessment = assessment.Root as Assessment;
                        }
                        else
                        {
                            // A failed calculation aborts the whole report with null. The outer
                            // finally still removes temporary images and traces the exit.
                            Thread.CurrentThread.CurrentCulture = currentCulture;
                            Thread.CurrentThread.CurrentUICulture = currentUICulture;
                            return null;
                        }
                        }
                        finally
                        {
                            Thread.CurrentThread.CurrentCulture = currentCulture;
                            Thread.CurrentThread.CurrentUICulture = currentUICulture;
                        }

                        // The recalculated document replaces the original only when a calculation
                        // came back. Otherwise the original assessment is rendered.
                        if (zendarexGraphicsModel.Success && currentAssessment.DamageEstimate.Calculation.Count > 0)
                        {
                            idBlockCode = currentAssessment.DamageEstimate.Calculation[0].IDBlockCode.FindEntity("BlockCode", 20) as IDBlockCode;

                            if (idBlockCode != null)
                            {
                                idBlockCode.Delete();
                            }

                            // Block code 20 has been removed from the first calculation first. The
                            // value kept in clientReportsData.Assessment is the recalculated
                            // document itself, because the next line overwrites the
                            // GetAssessmentForReport result.
                            ProcessAssessmentForReport processAssessmentForReport = new ProcessAssessmentForReport();
                            clientReportsData.Assessment = processAssessmentForReport.GetAssessmentForReport(assessment);
                            clientReportsData.Assessment = assessment;
                        }
                    }

                    // Report-code specific parameter setup on the assessment root before any
                    // template is evaluated.
                    if (clientReportsData.Definition.ReportCode == "MOBILEFULL")
                    {
                        ConfigureParams((Assessment)clientReportsData.Assessment.Root);
                    }

                    if (clientReportsData.Definition.ReportCode == "MOBILEFULLBR")
                    {
                        ConfigureBRParams((Assessment)clientReportsData.Assessment.Root);
                    }

                    #region Additional info, report plus & minus

                    // ADDITIONALPARTS does not set returnCode.Result to OK, so this document is
                    // rendered only if an earlier document already left the result at OK. Job must
                    // be non-null here for the snapshot lookup.
                    if (clientReportsData.Definition.ReportCode == "ADDITIONALPARTS")
                    {
                        string resultAdditionalInfo = string.Empty;
                        StringBuilder stringBuilder = new StringBuilder();
                        ReportWrapper reportWrapper = renderEngineCommon.GetReportAdditionalInfo(clientReportsData.Job.SnapshotId);

                        // Without a wrapper or data, additionalInfoReport keeps its earlier value
                        // (empty at the start) and versionNumber stays unchanged.
                        if (reportWrapper != null && reportWrapper.Data != null)
                        {
                            versionNumber = reportWrapper.NumVersions;

                            // The stored data is a compressed, serialised string holding the
                            // additional info HTML.
                            stringBuilder.Append((string)Compression.UncompressAndDeserialise(reportWrapper.Data));
                            resultAdditionalInfo = stringBuilder.ToString();

                            //Eliminamos \n para optimizar recursos
                            
                            string cultureToUse = System.Configuration.ConfigurationManager.AppSettings["CultureToUse"];
                        
                            // The "!#C#!" marker becomes the currency symbol of the configured
                            // culture's region, e.g. "$" for en-US. Without the setting the marker
                            // is removed. An unknown or neutral culture name makes the CultureInfo
                            // or RegionInfo constructor throw.
                            if (cultureToUse != null)
                            {
                                CultureInfo culture = new CultureInfo(cultureToUse);
                                RegionInfo region = new RegionInfo(culture.LCID);
                                additionalInfoReport = resultAdditionalInfo.Replace("!#C#!", region.CurrencySymbol);
                            }
                            else
                                additionalInfoReport = resultAdditionalInfo.Replace("!#C#!", "");
                            
                            // Newlines are stripped and the "!#BLANK#!" marker becomes a
                            // non-breaking space.
                            additionalInfoReport = additionalInfoReport.Replace("\n", "");
                            additionalInfoReport = additionalInfoReport.Replace("!#BLANK#!", "&nbsp;");
                        }
                    }
                    else
                        returnCode.Result = ReturnCode.OK;

                    #endregion

                    // From here on the document is rendered; with any other result it is skipped
                    // without adding a section.
                    if (returnCode.Result == ReturnCode.OK)
                    {
                        // Create all the temporary images before inserting the HTML string.
                        if (IncludeImages)
                        {
                            // The flag recorded here tells the finally block which documents have
                            // temporary images to remove.
                            clientReportsData.CreatedTempImages = renderEngineCommon.EnsureImagesLoaded(clientReportsData);
                        }

                        // Falls back to the document's own assessment root when no earlier step
                        // set the field.
                        if (currentAssessment == null)
                        {
                            currentAssessment = clientReportsData.Assessment.Root as Assessment;
                        }

                        DamageEstimate damageEstimate = currentAssessment.DamageEstimate;
                        // The cast assumes the model is a FullModel; any other model type throws
                        // InvalidCastException.
                        FullModel fullModel = (FullModel)damageEstimate.Model;

                        // Only the first calculation's options are relabelled: an option whose
                        // code equals additional option code 01 or 02 takes the matching
                        // description from the model.
                        if (damageEstimate.Calculation.Count > 0)
                        {
                            foreach (ModelOption modelOption in damageEstimate.Calculation[0].ModelOption)
                            {
                                if (fullModel.VehicleAddModOpsCode01 == modelOption.Code)
                                    modelOption.Text = fullModel.VehicleAddModOpsDesc01;
                                else if (fullModel.VehicleAddModOpsCode02 == modelOption.Code)
                                    modelOption.Text = fullModel.VehicleAddModOpsDesc02;
                            }
                        }

                        //replace "," by "|"
                        if ((clientReportsData.Assessment.Root as Assessment).AssessmentFields != null)
                        {
                            // Commas in non-null metadata are turned into "|" before the templates
                            // are evaluated; null metadata is left as is.
                            foreach (AssessmentFields assessmentField in (clientReportsData.Assessment.Root as Assessment).AssessmentFields)
                            {
                                // The IsNull check keeps Replace from being called on absent
                                // metadata.
                                if (!assessmentField.IsNull.MetaData)
                                    assessmentField.MetaData = assessmentField.MetaData.Replace(",", "|");

                            }
                        }

                            // The body is evaluated first and trimmed. The header and footer below
                            // are evaluated separately, with the same evaluator setup repeated on
                            // each call.
                            string reportBody = GenerateHTMLReport(clientReportsData.Definition, 0, clientReportsData).Trim();

                            // Off unless configured; when on, GetCaseState post-processes the body
                            // HTML.
                            if (ConfigManager.GetBoolean("ShowCustomAssessmentStatusInReport", false))
                            {
                                reportBody = GetCaseState(reportBody);
                            }

                            // Header templates get the date substitution done in
                            // GenerateHTMLReport before evaluation.
                            string htmlHeader = GenerateHTMLReport(clientReportsData.Definition, 1, clientReportsData);
                            
                            string htmlFooter = GenerateHTMLReport(clientReportsData.Definition, 2, clientReportsData);

                            htmlHeader = htmlHeader.Replace("!#!AEG_Version!#!", mobileAEGVersion);

                                //V3.2 - Nuevas Cabeceras y pies

                            #region V3.2 Variables para nuevas cabeceras y pies

                                List<WorkProviderHeader> workProviderHeaders = null;
                                // Filled by the header/footer managers below; only the header
                                // definitions are used in this method.
                                List<WorkProviderFooter> workProviderFooters = null;
                                List<SupplierHeader> supplierHeaders = null;
                                WorkProviderAdminInfo workProviderAdminInfo = null;
                                string headerFields = string.Empty;

                                string headerAEGVersion = string.Empty;
                                WorkProviderAdminInfoManager workProviderAdminInfoManager = new WorkProviderAdminInfoManager();
                                jobHeadersFooterManager jobHeadersFooterMan = new jobHeadersFooterManager();
                                #endregion

                                // Entity headers are looked up first for the assessment owner and,
                                // if that yields none, for the work provider. Only one of the two
                                // paths appends a header table.
                                DynamicHeaders dynamicHeaders = new DynamicHeaders();
                                bool entityHeaderOk = false;


                                // Without an owner, the work provider path runs directly.
                                if ((clientReportsData.Assessment.Root as Assessment).Owner != null)
                                {
                                    jobHeadersFooterMan.GetCompanyRowDefinitions(this.SessionId, (clientReportsData.Assessment.Root as Assessment).Owner.OBID, out workProviderHeaders, out workProviderFooters, out supplierHeaders, "Generic");

                                    // Admin info is still read for the work provider even though
                                    // the row definitions came from the owner.
                                    if (workProviderHeaders.Count > 0)
                                    {
                                        workProviderAdminInfoManager.GetCompanyAdminInfo(this.SessionId, (clientReportsData.Assessment.Root as Assessment).WorkProvider.OBID, out workProviderAdminInfo);
                                        headerFields = headerFields + dynamicHeaders.CreateHeaderWorkProviderForReport(workProviderHeaders, workProviderAdminInfo, out headerAEGVersion);

                                        // The generated header fields are appended after the
                                        // evaluated header, inside a full-width table that starts
                                        // with two blank rows.
                                        htmlHeader += "<table width=\"100%\">";

                                        htmlHeader += "<tr><td>&nbsp;</td></tr>";
                                        htmlHeader += "<tr><td>&nbsp;</td></tr>";

                                        htmlHeader += headerFields;

                                        htmlHeader += "</table>";

                                        entityHeaderOk = true;
                                    }
                                }
                                // Also taken when the owner exists but has no header rows defined.
                                if (!entityHeaderOk)
                                {
                                    // WorkProvider is dereferenced without a null check, so this
                                    // path requires the assessment to have a work provider.
                                    jobHeadersFooterMan.GetWorkProviderRowDefinitions(this.SessionId, (clientReportsData.Assessment.Root as Assessment).WorkProvider.OBID, out workProviderHeaders, out workProviderFooters, out supplierHeaders, "Generic");


                                    if (workProviderHeaders.Count > 0)
                                    {
                                        workProviderAdminInfoManager.GetAdminInfo(this.SessionId, (clientReportsData.Assessment.Root as Assessment).WorkProvider.OBID, out workProviderAdminInfo);
                                        headerFields = headerFields + dynamicHeaders.CreateHeaderWorkProviderForReport(workProviderHeaders, workProviderAdminInfo, out headerAEGVersion);
                                        htmlHeader += "<table width=\"100%\">";

                                        htmlHeader += "<tr><td>&nbsp;</td></tr>";
                                        htmlHeader += "<tr><td>&nbsp;</td></tr>";

                                        htmlHeader += headerFields;

                                        htmlHeader += "</table>";
                                    }
                                }

                                // The "#RFC" marker in the header is replaced only when the
                                // Contact_Title attribute exists; otherwise it stays in the HTML.
                                Assessment assessmentReport = (Assessment)(clientReportsData.Assessment.Root);

                                if (assessmentReport.Attributes.Contains("Contact_Title"))
                                    htmlHeader = htmlHeader.Replace("#RFC",assessmentReport.Attributes["Contact_Title"].Value.ToString());

                            // Each placeholder below is a literal marker left in the evaluated
                            // body and replaced by generated HTML or text.
                            reportBody = reportBody.Replace("NON_MARKED_OPTION_CODES", AssessmentHelper.AddNonMarkedOptionCodesInReportHtml(SessionId, clientReportsData.Assessment.Root as Assessment));

                            reportBody = reportBody.Replace("AVAILABLE_BLOCK_CODES", AddSelectedBlockCodesDescriptionInReport(clientReportsData.Assessment.Root as Assessment));

                            reportBody = reportBody.Replace("COMMENTS_ADDED", ClientReportsHelper.GenObservations(clientReportsData.Assessment.Root as Assessment));

                            reportBody = reportBody.Replace("#!PAINT_LEVEL!#", GetSelectedPaintLevelV2(clientReportsData.Assessment.Root as Assessment));

                            // The CALMEZA section is filled only for MOBILEFULL and PARTSONLY; in
                            // other reports the marker is left untouched.
                            if (clientReportsData.Definition.ReportCode == "MOBILEFULL" || clientReportsData.Definition.ReportCode == "PARTSONLY")
                                reportBody = reportBody.Replace("#!CALMEZA_INFO!#", renderEngineCommon.GeCalmeZaSection(clientReportsData.Assessment.Root as Assessment));

                            // For body template
                            reportBody = reportBody.Replace("#!ADMIN_INFO!#", GenAdminDataInfoSection(clientReportsData.Assessment.Root as Assessment));
                            // Final totals and the selected part positions are rendered from the
                            // current document's assessment; the positions come from a DataTable
                            // turned into an HTML table.
                            reportBody = reportBody.Replace("#!FINAL_TOTALS!#", GenTotalsFinalSummarySection(clientReportsData.Assessment.Root as Assessment));
                            reportBody = reportBody.Replace("#!SELECTED_POSITIONS!#", ClientReportsHelper.ConvertDataTableToHtml(ClientReportsHelper.GetAllPartListing(clientReportsData.Assessment)));
                            // Fixed English labels are replaced by resource texts, so the labels
                            // follow the resource culture.
                            reportBody = reportBody.Replace("TOOL PREPARATION IRE PLASTIC", Properties.Resources.TXT_REPORTS_TOOLPREPIREPLAST);
                            reportBody = reportBody.Replace("TOOL PREPARATION IRE METAL", Properties.Resources.TXT_REPORTS_TOOLPREPIREMETAL);
                            reportBody = reportBody.Replace("LIGHT REPAIR", Properties.Resources.TXT_REPORTS_LIGHTREPAIR);
                            reportBody = reportBody.Replace("MEDIUM REPAIR", Properties.Resources.TXT_REPORTS_MEDIUMREPAIR);
                            reportBody = reportBody.Replace("HEAVY REPAIR", Properties.Resources.TXT_REPORTS_HEAVYREPAIR);

                            // Image dates are shifted forward by the offset in place on the
                            // assessment, e.g. an offset of -3 moves 12:00 to 09:00. Another
                            // render of the same data object would shift them again.
                            if (IncludeImages && currentAssessment.ZendarexImageHeader.Count > 0)
                            {
                                foreach (ZendarexImageHeader zendarexImageHeader in currentAssessment.ZendarexImageHeader)
                                {
                                    zendarexImageHeader.CreatedDate = zendarexImageHeader.CreatedDate.Add(TimeSpan.FromHours(localTimeDifferenceToUTCForBR));
                                }
                            }

                            //Se añade fecha de autorización
                            if (currentAssessment.Authorisation != null && currentAssessment.Authorisation.AuthorisationStatus == AuthorisationStatusEnum.Authorised && currentAssessment.Authorisation.IsNull.AuthorisationDate == false)
                            {
                                // The authorisation date moves by the opposite sign of the offset,
                                // e.g. offset -3 turns 12:00 into 15:00. It is printed with
                                // Convert.ToString in the current culture.
                                DateTime localTime = currentAssessment.Authorisation.AuthorisationDate;
                                reportBody = reportBody.Replace("!#AUTHDATE#!", Convert.ToString(localTime.Add(TimeSpan.FromHours(-localTimeDifferenceToUTCForBR))));
                            }
                            else
                            {
                                // Any assessment that is not authorised or has no date gets an
                                // empty value instead of the marker.
                                reportBody = reportBody.Replace("!#AUTHDATE#!", string.Empty);
                            }

                            //Se añade la indicación de catalogo de precios elegido
                            string pSupplier = string.Empty;

                            // The selected price list is printed as "Indicator = Description";
                            // without one the marker becomes empty.
                            if (currentAssessment.PriceList != null)
                            {
                                pSupplier = currentAssessment.PriceList.Indicator + " = " + currentAssessment.PriceList.Description;
                            }

                            reportBody = reportBody.Replace("!#PSUPPLIER#!", pSupplier);

                        //Se sustituyen las constanes en nombre del reporte PRECIO - PRECIOMANO-OBRA - ORIGINAL - NEGOCIADO - COMPLETO
                        reportBody = ReplaceReportName(reportBody, clientReportsData.Definition.ReportCode, versionNumber);

                        // The additional info block, empty unless an ADDITIONALPARTS document set
                        // it, is inserted between line breaks.
                        reportBody = reportBody.Replace("{ADDITIONALREPORT}", string.Concat("\r\n", additionalInfoReport, "\r\n"));

                        // The stylesheet is extended with the AEG version text returned by the
                        // dynamic header builder, which is empty when no header rows were found.
                        htmlReports.Add(new HTMLReport(clientReportsData.Definition.ReportStyleSheet.StyleSheet + headerAEGVersion, reportBody, htmlHeader, htmlFooter));
                    }
                }
                

              

                // Decided by the result left by the last document, so a final ADDITIONALPARTS
                // document that found no earlier OK makes the whole report return null.
                if (returnCode.Result == ReturnCode.OK)
                {
                    // All sections are merged into one PDF, with the margin flag passed on.
                    MemoryStream resultMemoryStream = GeneratePDFReportFromHTML(htmlReports, useMarginSettings);

                    return resultMemoryStream;
                }

                return null;
            }
            catch (Exception ex)
            {

                // Any failure, including missing data on a document, reaches the caller as a
                // ClientReportsException.
                throw new ClientReportsException(ex);
            }
            finally
            {
                // Runs after success, failure or an early null return, so temporary images are
                // removed from every document that recorded creating them.
                if (IncludeImages)
                {
                    foreach (ClientReportsData clientReportsData in m_dataDocuments)
                    {
                        if (clientReportsData.CreatedTempImages)
                            RemoveTempImages(clientReportsData);
                    }
                }

                // Matches the TraceEnter inside the try; CheckProperties runs before the try, so
                // its exceptions are neither wrapped nor traced here.
                AxTrace.TraceExit();
            }
        }

        #endregion
    }
}
