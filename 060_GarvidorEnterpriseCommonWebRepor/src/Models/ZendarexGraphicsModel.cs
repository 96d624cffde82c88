/*
 * Result holder for a graphics request. It carries assessment bytes, snapshot ids and a message as
 * strings, a success flag, a nested search result and a warning message.
 */
namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class ZendarexGraphicsModel
    {
        /// <summary>
        /// Unlike AssessmentResult, the bytes and snapshot ids here are strings rather than byte[]
        /// and Guid.
        /// </summary>
        public string AssessmentBytes { get; set; }

        public string SnapshotId { get; set; }

        public string ReturnMessage { get; set; }

        public bool Success { get; set; }

        public string DownloadSnapshotId { get; set; }

        public SearchResultModel SearchZendarexGraphicsResult { get; set; }

        public string WarningMsgTL { get; set; }
    }
}
