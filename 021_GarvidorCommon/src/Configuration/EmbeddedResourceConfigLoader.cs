/*
 * Opens configuration text embedded as a manifest resource in an assembly. It handles locations
 * with the prefix "Resource", matched in any case. The location names both the resource and the
 * assembly, and every failure surfaces as an InvalidConfigurationException.
 */
using System;
using System.IO;
using System.Reflection;

namespace Garvidor.Common.Configuration
{
    public class EmbeddedResourceConfigLoader : IConfigLoader
    {
        const String myPrefix = "Resource";

        #region IConfigLoader Members

        public bool CanHandle(String prefix)
        {
            return prefix.Equals(myPrefix, StringComparison.InvariantCultureIgnoreCase);   
        }

        public TextReader LoadConfig(String configLocation)
        {
            // The first comma separates the resource from the assembly, so the assembly part may
            // be a full display name with its own commas. For example, "Cfg.settings.xml, MyAsm"
            // gives resource "Cfg.settings.xml" and assembly "MyAsm".
            int commaIndex = configLocation.IndexOf(',');
            
            if (commaIndex == -1)
            {
                throw new InvalidConfigurationException("Invalid embedded resource name: " + configLocation);
            }

            try
            {
                string resourceName = configLocation.Substring(0, commaIndex).Trim();
                string assemblyName = configLocation.Substring(commaIndex + 1).Trim();
                AssemblyName inputAssemblyName = new AssemblyName(assemblyName); 
                Assembly inputAssembly = Assembly.Load(inputAssemblyName);

                Stream inputStream = inputAssembly.GetManifestResourceStream(resourceName);
                
                if (inputStream == null)
                {
                    throw new InvalidConfigurationException("Resource does not exist: " + configLocation);
                }

                return new StreamReader(inputStream);
            }
            catch (InvalidConfigurationException)
            {
                // Errors raised above pass through unchanged; anything else, such as a failed
                // assembly load, is wrapped below.
                throw;
            }
            catch (Exception ex)
            {
                throw new InvalidConfigurationException("Unable to load resource: " + configLocation, ex);
            }
        }

        #endregion
    }
}
