using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Garvidor.Architectural.WebServiceUtilities;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.WebServiceUtilities
{
    /// <summary>An asmx site in an ASP.NET application domain of this process, answering one SOAP POST.</summary>
    public class AsmxHost : MarshalByRefObject
    {
        public string Post(string page, string soapAction, string envelope)
        {
            StringWriter output = new StringWriter();
            PostRequest request = new PostRequest(page, output, soapAction, Encoding.UTF8.GetBytes(envelope));
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne(60000);
            return output.ToString();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private class PostRequest : SimpleWorkerRequest
        {
            private readonly byte[] body;
            private readonly string soapAction;
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public PostRequest(string page, TextWriter output, string soapAction, byte[] body) : base(page, null, output)
            {
                this.body = body;
                this.soapAction = soapAction;
            }

            public override string GetHttpVerbName() { return "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentType) return "text/xml; charset=utf-8";
                if (index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
            public override string GetUnknownRequestHeader(string name) { return name == "SOAPAction" ? soapAction : base.GetUnknownRequestHeader(name); }
            public override string[][] GetUnknownRequestHeaders() { return new[] { new[] { "SOAPAction", soapAction } }; }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int GetTotalEntityBodyLength() { return body.Length; }
            public override int GetPreloadedEntityBodyLength() { return body.Length; }
            public override void EndOfRequest() { base.EndOfRequest(); Done.Set(); }
        }
    }

    /// <summary>The logger the site's LoggingExtension.LoggerType names: each message on a line of soap.log in the site.</summary>
    public class SiteLogProvider : ILogProvider
    {
        public void LogMessage(CommunicationMode mode, string envelope, string soapAction)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "soap.log"), mode + " " + soapAction + " " + envelope + "\n");
        }
    }

    /// <summary>015's SOAP extensions on a web service: LoggingExtension (by its attribute) and TraceExtension (by web.config).</summary>
    public class SoapExtensionsTests
    {
        private const string Service = @"<%@ WebService Language=""C#"" Class=""EchoService"" %>
using System.Web.Services;

[WebService(Namespace = ""http://tempuri.org/"")]
public class EchoService : WebService
{
    [WebMethod, Garvidor.Schedule.Web.LoggingExtension]
    public string Echo(string text) { return ""echo "" + text; }
}";

        private const string WebConfig = @"<?xml version=""1.0""?>
<configuration>
  <appSettings>
    <add key=""LoggingExtension.Enable"" value=""true"" />
    <add key=""LoggingExtension.LoggerType"" value=""Garvidor.Tests.WebServiceUtilities.SiteLogProvider, Garvidor.Tests"" />
  </appSettings>
  <system.web>
    <webServices>
      <soapExtensionTypes>
        <add type=""Garvidor.Architectural.WebServiceUtilities.TraceExtension, Garvidor"" priority=""1"" group=""0"" />
      </soapExtensionTypes>
    </webServices>
  </system.web>
  <system.diagnostics>
    <trace autoflush=""true"">
      <listeners>
        <add name=""file"" type=""System.Diagnostics.TextWriterTraceListener"" initializeData=""{0}"" />
      </listeners>
    </trace>
  </system.diagnostics>
</configuration>";

        /// <summary>Puts the page and the web.config (its {0} the site's trace.log) in a new site folder with 015's
        /// and the tests' assemblies, and posts Echo "hi" to it; returns the answer.</summary>
        private static string PostEcho(string service, string webConfig, out string site)
        {
            site = Path.Combine(Path.GetTempPath(), "asmx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (Assembly assembly in new[] { typeof(LoggingExtension).Assembly, typeof(AsmxHost).Assembly })
                File.Copy(assembly.Location, Path.Combine(site, "bin", Path.GetFileName(assembly.Location)));
            File.WriteAllText(Path.Combine(site, "Service.asmx"), service);
            File.WriteAllText(Path.Combine(site, "web.config"), string.Format(webConfig, Path.Combine(site, "trace.log")));
            AsmxHost host = (AsmxHost)ApplicationHost.CreateApplicationHost(typeof(AsmxHost), "/", site);
            return host.Post("Service.asmx", "\"http://tempuri.org/Echo\"",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
                "<soap:Body><Echo xmlns=\"http://tempuri.org/\"><text>hi</text></Echo></soap:Body></soap:Envelope>");
        }

        [Fact]
        public void LoggingExtension_LogsTheRequestAndItsResponse_AndTraceExtension_TimesTheCall()
        {
            string site;
            try
            {
                string response = PostEcho(Service, WebConfig, out site);

                Assert.True(response.Contains("<EchoResult>echo hi</EchoResult>"), response);
                string[] entries = File.ReadAllLines(Path.Combine(site, "soap.log"));
                Assert.Equal(2, entries.Length);
                Assert.StartsWith("Request http://tempuri.org/Echo <?xml", entries[0]);
                Assert.Contains("<text>hi</text>", entries[0]);
                Assert.StartsWith("Response  <?xml", entries[1]);
                Assert.Contains("<EchoResult>echo hi</EchoResult>", entries[1]);
                Assert.Matches(@"Starting Echo[\s\S]*Finished Echo \(\d+ms\)", File.ReadAllText(Path.Combine(site, "trace.log")));
            }
            finally
            {
                ProgramConfiguration.Restore();
            }
        }

        [Fact]
        public void LoggingExtension_RegisteredByWebConfig_LogsTheCall()
        {
            string site;
            try
            {
                string response = PostEcho(Service.Replace(", Garvidor.Schedule.Web.LoggingExtension", ""),
                    WebConfig.Replace(".TraceExtension,", ".LoggingExtension,"), out site);

                Assert.True(response.Contains("<EchoResult>echo hi</EchoResult>"), response);
                Assert.Equal(2, File.ReadAllLines(Path.Combine(site, "soap.log")).Length);
            }
            finally
            {
                ProgramConfiguration.Restore();
            }
        }
    }
}
