using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Garvidor.Enterprise.Common.WebReports.Properties;
using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports
{
    /// <summary>
    /// Builds a report of the documents it is given through the rendering engine that the report
    /// definition names ("LEGACY", HTML templates to HTML2PDF; "RS", RDLC), and serves the engines
    /// and the model binders with the report's state.
    /// </summary>
    public class ReportsBuilder
    {
        private readonly Dictionary<string, IRenderingEngine> engines = new Dictionary<string, IRenderingEngine>(StringComparer.OrdinalIgnoreCase);

        public ReportsBuilder(Guid sessionId)
        {
            SessionId = sessionId;
            DataDocuments = new List<ClientReportsData>();
            ReportType = ReportTypeEnum.Assessment;
        }

        public Guid SessionId { get; private set; }
        public List<ClientReportsData> DataDocuments { get; private set; }
        public ReportTypeEnum ReportType { get; set; }
        public string ReportCode { get; set; }
        /// <summary>The code of the engine to render with (ReportDefinition.RenderingEngine); the legacy engine where none is given.</summary>
        public string RenderingEngine { get; set; }
        public bool IncludeImages { get; set; }
        public string UserLogin { get; set; }
        public string UserTimeZoneId { get; set; }
        /// <summary>The assessment being rendered (the first document's, set by the engine).</summary>
        public Assessment CurrentAssessment { get; set; }

        /// <summary>Creates the rendering engines (each IRenderingEngine made from a builder) with the builder's settings; call it once the properties are set.</summary>
        public void InitializeEngines()
        {
            engines.Clear();
            foreach (Type type in typeof(ReportsBuilder).Assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(IRenderingEngine).IsAssignableFrom(type) || type.GetConstructor(new[] { typeof(ReportsBuilder) }) == null)
                    continue;
                IRenderingEngine engine = (IRenderingEngine)Activator.CreateInstance(type, this);
                engines[engine.Code] = engine;
            }
        }

        public MemoryStream GeneratePdfReport(bool useMarginSettings)
        {
            if (engines.Count == 0)
                InitializeEngines();
            string code = string.IsNullOrEmpty(RenderingEngine) ? "LEGACY" : RenderingEngine.Trim();
            IRenderingEngine engine;
            if (!engines.TryGetValue(code, out engine))
                throw new ClientReportsException("Unknown rendering engine: " + code);
            return engine.GeneratePdfReport(useMarginSettings);
        }

        public void CheckProperties()
        {
            if (DataDocuments.Count == 0)
                throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_REPORT_DOCUMENT_SET);
            foreach (ClientReportsData data in DataDocuments)
                if (data.Assessment == null)
                    throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXCEPTION_NO_REPORT_ASSESSMENT_DOCUMENT_SET);
        }

        /// <summary>Loads the assessment's stored images into the document; true when it added any.</summary>
        public bool EnsureImagesLoaded(ClientReportsData reportData)
        {
            return new RenderEngineCommon(SessionId).EnsureImagesLoaded(reportData);
        }

        public void RemoveTempImages(ClientReportsData reportData)
        {
            Assessment assessment = reportData.Assessment == null ? null : reportData.Assessment.Root as Assessment;
            if (assessment != null)
                assessment.ZendarexImageHeader.Clear();
        }

        public double GetTimeZoneOffset(Guid sessionId)
        {
            return RenderEngineCommon.GetDateTimeOffset(sessionId);
        }

        /// <summary>Replaces the text between "!#!" markers with the state of the assessment being rendered, as the legacy engine does.</summary>
        public string GetCaseState(string html)
        {
            return LegacyRenderEngine.ForCaseState(this).GetCaseState(html);
        }

        /// <summary>The assessment's workflow status where it has a workflow, else the text its state and authorisation give (the legacy engine's).</summary>
        public string GetState(Match m = null)
        {
            return LegacyRenderEngine.ForCaseState(this).GetCaseState();
        }

        /// <summary>The paint level the claim's FIR number gives (its third letter), unless its second letter is L.</summary>
        public string GetSelectedPaintLevel(Assessment assessment)
        {
            string firNumber = assessment.Claim.FIRNumber ?? string.Empty;
            if (firNumber.Length > 1 && firNumber[1] == 'L')
                return string.Empty;
            switch (firNumber.Length > 2 ? firNumber.Substring(2, 1) : string.Empty)
            {
                case "M": return Properties.Resources.TXT_REPORTS_MEDIUMLEVELPAINT;
                case "E": return Properties.Resources.TXT_REPORTS_ECONOMICLEVELPAINT;
                case "T": return Properties.Resources.TXT_REPORTS_TOPLEVELPAINT;
                default: return Properties.Resources.TXT_REPORTS_UNKNOWNLEVELPAINT;
            }
        }
    }
}
