namespace Garvidor.Common.Services.Authentication
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.Threading;
    using Microsoft.Win32;

    /// <summary>
    /// Provides access to the Windows Registry settings used by authentication components
    /// for each application Domain.
    /// </summary>
    /// <remarks>
    /// Refer <see cref="ConfigManager"/> from Garvidor.Common.Configuration for a better way of storing config for apps.
    /// </remarks>
    internal static class AuthSettings
    {
        private static readonly string subkeyName = "SOFTWARE\\Garvidor";
        private static readonly string folderName = "Authentication";
        private static readonly string CURRENTSET = "CurrentSet";
        private static readonly string LASTFAILOVER = "LastFailover";
        private static string LDAPDATETIMEFORMAT = "yyyyMMddHHmmssZ";

        /// <summary>
        /// Gets the Application Domain setting from the Windows Registry.
        /// </summary>
        /// <param name="valueName">The name of the value to get from the Registry.</param>
        /// <returns>The value in the registry.</returns>
        public static object GetRootConfigSetting(string valueName, object defaultValue)
        {
            try
            {
                using (var subkey = Registry.LocalMachine.CreateSubKey(subkeyName))
                {
                    using (var domain = subkey.CreateSubKey(folderName))
                    {
                        if (domain == null)
                        {
                            throw new AuthenticationException("Attempting to open " + folderName + " from " + subkeyName + " returned null");
                        }

                        return domain.GetValue(valueName) ?? defaultValue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException("Error accessing registry: " + subkeyName + "/" + folderName + "/" + valueName, ex);
            }
        }

        /// <summary>
        /// Finds the specified value passed in and returns it from the registry or config.
        /// ie. once a registry key is set to active, it will be used to determine all application
        /// configutration file settings
        /// </summary>
        /// <param name="valueName">Value to filter on.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>Returns the value of the configuration setting.</returns>
        public static object GetConfigSetting(string valueName, object defaultValue)
        {
            object retrunValue = "";
            try
            {
                retrunValue = GetConfigFileSetting(valueName);
                if (retrunValue == null)
                {
                    using (RegistryKey returnKey = GetCurrentKey())
                    {
                        retrunValue = returnKey.GetValue(valueName) ?? defaultValue;
                    }
                    Trace.WriteLine(string.Format("Returned {0} for {1} from the Registry", retrunValue, valueName));
                }
                else
                {
                    Trace.WriteLine(string.Format("Returned {0} for {1} from the Domain Config file.", retrunValue, valueName));
                }
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException("Error accessing registry: " + subkeyName + "/" + folderName + "/" + valueName, ex);
            }
            return retrunValue;
        }

        /// <summary>
        /// Gets the configuration setting from the application configuration file.
        /// </summary>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>The value filtered on.</returns>
        private static object GetConfigFileSetting(string valueName)
        {
            object configValue = null;
            string retrunValue = "";
            try
            {
                retrunValue = ConfigurationManager.AppSettings[valueName];
                configValue = retrunValue;
            }
            catch (System.Exception)
            {
                configValue = null;
            }
            
            return configValue;
        }

        /// <summary>
        /// Gets the current application setting and determines if it is the active
        /// Application Domain.
        /// </summary>
        /// <returns>The registry key which corresponds to the ACTIVE application domain.</returns>
        private static RegistryKey GetCurrentKey()
        {
            RegistryKey sql = null;

            try
            {
                RegistryKey keyRoot = Registry.LocalMachine.CreateSubKey(subkeyName);
                RegistryKey domain = keyRoot.CreateSubKey(folderName);
                if (domain == null)
                    throw new AuthenticationException("Attempting to open " + folderName + " from " + subkeyName + " returned null");

                object tmp = domain.GetValue(CURRENTSET);
                if (tmp is string)
                {
                    sql = domain.OpenSubKey((string)tmp);
                    domain.Close();
                }
                else
                    sql = domain;
                keyRoot.Close();
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException("Attempting to get current key", ex);
            }

            return sql;
        }

        /// <summary>
        /// Indicates that  we have contacted the active Auth Domain and Failed.
        /// Therefore, the active domain must be changed, this is achieved for all application
        /// using the one registry setting.
        /// </summary>
        public static bool Failover()
        {
            bool failedOver = false;

            //component failure
            //ensure only one active at a time
            if (Monitor.TryEnter(typeof(AuthSettings)))
            {
                RegistryKey keyRoot = Registry.LocalMachine.CreateSubKey(subkeyName);
                RegistryKey domain = null;
                try
                {
                    domain = keyRoot.CreateSubKey(folderName);
                    object objDate = domain.GetValue(LASTFAILOVER);
                    DateTime lastFailoverDate = DateTime.MinValue;
                    if (objDate != null)
                        lastFailoverDate = DateTime.ParseExact((string)objDate, LDAPDATETIMEFORMAT, null);

                    const int SECSTOWAIT = 15;
                    //ensure active set prior to failover check
                    if ((DateTime.Now - lastFailoverDate).TotalSeconds >= SECSTOWAIT)
                    {
                        domain.SetValue(LASTFAILOVER, DateTime.Now.ToString(LDAPDATETIMEFORMAT));

                        object tmp = domain.GetValue(CURRENTSET);
                        if (tmp is string)
                        {
                            string currentSet = (string)tmp;

                            int position = -1;
                            string[] names = domain.GetSubKeyNames();
                            for (int i = 0; i < names.Length; i++)
                                if (currentSet.ToUpper() == names[i].ToUpper())
                                    position = i;
                            position = ++position;
                            if (position >= names.Length)
                                position = 0;

                            string newset = names[position];
                            domain.SetValue(CURRENTSET, newset);
                            failedOver = true;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    throw new AuthenticationException("Error accessing registry during failover " + subkeyName + "/" + folderName, ex);
                }
                finally
                {
                    Monitor.Exit(typeof(AuthSettings));
                    if (domain != null)
                        domain.Close();
                    keyRoot.Close();
                }
            }
            else
            {
                if (Monitor.TryEnter(typeof(AuthSettings), 3000))
                {
                    Monitor.Exit(typeof(AuthSettings));
                    failedOver = true;
                }
            }

            return failedOver;
        }
    }
}
