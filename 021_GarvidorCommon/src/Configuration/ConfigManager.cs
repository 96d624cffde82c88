/*
 * Reads named settings from an ordered list of settings providers, built lazily from the
 * ConfigurationPath app setting. The first read of Providers, under a lock, takes that path from
 * the override config file if one is set, or else from the process's own app config. It then hands
 * the path to the root factory from ConfigRegistry. TryGet asks the providers in order and stops
 * at the first hit, so earlier providers take precedence; Get, the typed helpers and the
 * default-value overload all build on TryGet.
 */
using System;
using System.Configuration;
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    public static partial class ConfigManager
    {
        private static readonly object m_lock = new object();

        private static ISettingsProvider[] m_providers = null;

        private static ISettingsProvider[] Providers
        {
            get
            {
                lock (m_lock)
                {
                    if (m_providers == null)
                    {
                        string pathStr = null;

                        // The override is read only here. Setting AppConfigFilePathOverride after
                        // the providers exist has no effect until Reset(null) clears them.
                        if (!string.IsNullOrEmpty(m_appConfigFilePath))
                        {
                            KeyValueConfigurationElement pathElement = ConfigurationManager.OpenMappedExeConfiguration(
                                new ExeConfigurationFileMap() { ExeConfigFilename = m_appConfigFilePath },
                                ConfigurationUserLevel.None)
                                .AppSettings.Settings["ConfigurationPath"];
                            if (pathElement == null || pathElement.Value == null)
                            {
                                throw new InvalidConfigurationException("The ConfigurationPath application setting has not been set");
                            }
                            pathStr = pathElement.Value;
                        }
                        else
                        {
                            pathStr = ConfigurationManager.AppSettings["ConfigurationPath"];
                            if (pathStr == null)
                            {
                                throw new InvalidConfigurationException("The ConfigurationPath application setting has not been set");
                            }
                        }

                        RootConfigProviderFactory rootFactory = ConfigRegistry.GetRootFactory();
                        m_providers = rootFactory.GetProviders(pathStr);
                    }

                    // The array reference is returned and then iterated outside the lock. Reset
                    // swaps in a new array rather than changing this one.
                    return m_providers;
                }
            }
        }

        #region "Public Members"

        private static string m_appConfigFilePath = null;
        public static string AppConfigFilePathOverride
        {
            get { return m_appConfigFilePath; }
            set { m_appConfigFilePath = value; }
        }

        /// <summary>
        /// Passing null makes the next access rebuild from configuration. Calling with no arguments
        /// stores an empty array, after which every lookup misses and Get throws.
        /// </summary>
        public static void Reset(params ISettingsProvider[] providers)
        {
            lock (m_lock)
            {
                m_providers = providers;
            }
        }

        public static bool GetBoolean(string name)
        {
            return Get<bool>(name);
        }

        public static bool GetBoolean(string name, bool defaultValue)
        {
            return Get<bool>(name, defaultValue);
        }

        public static int GetInt32(string name)
        {
            return Get<int>(name);
        }

        public static T CreateInstance<T>(string name)
        {
            return Get<T>(name);
        }

        /// <summary>
        /// Throws InvalidConfigurationException when no provider has the name. A conversion failure
        /// inside a provider is not caught here.
        /// </summary>
        public static T Get<T>(string name)
        {
            T value;
            if (!TryGet<T>(name, out value))
            {
                throw new InvalidConfigurationException("Setting " + name + " not found");
            }
            return value;
        }

        public static bool TryGet<T>(string name, out T value)
        {
            value = default(T);
            foreach (ISettingsProvider provider in Providers)
            {
                if (provider.TryGetValue<T>(name, out value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the distinct next-level names under a section across all providers, matched
        /// case-sensitively and kept in first-seen order. For section db, the keys db.main.host,
        /// db.main.port and db.backup give [main, backup].
        /// </summary>
        public static string[] GetInnerSectionNames(string Section)

        {
            List<string> stringList = new List<string>();
            char[] charArray = new char[] { '.' };

            foreach (ISettingsProvider provider in Providers)
            {
                foreach (KeyValuePair<string, object> t in provider.Settings)
                {
                    if (t.Key.StartsWith(Section + ".", StringComparison.Ordinal))
                    {
                        string value = t.Key.Substring(Section.Length + 1);
                        string key = value.Split(charArray)[0];
                        if (!stringList.Contains(key)) stringList.Add(key);
                    }
                }
            }
            return stringList.ToArray();

        }

        public static T Get<T>(string name, T defaultValue)
        {
            T t;
            if (!TryGet<T>(name, out t))
                t = defaultValue;
            return t;
        }

        #endregion
    }
}
