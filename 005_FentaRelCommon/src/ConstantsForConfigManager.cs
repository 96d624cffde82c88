/*
 * Holds dotted configuration key names, grouped by prefix into testing, branding, support, the two
 * service endpoints and defaults. The constants are only key strings; reading and parsing the
 * configured values happens elsewhere.
 */
namespace FentaRel.Common
{
    public class ConstantsForConfigManager
    {
        public const string TestingRunMode = "Testing.RunMode";
        public const string TestingProductName = "Testing.ProductName";
        public const string TestingNumFilesToDownload = "Testing.NumFilesToDownload";

        public const string BrandingProductPrefix = "Branding.ProductPrefix";
        public const string BrandingProductSuffix = "Branding.ProductSuffix";
        public const string BrandingProductShortName = "Branding.ProductShortName";
        public const string BrandingProductName = "Branding.ProductName";

        public const string SupportUrl = "Support.Url";
        public const string SupportPhone = "Support.Phone";
        public const string SupportEmail = "Support.Email";
        public const string SupportAddress = "Support.Address";

        /// <summary>
        /// The sync and download services each get an endpoint address key plus separate send and
        /// receive timeout keys, named in parallel so the two groups match.
        /// </summary>
        public const string SyncServiceEndpointAddress = "SyncService.EndpointAddress";
        public const string SyncServiceSendTimeout = "SyncService.SendTimeout";
        public const string SyncServiceReceiveTimeout = "SyncService.ReceiveTimeout";

        public const string DownloadServiceEndpointAddress = "DownloadService.EndpointAddress";
        public const string DownloadServiceSendTimeout = "DownloadService.SendTimeout";
        public const string DownloadServiceReceiveTimeout = "DownloadService.ReceiveTimeout";

        /// <summary>
        /// These Defaults.* names share a prefix with those in ConstantsForAppSettings but name
        /// different entries.
        /// </summary>
        public const string DefaultsMaxThreads = "Defaults.MaxThreads";
        public const string DefaultsSaveStatistics = "Defaults.SaveStatistics";
        public const string DefaultsChunkSize = "Defaults.ChunkSize";
    }
}
