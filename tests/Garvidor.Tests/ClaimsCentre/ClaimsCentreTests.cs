using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AllaTiaService;
using ClaimsCentre;
using ClaimsCentre.AllaTia;
using ClaimsCentre.ApplicationButton;
using ClaimsCentre.Browser;
using ClaimsCentre.SignOn;
using Garvidor.ClaimsCentre.Integration;
using Garvidor.Common.Services.Authentication.Entities;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;
using ZendarexSSO;

namespace Garvidor.Tests.ClaimsCentre
{
    /// <summary>
    /// A plug-in as a ClaimsCentre plug-in assembly hands one in: it takes the sign-on and shows
    /// its title.
    /// </summary>
    public class TestPlugin : MarshalByRefObject, IClaimsCentrePlugin
    {
        private IClaimsCentreHost host;
        private bool closed;

        public void InitialisePlugin(IClaimsCentreHost Host) { host = Host; }
        public bool CanClosePlugin { get { return true; } }
        public void ClosePlugin() { closed = true; }
        public bool Login(string CompanyCode, string Username, string Password) { return CompanyCode == "ACME" && Password == "Secret1"; }
        public void PrepareUserInterface(IntPtr parentHandle) { }
        public void Resize(int width, int height) { }
        public string Text { get { return "Test plugin in " + AppDomain.CurrentDomain.FriendlyName; } }
        public bool IsPluginClosed { get { return closed; } }
    }

