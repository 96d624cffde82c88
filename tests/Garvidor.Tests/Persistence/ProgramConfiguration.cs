using System;
using System.Configuration;
using System.Reflection;
using Xunit;

namespace Garvidor.Tests.Persistence
{
    /// <summary>
    /// The database tests read App.config. They run alone, after the parallel tests: under Mono the
    /// first asmx client in a process (another test's) puts System.Web's configuration in place of
    /// the program's, so the program's is put back first.
    /// </summary>
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class ProgramConfiguration
    {
        internal static void Restore()
        {
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            Type client = Type.GetType("System.Configuration.ClientConfigurationSystem, System.Configuration");
            if (system != null && client != null && !client.IsInstanceOfType(system.GetValue(null)))
                system.SetValue(null, Activator.CreateInstance(client, true));
        }
    }
}
