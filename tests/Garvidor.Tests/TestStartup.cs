using System.Configuration;
using System.Reflection;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("Garvidor.Tests.TestStartup", "Garvidor.Tests")]

namespace Garvidor.Tests
{
    /// <summary>
    /// Runs once before the tests. On Mono the first use of System.Web (HttpUtility, the web
    /// service proxies) puts its web configuration system in place of the application's, after
    /// which appSettings and connectionStrings of Garvidor.Tests.dll.config are no longer seen;
    /// System.Web is set up here and the application's configuration system put back.
    /// </summary>
    public class TestStartup : XunitTestFramework
    {
        public TestStartup(IMessageSink messageSink)
            : base(messageSink)
        {
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object applicationConfigSystem = configSystem == null ? null : configSystem.GetValue(null);
            System.Web.HttpUtility.HtmlEncode(string.Empty);
            if (applicationConfigSystem != null)
                configSystem.SetValue(null, applicationConfigSystem);
        }
    }
}
