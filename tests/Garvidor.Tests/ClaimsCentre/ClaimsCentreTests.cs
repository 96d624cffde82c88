using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using AllaTiaService;
using ClaimsCentre;
using ClaimsCentre.AllaTia;
using ClaimsCentre.ApplicationButton;
using ClaimsCentre.Browser;
using ClaimsCentre.SignOn;
using Garvidor.ClaimsCentre.Integration;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Common.Services.Messaging;
using Garvidor.Architectural.Services.AllaTia.Client;
using Garvidor.Tests.AllaTia;
using Garvidor.Tests.Authentication;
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
        public bool Login(string CompanyCode, string Username, string Password) { return Username == "alice"; }
        public void PrepareUserInterface(IntPtr parentHandle) { }
        public void Resize(int width, int height) { }
        public string Text { get { return "Test plugin in " + AppDomain.CurrentDomain.FriendlyName; } }
        public bool IsPluginClosed { get { return closed; } }
    }

    // The settings in the tests' App.config point the program at the stand-ins on ports 18091 (sign-on)
    // and 18092 (AllaTia); the tests share them, so they run one after the other. The sign-on stand-in
    // hands each call to 030's AXAuthServices: the users, their applications and mails come from the AuthDB.
    [Collection("Database")]
    public class ClaimsCentreTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "claimscentre-" + Guid.NewGuid().ToString("N"));
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
        private readonly WebSite site;
        private readonly ZendarexSSOServer sso;
        private readonly string company;
        private readonly string email;
        private readonly List<BaseMessage> mails = new List<BaseMessage>();

        public ClaimsCentreTests()
        {
            Directory.CreateDirectory(folder);
            site = new WebSite();
            string script = Path.Combine(folder, "notes.sh");
            File.WriteAllText(script, "#!/bin/sh\necho started > \"" + Path.Combine(folder, "notes.started") + "\"\nsleep 1\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            string dataFile = Path.Combine(folder, "sso.xml");
            new XDocument(new XElement("sso",
                new XElement("configuration", new XAttribute("homeUrl", site.Url + "home"), new XAttribute("myGarvidorUrl", site.Url + "mygarvidor"),
                    new XAttribute("contactUrl", site.Url + "contact"), new XAttribute("newsUrl", site.Url + "news"), new XAttribute("supportUrl", site.Url + "support"),
                    new XAttribute("rssUrl", site.Url + "rss"), new XAttribute("rssFormat", "{1}: {2}")))).Save(dataFile);

            email = "alice." + tag + "@acme.example";
            company = AXAuthServicesTests.NewCompanyWithUser("alice", email);
            IGCCConfiguration portal = AXAuthServices.GetWELMELIOConfiguration;
            Assert.True(portal.CreateApplicationDefinition(null, "Claims" + tag, site.Url + "claims", ApplicationTypeEnum.WebApplication, null, 1));
            Assert.True(portal.CreateApplicationDefinition(null, "Notes" + tag, script, ApplicationTypeEnum.WindowsApplication, null, 2));
            Assert.True(portal.CreateApplicationDefinition(null, "Plugin" + tag, typeof(TestPlugin).AssemblyQualifiedName, ApplicationTypeEnum.EmbeddedControl,
                Path.GetDirectoryName(typeof(TestPlugin).Assembly.Location), 3));
            Assert.True(portal.CreateApplicationGroup("Portal" + tag));
            foreach (string app in new[] { "Claims", "Notes", "Plugin" })
            {
                Assert.True(portal.AddApplicationToGroup("Portal" + tag, app + tag));
                Assert.Equal(AuthResult.Success, AXAuthServices.SetCompanyLicenceCount(Guid.NewGuid(), company, app + tag, 1));
                Assert.Equal(AuthResult.Success, AXAuthServices.GrantUserAccessToApplication(Guid.NewGuid(), company, "alice", app + tag));
            }
            Guid group = portal.GetApplicationGroups().Single(g => g.GroupName == "Portal" + tag).OBID;
            Assert.True(portal.SetUserAppGroupMembership(AXAuthServices.GetBusinessRole(company, "alice").OBID, new List<Guid> { group }));
            MessagingService.SetMessageDispatchList(mails);
            sso = new ZendarexSSOServer(18091, dataFile);
        }

        public void Dispose()
        {
            MessagingService.SetMessageDispatchList(null);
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

        private string Mail()
        {
            return string.Join("\n", mails.Select(m => string.Join(",", m.Recipients) + "\n" + m.Body));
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

        // The README's run: the sign-on stand-in started from its own bin folder with its own settings
        // (not the tests'), on the port the tests' App.config points the login screen at.
        [Fact]
        public void SignOn_ThroughTheStandInStartedFromItsBinFolder_GivesTheUsersApplications()
        {
            sso.Dispose();
            DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            DirectoryInfo root = bin;
            while (!File.Exists(Path.Combine(root.FullName, "Enterprise.sln"))) root = root.Parent;
            string exe = Path.Combine(root.FullName, "stubs", "ZendarexSSO", "bin", bin.Parent.Name, bin.Name, "ZendarexSSO.exe");
            Process server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 18091 \"" + Path.Combine(folder, "sso.xml") + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = folder });
            try
            {
                Task<string> started = server.StandardOutput.ReadLineAsync();
                Assert.True(started.Wait(60000), "the stand-in did not start");
                Assert.StartsWith("Sign-on stand-in at http://localhost:18091/", started.Result);

                LoginScreen wrong = SignOn(company, "alice", "Wrong1234");
                Assert.Equal(SignOnMessages.GetMessage(SignOnStatusEnum.InvalidCredentials), ((Label)Field(wrong, "validationLabel")).Text);
                wrong.Dispose();
                LoginScreen login = SignOn(company, "alice", AXAuthServicesTests.GoodPassword);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(new[] { "Claims" + tag, "Notes" + tag, "Plugin" + tag },
                    login.SignOnResult.Applications.Cast<AppDefinition>().Select(a => a.ApplicationName).OrderBy(n => n).ToArray());
                login.Dispose();
            }
            finally
            {
                if (!server.HasExited) server.Kill();
                server.WaitForExit(30000);
            }
        }

        [Fact]
        public void SignOn_WrongPasswordOrEmptyField_ShowsTheMessageAndStaysOnTheLoginScreen()
        {
            foreach (string[] attempt in new[] { new[] { company, "alice", "Wrong1234" }, new[] { company, "", AXAuthServicesTests.GoodPassword }, new[] { company, "alice", "" } })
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
            Assert.Equal(AuthResult.Success, AXAuthServices.ResetUserPassword(company, "alice", "Temp4321b", false));
            LoginScreen login = SignOn(company, "alice", "Temp4321b");
            Assert.Equal(0, login.SignOnResult.DaysBeforePasswordExpiry);

            PasswordExpiredScreen screen = new PasswordExpiredScreen(login.SignOnDetails);
            screen.Show();
            ((TextBox)Field(screen, "m_newPasswordInput")).Text = "Fresh5678c";
            ((TextBox)Field(screen, "m_retypedPasswordInput")).Text = "Fresh5678c";
            Call(screen, "ChangePassword", screen, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, screen.DialogResult);
            Assert.Equal("Fresh5678c", login.SignOnDetails.Password);
            LoginScreen again = SignOn(company, "alice", "Fresh5678c");
            Assert.Equal(DialogResult.OK, again.DialogResult);
            Assert.True(again.SignOnResult.DaysBeforePasswordExpiry > 0);
        }

        [Fact]
        public void ResetPassword_MailsANewPasswordThatMustBeChanged()
        {
            LoginScreen login = new LoginScreen();
            login.Show();
            ((TextBox)Field(login, "m_company")).Text = company;
            ((TextBox)Field(login, "userName")).Text = "alice";
            Call(login, "resetPasswordLink_Click", login, EventArgs.Empty);

            Assert.StartsWith("A new password has been sent", ((Label)Field(login, "validationLabel")).Text);
            BaseMessage mail = mails.Single();
            Assert.Equal(new[] { email }, mail.Recipients);
            Assert.Equal(AuthResult.InvalidCredentials, AXAuthServices.ValidateUser(company, "alice", AXAuthServicesTests.GoodPassword, null, out BusinessRole unused));
        }

        [Fact]
        public void UserDetailsReminder_MailsTheUserDetails()
        {
            UserDetailsReminderScreen screen = new UserDetailsReminderScreen();
            screen.Show();
            ((TextBox)Field(screen, "m_emailAddressInput")).Text = email;
            Answer(SignOnMessages.GetMessage(SignOnStatusEnum.Success), "OK");
            Call(screen, "RequestReminder", screen, EventArgs.Empty);

            Assert.Equal(DialogResult.OK, screen.DialogResult);
            Assert.Contains("Company Code: " + company, Mail());
        }

        // One main window a test run: the jobs of the main window, from the sign-on of a user in the AuthDB.
        [Fact]
        public void MainWindow_LaunchesTheUsersApplications_LinksPreferencesAboutAndNews()
        {
            LoginScreen login = SignOn(company.ToLower(), "alice", AXAuthServicesTests.GoodPassword);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.True(login.SignOnResult.DaysBeforePasswordExpiry > 0);
            Assert.Equal(site.Url + "news", login.SignOnResult.Configuration.NewsUrl);
            string jar = Path.Combine(folder, "cookies");
            Environment.SetEnvironmentVariable("WININET_COOKIES", jar);
            MainForm main = new MainForm(login.SignOnDetails, login.ProxyDetails, login.SignOnResult);
            main.Show();
            // The stand-in browser fetches its pages on this thread, where the ticker's timer would pile up
            // waiting from the thread pool; the ticker's animation is stopped (its items are checked below).
            ((System.Timers.Timer)Field(Field(main, "rssFeedPanelScroller"), "m_timer")).Stop();
            try
            {
                Hashtable buttons = (Hashtable)Field(main, "launchButtons");
                Assert.Equal(new[] { "Claims" + tag, "Notes" + tag, "Plugin" + tag }, buttons.Keys.Cast<string>().OrderBy(k => k).ToArray());
                TabControl tabs = (TabControl)Field(main, "tabControl1");

                // a web application opens in a browser tab with the sign-on cookie
                ApplicationButtonControl claims = (ApplicationButtonControl)buttons["Claims" + tag];
                Call(main, "buttonControl_Click", claims, EventArgs.Empty);
                Assert.IsType<BrowserTabPage>(tabs.SelectedTab);
                Assert.True(claims.ApplicationActive);
                Assert.Contains("SSO_ID=" + login.SignOnResult.Cookie, site.CookieOf("/claims"));

                // a Windows application starts its process
                Call(main, "buttonControl_Click", buttons["Notes" + tag], EventArgs.Empty);
                string started = Path.Combine(folder, "notes.started");
                for (int i = 0; i < 50 && !File.Exists(started); i++) Thread.Sleep(100);
                Assert.True(File.Exists(started));

                // a plug-in opens in its tab in a domain of its own
                Call(main, "buttonControl_Click", buttons["Plugin" + tag], EventArgs.Empty);
                Assert.IsType<HostedPluginTabPage>(tabs.SelectedTab);
                Assert.Equal("Global Claims Centre - Test plugin in Plugin" + tag, main.Text);
                // a plug-in's close reported again once it is no longer loaded brings back the main page
                Call(main, "OnPluginClose", new TestPlugin(), EventArgs.Empty);
                Assert.Equal("Main", tabs.SelectedTab.Text);

                // the top links, the full-screen and pin preferences, the About dialog
                Call(main, "VisitTopBarWebLink", Field(main, "newsLabel"), null);
                Assert.Equal("News", tabs.SelectedTab.Text);
                Call(main, "FullScreenButton_Click", main, EventArgs.Empty);
                Assert.Equal("Restore", ((LinkLabel)Field(main, "restoreLink")).Text);
                Assert.True(SignOnManager.GetUserApplicationPreference(SignOnManager.RetrieveUserData(company.ToLower(), "alice"), "News").ShowFullScreen);
                Call(main, "FullScreenButton_Click", main, EventArgs.Empty);
                Call(main, "HideAndUnpinLaunchPanel");
                Call(main, "UpdatePinnedPreference");
                Assert.False(SignOnManager.GetUserApplicationPreference(SignOnManager.RetrieveUserData(company.ToLower(), "alice"), "News").ShowLaunchMenu);
                using (AboutDialog about = new AboutDialog())
                    Assert.Equal(Application.ProductVersion, ((Label)Field(about, "m_versionInfo")).Text);

                // the news ticker shows the feed's items as the configuration formats them
                Call(main, "RetrieveAndUpdateRSSFeed");
                Call(main, "DisplayNextRSSItem");
                Assert.Equal(new object[] { "Claims portal: New release" }, ((Queue)Field(Field(main, "rssFeedPanelScroller"), "m_messageQueue")).ToArray());
            }
            finally
            {
                ((IDisposable)Field(main, "m_allaTiaManager")).Dispose();
                main.Hide();
                Environment.SetEnvironmentVariable("WININET_COOKIES", null);
            }
        }

        private static volatile bool answered;

        [Fact]
        public void AtStart_ADownloadedUpdateIsOfferedAndKeptWhenDeclined()
        {
            string location = (string)typeof(AllaTiaManager).GetField("UpdateDataLocation", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            UpdateProgressEventArgs last;
            Guid[] offered;
            AllaTiaUpdateTests.DownloadSoftwareUpdate(location, new byte[] { 1, 2, 3 }, out last, out offered);
            try
            {
                answered = false;
                Answer("Global Claims Centre: Updates available", "No");
                Assert.False((bool)Call(typeof(AllaTiaManager), "CheckForUpdatesAndOfferToInstall"));
                Assert.True(answered);
                Assert.NotEmpty(new UpdateManager(location).GetAvailableUpdates("Software"));
            }
            finally
            {
                Directory.Delete(location, true);
                Directory.CreateDirectory(location);
            }
        }

        // Presses a button of the dialog with the given title once it opens (the program's message boxes are modal).
        private static void Answer(string title, string button)
        {
            new Thread(() =>
            {
                for (int i = 0; i < 200; i++)
                {
                    Thread.Sleep(100);
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title);
                    if (dialog == null) continue;
                    dialog.BeginInvoke((MethodInvoker)delegate
                    {
                        answered = true;
                        Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                    });
                    return;
                }
            }) { IsBackground = true }.Start();
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>The web applications, portal pages and news feed, on loopback.</summary>
        private sealed class WebSite : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly Hashtable cookies = Hashtable.Synchronized(new Hashtable());

            public WebSite()
            {
                int port = new Random().Next(20000, 30000);
                Url = "http://localhost:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public string Url { get; private set; }

            public string CookieOf(string path) { return (string)cookies[path] ?? ""; }

            private void Serve()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    try
                    {
                        string path = context.Request.Url.AbsolutePath;
                        cookies[path] = context.Request.Headers["Cookie"];
                        string body = path == "/rss"
                            ? "<rss version=\"2.0\"><channel><title>News</title><item><title>Claims portal</title><description>New release</description></item></channel></rss>"
                            : "<html><body>page " + path + "</body></html>";
                        byte[] data = Encoding.UTF8.GetBytes(body);
                        context.Response.ContentType = path == "/rss" ? "text/xml" : "text/html";
                        context.Response.ContentLength64 = data.Length;
                        context.Response.OutputStream.Write(data, 0, data.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { }
                }
            }

            public void Dispose() { listener.Close(); }
        }
    }
}