    // The settings in the tests' App.config point the program at the stand-ins on ports 18091 (sign-on)
    // and 18092 (AllaTia); the tests share them, so they run one after the other.
    [Collection("ClaimsCentre")]
    public class ClaimsCentreTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "claimscentre-" + Guid.NewGuid().ToString("N"));
        private readonly WebSite site;
        private readonly ZendarexSSOServer sso;
        private readonly string dataFile;

        public ClaimsCentreTests()
        {
            Directory.CreateDirectory(folder);
            site = new WebSite();
            string script = Path.Combine(folder, "notes.sh");
            File.WriteAllText(script, "#!/bin/sh\necho started > \"" + Path.Combine(folder, "notes.started") + "\"\nsleep 1\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            dataFile = Path.Combine(folder, "sso.xml");
            new XDocument(new XElement("sso",
                new XElement("configuration", new XAttribute("homeUrl", site.Url + "home"), new XAttribute("myGarvidorUrl", site.Url + "mygarvidor"),
                    new XAttribute("contactUrl", site.Url + "contact"), new XAttribute("newsUrl", site.Url + "news"), new XAttribute("supportUrl", site.Url + "support"),
                    new XAttribute("rssUrl", site.Url + "rss"), new XAttribute("rssFormat", "{1}: {2}")),
                new XElement("application", new XAttribute("name", "Claims"), new XAttribute("type", "WebApplication"), new XAttribute("path", site.Url + "claims"), new XAttribute("label", "Claims")),
                new XElement("application", new XAttribute("name", "Notes"), new XAttribute("type", "WindowsApplication"), new XAttribute("path", script), new XAttribute("label", "Notes")),
                new XElement("application", new XAttribute("name", "Plugin"), new XAttribute("type", "EmbeddedControl"), new XAttribute("path", typeof(TestPlugin).AssemblyQualifiedName),
                    new XAttribute("workingDirectory", Path.GetDirectoryName(typeof(TestPlugin).Assembly.Location)), new XAttribute("label", "Plugin")),
                new XElement("user", new XAttribute("company", "ACME"), new XAttribute("name", "alice"), new XAttribute("password", "Secret1"),
                    new XAttribute("email", "alice@acme.example"), new XAttribute("applications", "Claims,Notes,Plugin")),
                new XElement("user", new XAttribute("company", "ACME"), new XAttribute("name", "bob"), new XAttribute("password", "Old12345"),
                    new XAttribute("email", "bob@acme.example"), new XAttribute("passwordExpired", "true"), new XAttribute("applications", "Claims")))).Save(dataFile);
            sso = new ZendarexSSOServer(18091, dataFile);
        }

        public void Dispose()
        {
            sso.Dispose();
            site.Dispose();
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target is Type ? null : target, args);
        }

        private LoginScreen SignOn(string company, string user, string password)
        {
            LoginScreen login = new LoginScreen();
            login.Show();
            ((TextBox)Field(login, "m_company")).Text = company;
            ((TextBox)Field(login, "userName")).Text = user;
            ((TextBox)Field(login, "m_password")).Text = password;
            Call(login, "onlineButton_Click", login, EventArgs.Empty);
            return login;
        }

        private static string Mail(string outbox)
        {
            return string.Join("\n", Directory.GetFiles(outbox).Select(File.ReadAllText));
        }

        [Fact]
        public void Program_StartsWithTheLoginScreen()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClaimsCentre.exe");
            Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
            try
            {
                Assert.False(program.WaitForExit(8000), "the program ended with " + (program.HasExited ? program.ExitCode : 0));
            }
            finally
            {
                if (!program.HasExited) program.Kill();
            }
        }

        [Fact]
        public void SignOn_WrongPasswordOrEmptyField_ShowsTheMessageAndStaysOnTheLoginScreen()
        {
            foreach (string[] attempt in new[] { new[] { "ACME", "alice", "wrong" }, new[] { "ACME", "", "Secret1" }, new[] { "ACME", "alice", "" } })
            {
                LoginScreen login = SignOn(attempt[0], attempt[1], attempt[2]);
                Label validation = (Label)Field(login, "validationLabel");

                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Null(login.SignOnResult);
                Assert.Equal(SignOnMessages.GetMessage(SignOnStatusEnum.InvalidCredentials), validation.Text);
                Assert.DoesNotContain("Unknown resource", validation.Text);
                Assert.Equal("", ((TextBox)Field(login, "m_password")).Text);
                login.Dispose();
            }
        }

        [Fact]
        public void RememberMe_StoresTheUserWithoutThePasswordAndFillsTheLoginScreen()
        {
            SignOnDetails details = SignOnManager.RetrieveUserData("ACME", "carol" + Guid.NewGuid().ToString("N").Substring(0, 6));
            details.Password = "Secret1";
            Assert.True(SignOnManager.StoreUserData(details));
            Assert.Equal("Secret1", details.Password);

            SignOnDetails stored = SignOnManager.RetrieveUserData("ACME", details.Username);
            Assert.Null(stored.Password);
            Assert.True(stored.RememberMe);
            Assert.Equal(details.Username, SignOnManager.LastUserDetails.Username);

            LoginScreen login = new LoginScreen();
            login.Show();
            Assert.Equal("ACME", ((TextBox)Field(login, "m_company")).Text);
            Assert.Equal(details.Username, ((TextBox)Field(login, "userName")).Text);
            login.Dispose();
        }

        [Fact]
        public void PasswordExpired_TheScreenChangesThePassword()
        {
            LoginScreen login = SignOn("ACME", "bob", "Old12345");
            Assert.Equal(0, login.SignOnResult.DaysBeforePasswordExpiry);

            PasswordExpiredScreen screen = new PasswordExpiredScreen(login.SignOnDetails);
            screen.Show();
            ((TextBox)Field(screen, "m_newPasswordInput")).Text = "New98765";
            ((TextBox)Field(screen, "m_retypedPasswordInput")).Text = "New98765";
            Call(screen, "ChangePassword", screen, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, screen.DialogResult);
            Assert.Equal("New98765", login.SignOnDetails.Password);
            LoginScreen again = SignOn("ACME", "bob", "New98765");
            Assert.Equal(DialogResult.OK, again.DialogResult);
            Assert.True(again.SignOnResult.DaysBeforePasswordExpiry > 0);
        }

        [Fact]
        public void ResetPassword_MailsANewPasswordThatMustBeChanged()
        {
            LoginScreen login = new LoginScreen();
            login.Show();
            ((TextBox)Field(login, "m_company")).Text = "ACME";
            ((TextBox)Field(login, "userName")).Text = "alice";
            Call(login, "resetPasswordLink_Click", login, EventArgs.Empty);

            Assert.StartsWith("A new password has been sent", ((Label)Field(login, "validationLabel")).Text);
            string mail = Mail(sso.Outbox);
            Assert.Contains("To: alice@acme.example", mail);
            string password = mail.Split(new[] { "Your new password is " }, StringSplitOptions.None)[1].Split('.')[0];
            Assert.Equal(0, SignOn("ACME", "alice", password).SignOnResult.DaysBeforePasswordExpiry);
        }

        /// <summary>The web applications, portal pages and news feed, on loopback.</summary>
        private sealed class WebSite : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            public WebSite()
            {
                int port = new Random().Next(20000, 30000);
                Url = "http://localhost:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url { get; private set; }

            private void Serve()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    string path = context.Request.Url.AbsolutePath;
                    string body = path == "/rss"
                        ? "<rss version=\"2.0\"><channel><title>News</title><item><title>Claims portal</title><description>New release</description></item></channel></rss>"
                        : "<html><body>page " + path + "</body></html>";
                    byte[] data = Encoding.UTF8.GetBytes(body);
                    context.Response.ContentType = path == "/rss" ? "text/xml" : "text/html";
                    context.Response.KeepAlive = false;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                }
            }

            public void Dispose() { listener.Close(); }
        }
    }
}
