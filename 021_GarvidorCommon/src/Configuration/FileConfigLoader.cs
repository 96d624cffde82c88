/*
 * Opens a configuration file as text for locations with the prefix "File", matched in any case.
 */
using System;
using System.IO;

namespace Garvidor.Common.Configuration
{
    public class FileConfigLoader : IConfigLoader
    {
        private const string myPrefix = "File";

        #region IConfigLoader Members

        public bool CanHandle(string prefix)
        {
            return prefix.Equals(myPrefix, StringComparison.InvariantCultureIgnoreCase);
        }

        public TextReader LoadConfig(String configLocation)
        {
            string path = string.Empty;

            // Relative paths resolve against the application base directory, not the working
            // directory, so "conf\app.ini" is looked up under that base.
            if (Path.IsPathRooted(configLocation))
            {
                path = configLocation;
            }
            else
            {
                // <app startup path>\<relative path>
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configLocation);
            }

            try
            {
                return File.OpenText(path);
            }
            catch (IOException ex)
            {
                // Missing files and directories raise IOException subclasses and are wrapped here;
                // other exceptions, such as access denied, propagate unchanged.
                throw new InvalidConfigurationException("Unable to load specified file", ex);
            }
        }

        #endregion
    }
}
