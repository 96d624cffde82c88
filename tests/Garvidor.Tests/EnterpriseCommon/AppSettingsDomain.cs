using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Garvidor.Tests.EnterpriseCommon
{
    /// <summary>
    /// Runs a probe in an application domain of its own whose configuration file holds the given
    /// appSettings, so a test can set them without touching the other tests' App.config.
    /// </summary>
    internal static class AppSettingsDomain
    {
        public static TProbe Create<TProbe>(params string[] keysAndValues) where TProbe : MarshalByRefObject
        {
            string configFile = Path.Combine(Path.GetTempPath(), "garvidor-tests-" + Guid.NewGuid().ToString("N") + ".config");
            new XDocument(new XElement("configuration", new XElement("appSettings",
                Enumerable.Range(0, keysAndValues.Length / 2).Select(i =>
                    new XElement("add", new XAttribute("key", keysAndValues[2 * i]), new XAttribute("value", keysAndValues[2 * i + 1])))))).Save(configFile);

            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile,
            };
            AppDomain domain = AppDomain.CreateDomain("settings-" + Guid.NewGuid().ToString("N"), null, setup);
            return (TProbe)domain.CreateInstanceAndUnwrap(typeof(TProbe).Assembly.FullName, typeof(TProbe).FullName);
        }
    }
}
