using System;
using System.Configuration;
using Garvidor.Common;


namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// This enumeration is used when retrieving configuration data from
    /// the environment registry.
    /// </summary>
    /// 
    public enum ConfigurationValue
    {
        /// <summary>
        /// Database Connection String
        /// </summary>
        DBConnectionString,
        /// <summary>
        /// Database password
        /// </summary>
        dbPassword,
        /// <summary>
        /// Database username
        /// </summary>
        dbUserName,
        /// <summary>
        /// LogLevel for logging
        /// </summary>
        LogLevel,
        /// <summary>
        /// Log path
        /// </summary>
        LogPath,
        /// <summary>
        /// Used to disable CalcHistory (used in conjunction with ForceSplitCalcHistory - otherwise inert)
        /// </summary>
        DisableCalcHistory,
        /// <summary>
        /// If we should log unparsed ZendarexSource (err... messages??)
        /// </summary>
        LogZendarexSource,
        /// <summary>
        /// Location of garvidor source logging
        /// </summary>
        ZendarexSourceLogPath,
        /// <summary>
        /// what are the max search results to display?
        /// </summary>
        SearchResultsLimit,
        /// <summary>
        /// Log path for the archive
        /// </summary>
        ArchiveLogPath,
        /// <summary>
        /// Log level for the archive
        /// </summary>
        ArchiveLogLevel,
        /// <summary>
        /// Archive agent start time
        /// </summary>
        ArchiveStartTime,
        /// <summary>
        /// Archive agent end time
        /// </summary>
        ArchiveEndTime,
        /// <summary>
        /// Archive agent service port
        /// </summary>
        ArchiveServicePort,
        /// <summary>
        /// Archive agent thread count
        /// </summary>
        ArchiveThreadCount,
        /// <summary>
        /// Archive agent centera keypath
        /// </summary>
        ArchiveCenteraAddress,
        /// <summary>
        /// Communications path
        /// </summary>
        CommsPath,
        /// <summary>
        /// Archive agent centera privileged keypath
        /// </summary>
        ArchiveCenteraPrivilegedAddress,
        /// <summary>
        /// Archive agent archive Saturdays (arguably mispelled) and Sundays
        /// </summary>
        ArchiveRunAllDaySunday,
        /// <summary>
        /// CyriTor data path
        /// </summary>
        CyriTorDataPath,
        /// <summary>
        /// Maximum ZendarexSource timeouts (to trigger mech switch)
        /// </summary>
        ZendarexSourceMaxTimeouts,
        /// <summary>
        /// DBUpDown database connection string
        /// </summary>
        DownDBConnectionString,
        /// <summary>
        /// DBUpDown database password
        /// </summary>
        DowndbPassword,
        /// <summary>
        /// DBUpDown database username
        /// </summary>
        DowndbUserName,
        /// <summary>
        /// Flag on X if true, normal behaviour if this is not set
        /// </summary>
        DisableSplitCalcHistory,
        /// <summary>
        /// Central database connection string
        /// </summary>
        CentralConnectionString,
        /// <summary>
        /// Central database password
        /// </summary>
        CentralPassword,
        /// <summary>
        /// Central database username
        /// </summary>
        CentralUserName,
        /// <summary>
        /// Billing database connection string
        /// </summary>
        BillingConnectionString,
        /// <summary>
        /// Billing database username
        /// </summary>
        dbBillingUsername,
        /// <summary>
        /// Billing database password
        /// </summary>
        dbBillingPassword,
        // The database settings that the persistence parts read.
        DatabaseUserProduction,
        DatabasePasswordProduction,
        DatabaseDataSourceProduction,
        DBUserName,
        DBPassword,
        UserDatabase,
        cyriNiaUserName,
        cyriNiaPassword,
        cyriNiaServer,
        E2DatabaseUser,
        E2DatabasePassword,
        E2DatabaseSource,
        // The trace level the data importers (061) go back to after reading a document.
        ServerLogDiagnostics,
        // Whether and where the calculation service (048) writes each calculation's XML
        CalculationXmlLogging,
        CalculationXmlLoggingPath
    }

    /// <summary>
    /// How (if at all) a calculation should take place manually
    /// </summary>
    public enum ManualCalculationType
    {
        /// <summary>
        /// Disabled
        /// </summary>
        Disabled,
        /// <summary>
        /// Simple
        /// </summary>
        Simple,
        /// <summary>
        /// MACE
        /// </summary>
        MACE,
        AddOns
    }



    /// <summary>
    /// Enterprise Configuration object.
    /// This static object retrieves and caches configuration
    /// information from the environment registry
    /// </summary>
    public class EnterpriseConfig : BaseRegistryReader
    {
        /// <summary>
        /// Enterprise static constructor
        /// </summary>
        static EnterpriseConfig()
        {
            // Ensure that the configuration system is only initialised once
            m_ApplicationName = "Enterprise";

            //Archive settings --client end..
            AddConfigurationValue(ConfigurationValue.ArchiveCenteraAddress, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveLogLevel, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveLogPath, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveStartTime, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveEndTime, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveRunAllDaySunday, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveServicePort, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveThreadCount, "Archive", false);
            AddConfigurationValue(ConfigurationValue.ArchiveCenteraPrivilegedAddress, "Archive", false);

            // DB settings ..
            AddConfigurationValue(ConfigurationValue.DBConnectionString, "Database", false);
            AddConfigurationValue(ConfigurationValue.dbPassword, "Database", false);
            AddConfigurationValue(ConfigurationValue.dbUserName, "Database", false);
            AddConfigurationValue(ConfigurationValue.SearchResultsLimit, "Database", false);
            AddConfigurationValue(ConfigurationValue.CyriTorDataPath, "Database", false);

            //Logging
            AddConfigurationValue(ConfigurationValue.LogLevel, "Logging", false);
            AddConfigurationValue(ConfigurationValue.LogPath, "Logging", false);
            AddConfigurationValue(ConfigurationValue.DisableCalcHistory, "Logging", false);
            AddConfigurationValue(ConfigurationValue.CalculationXmlLogging, "Logging", false);
            AddConfigurationValue(ConfigurationValue.CalculationXmlLoggingPath, "Logging", false);
            AddConfigurationValue(ConfigurationValue.LogZendarexSource, "Logging", false);
            AddConfigurationValue(ConfigurationValue.ZendarexSourceLogPath, "Logging", false);

            AddConfigurationValue(ConfigurationValue.CommsPath, null, false);

            //Services
            AddConfigurationValue(ConfigurationValue.ZendarexSourceMaxTimeouts, "Services", false);
        }


        /// <summary>
        /// Returned the cached value from the Microsoft Configuration system
        /// </summary>
        /// <param name="valueToRetrieve">A valid ConfigurationValue to retrieve a configuration value for</param>
        /// <param name="exceptIfNotPresent">if true then exceptions will be thrown if we cannot find the config value</param>
        /// <returns>string Value or null if no value exists for the specified key</returns>
        public static string GetStringValue(ConfigurationValue valueToRetrieve, bool exceptIfNotPresent)
        {
            string stringValue = "";

            // firstly get the string value from the configuration file
            stringValue = GetStringValueFromConfigurationFile(valueToRetrieve.ToString());

            if (String.IsNullOrEmpty(stringValue))
            {
                // string is empty - get the value from the registry
                stringValue = GetStringValueSub(valueToRetrieve, exceptIfNotPresent);

                AxTrace.TraceVerbose(String.Format("Returned {0} for {1} from the Registry", GetLoggableValue(valueToRetrieve.ToString(), stringValue), valueToRetrieve.ToString()));
            }
            else
            {
                AxTrace.TraceVerbose(String.Format("Returned {0} for {1} from the Domain Cofiguration file", GetLoggableValue(valueToRetrieve.ToString(), stringValue), valueToRetrieve.ToString()));
            }


            return stringValue;
        }

        /// <summary>
        /// Returned the cached value from the Microsoft Configuration system
        /// </summary>
        /// <param name="valueToRetrieve">string representation pof the key to retrieve a configuration value for</param>
        /// <returns>string Value or null if no value exists for the specified key</returns>
        public static string GetStringValue(string valueToRetrieve)
        {
            string stringValue = "";

            // firstly get the string value from the configuration file
            stringValue = GetStringValueFromConfigurationFile(valueToRetrieve.ToString());

            if (String.IsNullOrEmpty(stringValue))
            {
                // string is empty - get the value from the registry
                if (Enum.IsDefined(typeof(ConfigurationValue), valueToRetrieve))
                {
                    stringValue = GetStringValueSub((ConfigurationValue)Enum.Parse(typeof(ConfigurationValue), valueToRetrieve), false);
                }

                AxTrace.TraceVerbose(String.Format("Returned {0} for {1} from the Registry", GetLoggableValue(valueToRetrieve, stringValue), valueToRetrieve.ToString()));
            }
            else
            {
                AxTrace.TraceVerbose(String.Format("Returned {0} for {1} from the Domain Cofiguration file", GetLoggableValue(valueToRetrieve, stringValue), valueToRetrieve.ToString()));
            }


            return stringValue;
        }

        /// <summary>
        /// Hides values of secret settings (passwords, connection strings) in trace output
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string GetLoggableValue(string key, string value)
        {
            if (key != null
                && (key.IndexOf("Password", StringComparison.OrdinalIgnoreCase) >= 0
                    || key.IndexOf("ConnectionString", StringComparison.OrdinalIgnoreCase) >= 0))
            {
                return "********";
            }

            return value;
        }

        /// <summary>
        /// Returns the string value from the microsoft configuration file 
        /// </summary>
        /// <param name="valueToReturn"></param>
        /// <returns></returns>
        private static string GetStringValueFromConfigurationFile(string valueToReturn)
        {
            string tempString = "";

            try
            {
                tempString = ConfigurationManager.AppSettings[valueToReturn];
            }
            catch
            {
            }

            return tempString;

        }

    }

}
