/*
 * Holds dotted setting names grouped by prefix (Security, Paths, Defaults) that serve as keys when
 * reading application settings.
 */
namespace FentaRel.Common {
    public class ConstantsForAppSettings {
        /// <summary>
        /// Only the key name of the session hash code is held here, never the value itself.
        /// </summary>
        public const string SecurityHashCodeForBeginSession = "Security.HashCodeForBeginSession";

        public const string PathsRootFolderLoader = "Paths.RootFolderLoader";
        public const string PathsProcessCountries = "Paths.ProcessCountries";

        public const string PathsTestingFileLarge = "Paths.TestingFileLarge";
        public const string PathsTestingFileSmall = "Paths.TestingFileSmall";

        public const string DefaultsCultureCode = "Defaults.CultureCode";
        public const string DefaultsCountryCode = "Defaults.CountryCode";
    }
}
