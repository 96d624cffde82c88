using System;
using System.Collections.Generic;
using System.IO;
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

        /// <summary>As the RDLC engine: the legacy engine renders no list report.</summary>
        public MemoryStream GeneratePdfListReport(ReportDefinition reportDef, List<ClientReportsData> dataDocuments)
        {
            throw new NotSupportedException();
        }
    }
}
