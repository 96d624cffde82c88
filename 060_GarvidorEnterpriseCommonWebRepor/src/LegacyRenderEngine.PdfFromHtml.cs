/*
 * Turns HTML content into PDF streams, looks up who added parts to an assessment for final costing
 * reports, builds the vehicle condition drop-down, and strips estimate work items from calculation
 * lists. Each of the three GeneratePdfReportFromHtml overloads copies body, header, footer and
 * stylesheet into a list of HTMLReport objects and hands that list to GeneratePDFReportFromHTML.
 * GetWhoAddedPartsToAssessment keeps its result in the m_checkedForWhoAddedParts and
 * m_WhoAddedParts fields, so the lookup runs at most once per engine instance. A static table
 * pairs two-letter codes with integer values.
 */
namespace Garvidor.Enterprise.Common.WebReports
{
    using Garvidor.Common;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseEntities.Entities;
    using Garvidor.Common.DocumentSerializer;
    using Garvidor.Common.LocalCacheRepository.Filters;
    using Garvidor.Common.LocalCacheRepository.Internal;
    using Garvidor.Common.PersistenceBase;
    using Garvidor.Common.Reporting;
    using Garvidor.Common.Reporting.HTML2PDF;
    using Garvidor.Common.RulesEngine;
    using Garvidor.Enterprise.Business;
    using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
    using Garvidor.Enterprise.Common.DataRepositories;
    using Garvidor.Enterprise.Common.Global;
    using Garvidor.Enterprise.Common.Global.Canonicals;
    using Garvidor.Enterprise.Common.Global.Filters;
    using Garvidor.Enterprise.Common.Global.Filters.Business;
    using Garvidor.Enterprise.Common.Global.Filters.LocalCache;
    using Garvidor.Enterprise.Common.LocalCacheRepository;
    using Garvidor.Enterprise.Common.RulesEngine;
    using Garvidor.Enterprise.Common.WebReports.ModelsEx;
    using Garvidor.Enterprise.Common.WebReports.Properties;
    using Garvidor.Enterprise.Common.WebReports.RenderingEngines;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Enterprise.Features.ReportExtensions;
    using Garvidor.Enterprise.Persistence.Canonicals;
    using Garvidor.Enterprise.Persistence.Local;
    using Garvidor.Persistence;
    using Oracle.DataAccess.Client;
    using Persistence = Garvidor.Enterprise.Common.Global.Canonicals;
    using HTMLReport = Garvidor.Enterprise.Business.ServerReports.HTMLReport;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using Obridex.Common.WebAdapter.Types.Contracts;
    using CommonTools.Data;
    using System.Web.Mvc;
    using CommonTools;
    using Newtonsoft.Json;

    public partial class LegacyRenderEngine : IRenderingEngine
    {
        /// <summary>
        /// Gets the does who added parts to assessment.
        /// </summary>
        /// <param name="reportData">The report data.</param>
        /// <param name="reportType">Type of the report.</param>
        /// <returns></returns>
        private DataTable GetWhoAddedPartsToAssessment(ClientReportsData reportData, ReportTypeEnum reportType)
        {
            // The flag, not the table, records that the lookup happened, so a null table returned
            // by the server is also kept and not requested again.
            if (!m_checkedForWhoAddedParts)
            {
                // This early return happens before the flag is set, so a later FinalCosting call
                // still runs the lookup; once the flag is set, though, the stored table is
                // returned for any report type.
                if (reportType != ReportTypeEnum.FinalCosting)
                    return null;

                // The job supplies the original session id and snapshot id that the comparison
                // needs, so a missing job stops the report with a resource message.
                if (reportData.Job == null)
                    throw new ClientReportsException(Properties.Resources.TXT_REPORTS_EXECPTION_JOB_IS_NULL);


                VersionCompareServer versionCompareServer = new VersionCompareServer();
                DataTable dataTable = null;

                // The ServerCompareResult is not examined; only the out table is kept, whatever
                // the comparison outcome.
                ServerCompareResult result = versionCompareServer.GetWhoAddedParts(reportData.Job.OriginalSessionId, reportData.Job.SnapshotId, out dataTable);
                m_WhoAddedParts = dataTable;
                m_checkedForWhoAddedParts = true;
            }

            return m_WhoAddedParts;


        }

