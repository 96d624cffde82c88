using System;
using System.Collections.Generic;
using System.IO;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
using HTMLReport = Garvidor.Enterprise.Business.ServerReports.HTMLReport;

namespace Garvidor.Enterprise.Common.WebReports
{
    /// <summary>The IRenderingEngine members the other parts of the legacy engine do not hold.</summary>
    public partial class LegacyRenderEngine : IRenderingEngine
    {
        public MemoryStream GeneratePdfReportFromHtml(string stylesheet, string reportData, string header, string footer, int topBorderPageNumber, bool useMarginSettings)
        {
            return GeneratePDFReportFromHTML(new List<HTMLReport> { new HTMLReport(stylesheet, reportData, header, footer) }, topBorderPageNumber, useMarginSettings);
        }

        /// <summary>The engine for the builder's current assessment, whose case state the RDLC binders print as this engine does.</summary>
        internal static LegacyRenderEngine ForCaseState(ReportsBuilder builder)
        {
            return new LegacyRenderEngine(builder) { currentAssessment = builder.CurrentAssessment };
        }

        internal string GetCaseState()
        {
            return GetState(null);
        }

        /// <summary>The case's first authorised assessment, which a final costing report compares with; null for other reports.</summary>
        private EntityDocument CheckForFirstAuthAssessment(ClientReportsData reportData, ReportTypeEnum reportType)
        {
            if (!m_checkedForFirstAuthAssessment)
            {
                if (reportType != ReportTypeEnum.FinalCosting)
                    return null;

                if (reportData.Job == null)
                    throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXECPTION_JOB_IS_NULL);
                byte[] data = GetFirstAuthorisedAssessment(reportData.Job.SnapshotId);
                if (data != null)
                    reportData.FirstAuthAssessment = new RenderEngineCommon(SessionId).UncompressAndDeserialiseDocument(typeof(VersionCompare_Assessment), data);
                m_checkedForFirstAuthAssessment = true;
            }
            return reportData.FirstAuthAssessment;
        }

        /// <summary>As the RDLC engine: the legacy engine renders no list report.</summary>
        public MemoryStream GeneratePdfListReport(ReportDefinition reportDef, List<ClientReportsData> dataDocuments)
        {
            throw new NotSupportedException();
        }
    }
}
