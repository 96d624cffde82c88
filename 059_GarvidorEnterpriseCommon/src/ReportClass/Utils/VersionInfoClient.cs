/*
 * Reads the file version declared on the process's entry assembly.
 */
using System;
using System.Reflection;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    /// <summary>
    /// Summary description for VersionInfoClient.
    /// </summary>
    public class VersionInfoClient
    {
        public string GetAEGVersion()
        {
            string Version = string.Empty;

            Assembly myAssembly = System.Reflection.Assembly.GetEntryAssembly();

            // Only attributes declared on the assembly itself are read; inherit is set to false.
            AssemblyFileVersionAttribute[] assemblyFileVersion = myAssembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false) as AssemblyFileVersionAttribute[];

            // With no attribute present, the method returns an empty string.
            if (assemblyFileVersion != null && assemblyFileVersion.Length == 1)
            {
                Version = assemblyFileVersion[0].Version;
            }
            return Version;
        }

        public VersionInfoClient()
        {
        }
    }
}
