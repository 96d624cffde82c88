using System;
using System.Diagnostics;
using Garvidor.Common;

namespace Garvidor.Enterprise.Common
{

    /// <summary>
    /// Log file trace listener configured from the Enterprise log settings
    /// </summary>
    public class ServerLogListener : LogFileTraceListener
    {
        #region constructor

        /// <summary>
        /// Reads the log path and log level and configures the listener with them
        /// </summary>
        public ServerLogListener()
        {
            string logPath = EnterpriseConfig.GetStringValue(ConfigurationValue.LogPath, false);
            string traceLevel = EnterpriseConfig.GetStringValue(ConfigurationValue.LogLevel, false);
            TraceLevel configuredTraceLevel = TraceLevel.Off;
            try
            {
                configuredTraceLevel = (TraceLevel)Enum.Parse(typeof(TraceLevel), traceLevel, true);
                ConfigureListener(logPath, configuredTraceLevel, true);
            }
            catch
            {
                throw;
            }
            AxTrace.SetTraceLevel(configuredTraceLevel);
        }

        #endregion
    }
}
