using System;
using System.Net;
using System.Web.Services.Protocols;
using Garvidor.Common.Configuration;
using Garvidor.Common.EnumFiltering;
using Garvidor.Enterprise.Common;
using Microsoft.Win32;
using Xunit;

namespace Garvidor.Tests.EnterpriseCommon
{
    public class EnterpriseCommonTests
    {
        public class EnterpriseConfigProbe : MarshalByRefObject
        {
            public string Read(ConfigurationValue value) { return EnterpriseConfig.GetStringValue(value, true); }
        }

        [Fact]
        public void EnterpriseConfig_ReadsAppSettingsFirstThenTheRegistry()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Garvidor\Enterprise\CurrentVersion\Archive"))
            {
                key.SetValue("ArchiveLogPath", "/srv/archive/registry");
                key.SetValue("ArchiveThreadCount", "4");
            }

            EnterpriseConfigProbe probe = AppSettingsDomain.Create<EnterpriseConfigProbe>("ArchiveLogPath", "/srv/archive/appsettings");
            Assert.Equal("/srv/archive/appsettings", probe.Read(ConfigurationValue.ArchiveLogPath));
            Assert.Equal("4", probe.Read(ConfigurationValue.ArchiveThreadCount));
        }

        [Fact]
        public void EncryptIt_RoundTripsAndHidesThePassword()
        {
            string encrypted = EncryptIt.Encrypt("Garage2024!x");
            Assert.NotEqual("Garage2024!x", encrypted);
            Assert.DoesNotContain("Garage", encrypted);
            Assert.Equal("Garage2024!x", EncryptIt.Decrypt(encrypted));
            Assert.Equal("4142", EncryptIt.HexEncodeString("AB".ToCharArray()));
            Assert.Equal("AB", EncryptIt.HexDecodeString("4142"));
        }

        [Fact]
        public void EncryptIt_NewPasswordsAreUnpredictableOverTheWholeAlphabet()
        {
            // Two resets whose Random objects share a seed (created in the same tick) must not share a password.
            Assert.NotEqual(EncryptIt.GenerateNewPassword(new Random(42)), EncryptIt.GenerateNewPassword(new Random(42)));
            string letters = "";
            for (int i = 0; i < 20; i++)
            {
                string password = EncryptIt.GenerateNewPassword(new Random());
                Assert.Matches("^([0-9][a-z]){4}$", password);
                letters += password;
            }
            Assert.Matches("[k-z]", letters);
        }

        [Fact]
        public void CountryCodeResolver_MapsTheConfiguredCountryCode()
        {
            // Garvidor.Tests.Settings.xml: Tests.CountryCode = Y (Mexico)
            CountryCodeResolver resolver = new CountryCodeResolver("Tests.CountryCode");
            Assert.Equal(CountryCodeEnum.Mexico, resolver.GetCountryCode());
            Assert.Equal((int)IsoCountryEnum.MX, resolver.GetIsoCountryCode());
            Assert.Equal("ES", resolver.GetIsoLenguageCode());

            Assert.Equal(CountryCodeEnum.UnitedKingdom, new CountryCodeResolver("Tests.NoCountryCode").GetCountryCode());
            Assert.Throws<Garvidor.Common.ConfigException>(() => new CountryCodeResolver("ProductShortName").GetCountryCode());

            // CountryCodeForWAN = GB; Tests.CountryCodeNL = ! (Netherlands); Tests.CountryCodeCOEN = 5 (Colombia, English)
            Assert.Equal(826, new CountryCodeResolver("CountryCodeForWAN").GetIsoCountryCode());
            Assert.Equal(528, new CountryCodeResolver("Tests.CountryCodeNL").GetIsoCountryCode());
            Assert.Equal((int)IsoCountryEnum.CO, new CountryCodeResolver("Tests.CountryCodeCOEN").GetIsoCountryCode());
        }

        [System.Web.Services.WebServiceBinding(Name = "Test", Namespace = "http://tests.example/")]
        private class TestSoapClient : SoapHttpClientProtocol
        {
        }

        public class ProxyClient : ProxyClientServiceBase
        {
            public string[] Configure()
            {
                GetConfig();
                TestSoapClient svc = new TestSoapClient();
                InitServiceForProxy(svc);
                WebProxy proxy = svc.Proxy as WebProxy;
                NetworkCredential credential = proxy == null ? null : (NetworkCredential)proxy.Credentials;
                return new[]
                {
                    proxy == null ? null : proxy.Address.ToString(),
                    credential == null ? null : credential.Domain + "|" + credential.UserName + "|" + credential.Password,
                    (ServicePointManager.ServerCertificateValidationCallback != null).ToString(),
                };
            }
        }

        public class ProxyProbe : MarshalByRefObject
        {
            public string[] Configure() { return new ProxyClient().Configure(); }
        }

        [Fact]
        public void ProxyClientServiceBase_SetsTheProxyAndTrustFromAppSettings()
        {
            ProxyProbe withProxy = AppSettingsDomain.Create<ProxyProbe>(
                "SvcEnableAllTrust", "true", "SvcProxyEnabled", "true", "SvcProxyUrl", "http://127.0.0.1:3128",
                "SvcProxyUserName", @"CLAIMS\assessor", "SvcProxyPassword", "secret");
            Assert.Equal(new[] { "http://127.0.0.1:3128/", "CLAIMS|assessor|secret", "True" }, withProxy.Configure());

            ProxyProbe userOnly = AppSettingsDomain.Create<ProxyProbe>(
                "SvcProxyEnabled", "true", "SvcProxyUrl", "http://127.0.0.1:3128", "SvcProxyUserName", "assessor", "SvcProxyPassword", "secret");
            Assert.Equal(new[] { "http://127.0.0.1:3128/", ".|assessor|secret", "False" }, userOnly.Configure());

            ProxyProbe none = AppSettingsDomain.Create<ProxyProbe>();
            Assert.Equal(new string[] { null, null, "False" }, none.Configure());
        }
    }
}
