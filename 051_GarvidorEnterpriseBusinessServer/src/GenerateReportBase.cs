using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Common.WebReports;
using Garvidor.Enterprise.Common.WebReports.Utils;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.ServerReports
{
    /// <summary>
    /// Generates on the server the PDF of an assessment report given by its report code (e.g. MOBILEFULL), through the
    /// report builder, as the assessment storage does when it saves or recalculates an assessment.
    /// </summary>
    public class GenerateReportBase
    {
        /// <returns>the PDF's bytes, or null when the report could not be generated</returns>
        public byte[] GenerateReportOnBytes(string reportCode, bool includeImages, AssessmentDocument assessmentDocument, OraclePersistence inPersistence)
        {
            try
            {
                AssessmentDocument document = new AssessmentDocument();
                document.DeepCopyFrom(assessmentDocument);
                document = new ProcessAssessmentForReport().GetAssessmentForReport(document, inPersistence);

                JobItem jobItem = new JobItem();
                jobItem.OriginalSessionId = inPersistence.SessionID;
                ClientReportsData data = new ClientReportsData(jobItem, document);
                EntityList reportDefinitionList;
                using (EditorialPersistence editorialPersistence = new EditorialPersistence())
                    reportDefinitionList = new ReportHelper().GetReportList(editorialPersistence, reportCode);
                data.Definition = reportDefinitionList[0] as ReportDefinition;

                ReportsBuilder generator = new ReportsBuilder(inPersistence.SessionID);
                generator.DataDocuments.Add(data);
                generator.ReportType = data.Definition.ReportType;
                generator.ReportCode = data.Definition.ReportCode;
                generator.RenderingEngine = data.Definition.RenderingEngine;
                generator.IncludeImages = includeImages;
                generator.UserLogin = string.Empty;
                generator.UserTimeZoneId = string.Empty;
                generator.InitializeEngines();

                return generator.GeneratePdfReport(true).ToArray();
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
                return null;
            }
        }
    }
}
