using System.Linq;
using Garvidor.Common.Configuration;
using Xunit;

namespace Garvidor.Tests.Common
{
    public class ConfigManagerTests
    {
        [Fact]
        public void Get_ReadsTheSettingsFileThatTheAppConfigurationPathNames()
        {
            // App.config's ConfigurationPath is "file:Garvidor.Tests.Settings.xml"
            Assert.Equal("Garvidor", ConfigManager.Get<string>("ProductShortName"));
            Assert.Equal(42, ConfigManager.Get("Tests.Missing", 42));
            Assert.Throws<InvalidConfigurationException>(() => ConfigManager.Get<string>("Tests.Missing"));
        }

        [Fact]
        public void Reset_WithTheRootFactoryProviders_ReadsFilesAndEmbeddedIniResourcesInPathOrder()
        {
            // the call FentaRel's start makes; the settings file keeps the other tests' settings
            ISettingsProvider[] providers = ConfigRegistry.GetRootFactory().GetProviders(
                "file:Garvidor.Tests.Settings.xml;resource:Garvidor.Tests.Settings.ini, Garvidor.Tests");
            try
            {
                ConfigManager.Reset(providers);
                Assert.Equal(2, providers.Length);
                Assert.Equal(1344, ConfigManager.Get<int>("Scan.Port"));
                Assert.True(ConfigManager.GetBoolean("Scan.Enabled"));
                Assert.Equal("Garvidor", ConfigManager.Get<string>("ProductShortName"));
                Assert.Equal(new[] { "Port", "Enabled" }, ConfigManager.GetInnerSectionNames("Scan").OrderByDescending(n => n));
            }
            finally
            {
                ConfigManager.Reset(null);
            }
        }

        [Fact]
        public void GetProviders_TurnsAwayUnknownPrefixesAndExtensions()
        {
            RootConfigProviderFactory factory = ConfigRegistry.GetRootFactory();
            Assert.Throws<InvalidConfigurationException>(() => factory.GetProviders("http:settings.xml"));
            Assert.Throws<InvalidConfigurationException>(() => factory.GetProviders("file:Garvidor.Tests.dll.json"));
            Assert.Throws<InvalidConfigurationException>(() => factory.GetProviders("file:NoSuchSettings.xml"));
        }
    }
}
