using System;
using System.Collections.Generic;
using System.IO;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports.RenderingEngines
{
    public interface IRenderingEngine
    {
        String Code { get; }

        String Name { get; }

        ReportsBuilder Builder { get; }

        string GenerateHtmlReport(ReportDefinition reportDef, TemplateType templateType, ClientReportsData reportData);

        MemoryStream GeneratePdfListReport(ReportDefinition reportDef, List<ClientReportsData> dataDocuments);

        MemoryStream GeneratePdfReport(bool useMarginSettings);

        MemoryStream GeneratePdfReportFromHtml(string stylesheet, string reportData, string header, string footer, bool useMarginSettings);

        MemoryStream GeneratePdfReportFromHtml(string stylesheet, string reportData, string header, string footer, int topBorderPageNumber, bool useMarginSettings);

        MemoryStream GeneratePdfReportFromHtml(IEnumerable<ContentReport> htmlReports, bool useMarginSettings);

        MemoryStream GeneratePdfReportFromHtml(IEnumerable<ContentReport> htmlReports, int topBorderPageNumber, bool useMarginSettings);

        string GenerateHTMLReport(bool useMarginSettings);
    }
}
