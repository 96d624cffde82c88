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
        public void RootFactoryProviders_ReadFilesAndEmbeddedIniResourcesInPathOrder()
        {
            // the providers FentaRel's start hands to ConfigManager.Reset (its own tests run that start)
            ISettingsProvider[] providers = ConfigRegistry.GetRootFactory().GetProviders(
                "file:Garvidor.Tests.Settings.xml;resource:Garvidor.Tests.Settings.ini, Garvidor.Tests");

            Assert.Equal(2, providers.Length);
            string product;
            Assert.True(providers[0].TryGetValue("ProductShortName", out product));
            Assert.Equal("Garvidor", product);
            int port;
            Assert.False(providers[0].TryGetValue("Scan.Port", out port));
            Assert.True(providers[1].TryGetValue("Scan.Port", out port));
            Assert.Equal(1344, port);
            bool enabled;
            Assert.True(providers[1].TryGetValue("Scan.Enabled", out enabled) && enabled);
            Assert.Equal(new[] { "Scan.Port", "Scan.Enabled" }, providers[1].Settings.Keys.ToArray());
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
