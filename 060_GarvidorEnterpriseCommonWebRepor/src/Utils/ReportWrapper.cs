/*
 * Holds report bytes together with a version count as two settable properties.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Reporting.HTML2PDF;
namespace Garvidor.Enterprise.Common.WebReports.Utils
{
    public class ReportWrapper
    {
        public byte[] Data { get; set; }
        public int NumVersions { get; set; }

    }
}
