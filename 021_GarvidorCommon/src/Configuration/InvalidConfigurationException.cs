using System;

namespace Garvidor.Common.Configuration
{
    /// <summary>
    /// Raised when the configuration path, a configuration source or a setting is missing or invalid.
    /// </summary>
    public class InvalidConfigurationException : ConfigException
    {
        public InvalidConfigurationException(string sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }

        public InvalidConfigurationException(string sMessage)
            : base(sMessage)
        {
        }
    }
}