        /// <summary>
        /// Gets the list vehicle condition.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SelectListItem> GetListVehicleCondition()
        {
            // The empty list is replaced by the utility call below, which reads conditions through
            // EditorialConnection.
            List<LocalCache_Lkp> items = new List<LocalCache_Lkp>();

            CommonTools.AssessmentUtilities util = new CommonTools.AssessmentUtilities();

            items = util.GetVehicleConditionList(EditorialConnection);

            var selectList = new List<SelectListItem>();
            // AddSelect receives the list before any condition is added, so whatever it inserts
            // comes ahead of the conditions.
            ExtensionsModel.AddSelect(selectList);

            // A null or empty lookup leaves the list with only the entries from AddSelect.
            if (items != null && items.Count > 0)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    // Values are 1-based positions in the returned list rather than keys from the
                    // lookup, e.g. the third condition gets Value "3", so they depend on the order
                    // the utility returns.
                    selectList.Add(new SelectListItem() { Text = items[i].Description, Value = (i + 1).ToString() });
                }
            }
            return selectList;
        }

        /// <summary>
        /// Generates the HTML report.
        /// </summary>
        /// <param name="reportDef">The report def.</param>
        /// <param name="templateType">Type of the template.</param>
        /// <param name="reportData">The report data.</param>
        /// <returns></returns>
        public string GenerateHtmlReport(ReportDefinition reportDef, TemplateType templateType, ClientReportsData reportData)
        {
            // The enum is cast to its integer value to reach the int-based overload.
            return GenerateHTMLReport(reportDef, (int)templateType, reportData);
        }

        /// <summary>
        /// Generates the PDF report from HTML.
        /// </summary>
        /// <param name="stylesheet">The stylesheet.</param>
        /// <param name="reportData">The report data.</param>
        /// <param name="header">The header.</param>
        /// <param name="footer">The footer.</param>
        /// <param name="useMarginSettings">if set to <c>true</c> [use margin settings].</param>
        /// <returns></returns>
        public MemoryStream GeneratePdfReportFromHtml(string stylesheet, string reportData, string header, string footer, bool useMarginSettings)
        {

            // The single set of strings is wrapped in a one-element list so it goes through the
            // same multi-report path as the other overloads.
            List<HTMLReport> reports = new List<HTMLReport>();
            HTMLReport report = new HTMLReport();
            report.Body = reportData;
            report.Footer = footer;
            report.Header = header;
            report.Stylesheet = stylesheet;
            reports.Add(report);

            return GeneratePDFReportFromHTML(reports, useMarginSettings);
        }

        /// <summary>
        /// Generates the PDF report from HTML.
        /// </summary>
        /// <param name="htmlReports">The HTML reports.</param>
        /// <param name="useMarginSettings">if set to <c>true</c> [use margin settings].</param>
        /// <returns></returns>
        public MemoryStream GeneratePdfReportFromHtml(IEnumerable<ContentReport> htmlReports, bool useMarginSettings)
        {
            // Reports keep the input order; an empty sequence yields an empty list, and a null
            // sequence throws when the foreach starts.
            List<HTMLReport> reports = new List<HTMLReport>();

            foreach (var item in htmlReports)
            {
                HTMLReport report = new HTMLReport();
                report.Body = item.Body;
                report.Footer = item.Footer;
                report.Header = item.Header;
                report.Stylesheet = item.Stylesheet;

                reports.Add(report);
            }

            return GeneratePDFReportFromHTML(reports, useMarginSettings);
        }
        /// <summary>
        /// Generates the PDF report from HTML.
        /// </summary>
        /// <param name="htmlReports">The HTML reports.</param>
        /// <param name="topBorderPageNumber">The top border page number.</param>
        /// <param name="useMarginSettings">if set to <c>true</c> [use margin settings].</param>
        /// <returns></returns>
        public MemoryStream GeneratePdfReportFromHtml(IEnumerable<ContentReport> htmlReports, int topBorderPageNumber, bool useMarginSettings)
        {
            // Same field-by-field mapping as the overload above, with topBorderPageNumber passed
            // through unchanged to the generator.
            List<HTMLReport> reports = new List<HTMLReport>();

            foreach (var item in htmlReports)
            {
                HTMLReport report = new HTMLReport();
                report.Body = item.Body;
                report.Footer = item.Footer;
                report.Header = item.Header;
                report.Stylesheet = item.Stylesheet;

                reports.Add(report);
            }
            return GeneratePDFReportFromHTML(reports, topBorderPageNumber, useMarginSettings);

        }

        /// <summary>
        /// Deletes work items whose reference sequence is 97, the value the table below pairs with
        /// the code ES; other calculation item types are left alone.
        /// </summary>
        private void RemoveEstimateCalculationItems(EntityList<CalculationItem> calculationItems)
        {
            if (calculationItems != null && calculationItems.Count > 0)
            {
                foreach (CalculationItem item in calculationItems)
                {
                    WorkItem workItemTmp = item as WorkItem;
                    // The IsNull check ensures an unset sequence is never read, and the cast reads
                    // ReferenceSequence through the CalculationItem type.
                    if (workItemTmp != null && !workItemTmp.IsNull.ReferenceSequence && ((CalculationItem)workItemTmp).ReferenceSequence == 97)
                    {
                        // Removal goes through the entity list's own Delete method rather than a
                        // plain collection remove.
                        calculationItems.Delete(item);
                    }
                }
            }
        }

        /// <summary>
        /// Pairs a code string with an integer value; both fields are public and set only by the
        /// constructor.
        /// </summary>
        public class ComplexMutationComposite
        {
            public string mutCompositeCode;
            public int mutCompositeValue;

            public ComplexMutationComposite(string mCompositeCode, int mCompositeValue)
            {
                this.mutCompositeCode = mCompositeCode;
                this.mutCompositeValue = mCompositeValue;
            }
        }

        /// <summary>
        /// Values follow a pattern: S1 to S9 map to 1 to 9, NC, FO and ES map to 99, 98 and 97, and
        /// each digit-prefixed code multiplies the matching base by its digit, e.g. 3N is 3 × 99 =
        /// 297, 4F is 4 × 98 = 392 and 4E is 4 × 97 = 388.
        /// </summary>
        private static ComplexMutationComposite[] complexMutationsComposites = new ComplexMutationComposite[]
        {
            new ComplexMutationComposite("S1", 1), 
            new ComplexMutationComposite("S2", 2),
            new ComplexMutationComposite("S3", 3),
            new ComplexMutationComposite("S4", 4),
            new ComplexMutationComposite("S5", 5),
            new ComplexMutationComposite("S6", 6),
            new ComplexMutationComposite("S7", 7),
            new ComplexMutationComposite("S8", 8),
            new ComplexMutationComposite("S9", 9),

            new ComplexMutationComposite("NC", 99),
            new ComplexMutationComposite("FO", 98),
            new ComplexMutationComposite("ES", 97),
            
            new ComplexMutationComposite("2N", 198),
            new ComplexMutationComposite("2F", 196),
            
            
            new ComplexMutationComposite("3N", 297),
            new ComplexMutationComposite("3F", 294),
            
            new ComplexMutationComposite("4N", 396),
            new ComplexMutationComposite("4F", 392),
            new ComplexMutationComposite("4E", 388),
            
            new ComplexMutationComposite("5N", 495),
            new ComplexMutationComposite("5F", 490),
            
            new ComplexMutationComposite("6N", 594),
            new ComplexMutationComposite("6F", 588),
            
            new ComplexMutationComposite("7N", 693),
            new ComplexMutationComposite("7F", 686),
            
            new ComplexMutationComposite("8N", 792),
            new ComplexMutationComposite("8F", 784),
            
            new ComplexMutationComposite("9N", 891),
            new ComplexMutationComposite("9F", 882),
        };
    }
}
