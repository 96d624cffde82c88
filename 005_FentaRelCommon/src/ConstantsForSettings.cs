/*
 * Holds abbreviated keys of two to four letters for a settings store, covering run mode, user and
 * company identity, workstation, transfer limits, device codes, service URLs and local file paths.
 */
namespace FentaRel.Common
{
    public class ConstantsForSettings
    {
        public const string RunMode = "RMM";
        public const string SaveStatistics = "SS";
        public const string UserId = "UI";
        public const string UserName = "UN";
        public const string CompanyId = "CI";
        public const string CompanyName = "CN";
        public const string WorkstationName = "WN";
        public const string ChunkSize = "CS";
        public const string Options = "OP";
        public const string MaxThreads = "MT";
        public const string ModelNumber = "MN";
        public const string ManufacturerCode = "MC";
        public const string CountryCode = "CC";

        /// <summary>
        /// Each key must stay distinct from the others, since two settings sharing a key would
        /// collide.
        /// </summary>
        public const string UrlForSyncService = "UFS";
        public const string UrlForDownloadService = "UFD";

        
        /// <summary>
        /// The three local-path keys share the PLF prefix and differ only in the final letter.
        /// </summary>
        public const string PathForLocalFilesWtb = "PLFW";
        public const string PathForLocalFilesOffData = "PLFO";
        public const string PathForLocalFilesVehicleData = "PLFV";

        
    }
}
