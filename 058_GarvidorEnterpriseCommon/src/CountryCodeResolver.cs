/*
 * Maps a single configuration value, read by key through ConfigManager, to a country enum, to an
 * ISO country enum returned as an int, or to a language code. Each of the three Get methods reads
 * the key again on every call and runs its own switch over the same set of accepted codes. Several
 * spellings, such as a one-character code and a two-letter code, can lead to the same country. A
 * missing key gives a default that differs per method, while a value that is present but not
 * listed throws ConfigException naming the key and the value. DefaultResolver hands out one shared
 * instance bound to the key "CountryCode".
 */
using System;
using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.EnumFiltering;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Resolver of county code
    /// </summary>
    public class CountryCodeResolver
    {
        /// <summary>
        /// Gets the default resolver.
        /// </summary>
        /// <value>The default resolver.</value>
        public static CountryCodeResolver DefaultResolver
        {
            // The instance is created inside the lock, so concurrent first callers all receive the
            // same object. The lock is taken on every read, not only on the first.
            get
            {
                lock (typeof(CountryCodeResolver))
                {
                    if (m_defaultResolver == null)
                    {
                        m_defaultResolver = new CountryCodeResolver();
                    }

                    return m_defaultResolver;
                }    
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CountryCodeResolver"/> class.
        /// </summary>
        public CountryCodeResolver() :this("CountryCode")
        {
        }
		
        /// <summary>
        /// Initializes a new instance of the <see cref="CountryCodeResolver"/> class.
        /// </summary>
        /// <param name="configName">Name of the config.</param>
        public CountryCodeResolver(string configName)
        {
            // Null and empty names are both rejected with ArgumentNullException, so m_configName
            // is never empty after construction.
            if (string.IsNullOrEmpty(configName))
            {
                throw new ArgumentNullException("configName");
            }

            m_configName = configName;
        }
        

        /// <summary>
        /// Gets the country code from config file.
        /// </summary>
        /// <returns></returns>
        public CountryCodeEnum GetCountryCode()
        {
            // This value is returned unchanged when TryGet finds nothing for the key, so a missing
            // entry means UnitedKingdom rather than an error.
            CountryCodeEnum countryCode = CountryCodeEnum.UnitedKingdom;

            // The raw value lands in m_configCountryCode so the default branch can quote it. A
            // switch on strings is case-sensitive, so "gb" is not matched and throws.
            if (ConfigManager.TryGet<string>(m_configName, out m_configCountryCode))
            {
                switch (m_configCountryCode)
                {
                    // Each branch accepts two or three spellings; for example "G", "GB" and "UK"
                    // all give UnitedKingdom. Some codes, such as "J" or "IE", have a single
                    // accepted spelling.
                    case "G":
                    case "GB":
                    case "UK":
                        countryCode = CountryCodeEnum.UnitedKingdom;
                        break;
                    case "K":
                    case "ZA":
                        countryCode = CountryCodeEnum.SouthAfrica;
                        break;
                    case "V":
                    case "IN":
                        countryCode = CountryCodeEnum.India;
                        break;
                    case "$":
                    case "6":
                    case "AU":
                        countryCode = CountryCodeEnum.Australia;
                        break;
                    case "L":
                    case "PT":
                        countryCode = CountryCodeEnum.Portugal;
                        break;
                    case "E":
                    case "ES":
                        countryCode = CountryCodeEnum.Spain;
                        break;
                    case "U":
                    case "BR":
                        countryCode = CountryCodeEnum.Brazil;
                        break;
                    case "J":
                        countryCode = CountryCodeEnum.SpainEN;
                        break;
                    case ")":
                        countryCode = CountryCodeEnum.ColombiaSP;
                        break;
                    case "5":
                        countryCode = CountryCodeEnum.ColombiaEN;
                        break;
                    case "|":
                        countryCode = CountryCodeEnum.ArgentinaSP;
                        break;
                    case ">":
                        countryCode = CountryCodeEnum.ArgentinaEN;
                        break;
                    case "Y":
                    case "MX":
                        countryCode = CountryCodeEnum.Mexico;
                        break;
                    case "%":
                        countryCode = CountryCodeEnum.UAE;
                        break;
                    case "!":
                        countryCode = CountryCodeEnum.Netherlands;
                        break;
                    case "IE":
                        countryCode = CountryCodeEnum.Ireland;
                        break;
                    default:
                        // Any value that is present but not listed above ends here, and the
                        // exception names both the key and the value that was found.
                        throw new ConfigException(string.Format("Unknown {0} value of {1} defined in the config file.", m_configName, m_configCountryCode));
                }
            }

            return countryCode;
        }

        /// <summary>
        /// Gets the ISO country code from config file.
        /// </summary>
        /// <returns></returns>
        public int GetIsoCountryCode()
        {
            // None is the result when the key is missing. The enum is cast to int on return, so
            // callers receive its underlying number.
            IsoCountryEnum isoCountryCode = IsoCountryEnum.None;

            if (ConfigManager.TryGet<string>(m_configName, out m_configCountryCode))
            {
                // This switch accepts the same codes with the same groupings as GetCountryCode, so
                // the two methods throw for exactly the same values.
                switch (m_configCountryCode)
                {
                    case "G":
                    case "GB":
                    case "UK":
                        isoCountryCode = IsoCountryEnum.UnitedKingdom;
                        break;
                    case "K":
                    case "ZA":
                        isoCountryCode = IsoCountryEnum.SouthAfrica;
                        break;
                    case "V":
                    case "IN":
                        isoCountryCode = IsoCountryEnum.India;
                        break;
                    case "$":
                    case "6":
                    case "AU":
                        isoCountryCode = IsoCountryEnum.Australia;
                        break;
                    case "L":
                    case "PT":
                        isoCountryCode = IsoCountryEnum.Portugal;
                        break;
                    case "E":
                    case "ES":
                        isoCountryCode = IsoCountryEnum.Spain;
                        break;
                    case "U":
                    case "BR":
                        isoCountryCode = IsoCountryEnum.Brazil;
                        break;
                    case "J":
                        isoCountryCode = IsoCountryEnum.SpainEN;
                        break;
                    case ")":
                        isoCountryCode = IsoCountryEnum.ColombiaSP;
                        break;
                    case "5":
                        isoCountryCode = IsoCountryEnum.ColombiaEN;
                        break;
                    case "|":
                        isoCountryCode = IsoCountryEnum.ArgentinaSP;
                        break;
                    case ">":
                        isoCountryCode = IsoCountryEnum.ArgentinaEN;
                        break;
                    case "Y":
                    case "MX":
                        isoCountryCode = IsoCountryEnum.Mexico;
                        break;
                    case "IE":
                        isoCountryCode = IsoCountryEnum.Ireland;
                        break;
                    case "%":
                        isoCountryCode = IsoCountryEnum.UAE;
                        break;
                    case "!":
                        isoCountryCode = IsoCountryEnum.Netherlands;
                        break;
                    default:
                        throw new ConfigException(string.Format("Unknown {0} value of {1} defined in the config file.", m_configName, m_configCountryCode));
                }
            }

            return (int)isoCountryCode;
        }

        /// <summary>
        /// Gets the ISO language code from config file.
        /// </summary>
        /// <returns></returns>
        public string GetIsoLenguageCode()
        {
            // The empty string is the result both when the key is missing and for every accepted
            // code outside the Spanish group, so callers cannot tell those two cases apart by the
            // value.
            string isoLenguageCode = "";

            if (ConfigManager.TryGet<string>(m_configName, out m_configCountryCode))
            {
                switch (m_configCountryCode)
                {

                    // These codes give "ES". For example, "MX" and "%" both return "ES", while
                    // "PT" or "5" return the empty string.
                    case "E":
                    case "ES":
                    case "J":
                    case ")":
                    case "|":
                    case ">":
                    case "Y":
                    case "MX":
                    case "%":
                        isoLenguageCode = "ES";
                        break;
                    // This group lists the remaining accepted codes only so they are not treated
                    // as unknown. Breaking out here leaves the result empty.
                    case "G":
                    case "GB":
                    case "UK":
                    case "K":
                    case "ZA":
                    case "V":
                    case "IN":
                    case "$":
                    case "6":
                    case "AU":
                    case "L":
                    case "PT":
                    case "U":
                    case "BR":
                    case "5":
                    case "!":
                    case "IE":
                        break;
                    default:
                        throw new ConfigException(string.Format("Unknown {0} value of {1} defined in the config file.", m_configName, m_configCountryCode));
                }
            }

            return isoLenguageCode;
        }

        private static object m_lock = new object();

        /// <summary>
        /// Created on first access of DefaultResolver and assigned only inside that lock.
        /// </summary>
        private static CountryCodeResolver m_defaultResolver;
        /// <summary>
        /// Configuration key read by every Get method. It is fixed at construction.
        /// </summary>
        private readonly string m_configName;
        /// <summary>
        /// Holds the raw value from the most recent lookup. Each Get call overwrites it before
        /// switching on it.
        /// </summary>
        private string m_configCountryCode;
    }
}
