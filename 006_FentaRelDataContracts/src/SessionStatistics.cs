/*
 * What a session transferred, sent with the session end. Speeds are in kilobits per second and
 * durations in milliseconds.
 */
using System.Globalization;
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class SessionStatistics {
        [DataMember] public string SessionId { get; set; }

        [DataMember] public string UserId { get; set; }

        [DataMember] public string UserName { get; set; }

        [DataMember] public string WorkstationName { get; set; }

        [DataMember] public string CompanyId { get; set; }

        [DataMember] public string CompanyName { get; set; }

        [DataMember] public int DownloadedFilesCount { get; set; }

        [DataMember] public string DownloadedFileNames { get; set; }

        [DataMember] public long DownloadedBytes { get; set; }

        [DataMember] public long TransferSpeed { get; set; }

        [DataMember] public long TransferDuration { get; set; }

        [DataMember] public long TotalDuration { get; set; }

        public static string FormatSpeed(long transferSpeed) {
            return string.Format(CultureInfo.CurrentCulture, "{0:N0} kbps", transferSpeed);
        }

        public static string FormatDuration(long milliseconds) {
            if (milliseconds < 1000) {
                return string.Format(CultureInfo.CurrentCulture, "{0} ms", milliseconds);
            }
            return string.Format(CultureInfo.CurrentCulture, "{0:N0} secs", milliseconds / 1000);
        }
    }
}
