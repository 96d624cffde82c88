// Stand-in for the single sign-on web service (ZendarexSSO.asmx, SOAP namespace
// http://www.garvidor.co.uk/), a sign-in service that is not rebuilt. It listens on loopback and
// answers the four calls the desktop client makes in the client's ReturnValue form, from the
// users, applications and portal configuration kept in an XML file (sso.xml, format below).
// Passwords are compared as stored; a reset gives a new random password that must be changed at
// the next login; the mails it would send (new password, user details reminder) are written as
// text files to the outbox folder beside the file. It does no licensing, auditing or lock-out.
// Start: ZendarexSSO.exe [port] [file], default 8091 and <temp>/sso/sso.xml (setting: SSO_DATA).
//
// <sso>
//   <configuration homeUrl="" myGarvidorUrl="" contactUrl="" newsUrl="" supportUrl="" rssUrl="" rssFormat="" />
//   <application name="" type="WebApplication|WindowsApplication|EmbeddedControl|Loader" path="" workingDirectory="" infoUrl="" label="" tooltip="" html="" />
//   <user company="" name="" password="" email="" passwordExpired="false" applications="name,name" />
// </sso>
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Garvidor.Architectural.WebServiceUtilities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication.Entities;
using StandIn;

namespace ZendarexSSO
{
    public sealed class ZendarexSSOServer : IDisposable
    {
        private const int PasswordValidityDays = 30;
        private readonly SoapEndpoint endpoint;
        private readonly string dataFile;
        private readonly object dataLock = new object();
        private readonly ReturnValueSerializer serializer = new ReturnValueSerializer();

        public ZendarexSSOServer(int port, string dataFile)
        {
            this.dataFile = dataFile;
            BaseUrl = string.Format("http://localhost:{0}/ZendarexSSO/", port);
            endpoint = new SoapEndpoint(BaseUrl, this, "http://www.garvidor.co.uk/");
        }

        /// <summary>The address to give the client as ZendarexSSO.URL.</summary>
        public string BaseUrl { get; private set; }

        public string Outbox { get { return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "outbox"); } }

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8091;
            string file = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("SSO_DATA");
            using (ZendarexSSOServer server = new ZendarexSSOServer(port, string.IsNullOrEmpty(file) ? Path.Combine(Path.GetTempPath(), "sso", "sso.xml") : file))
            {
                Console.WriteLine("Sign-on stand-in at " + server.BaseUrl + "ZendarexSSO.asmx, users from " + server.dataFile);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public string LoginAndRetrieveConfiguration(string username, string companyCode, string password)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                lock (dataLock)
                {
                    XDocument data = XDocument.Load(dataFile);
                    XElement user = FindUser(data, username, companyCode);
                    if (user == null || string.IsNullOrEmpty(password) || (string)user.Attribute("password") != password)
                    {
                        result["Status"] = SignOnStatusEnum.InvalidCredentials.ToString();
                        return;
                    }
                    result["Status"] = SignOnStatusEnum.Success.ToString();
                    result.SetInt32("DaysBeforePasswordExpiry", (bool?)user.Attribute("passwordExpired") == true ? 0 : PasswordValidityDays);
                    result["Cookie"] = Guid.NewGuid().ToString("N");
                    result.SetEntityList("Applications", Applications(data, user));
                    result.SetEntity("Configuration", Configuration(data.Root.Element("configuration")));
                }
            });
        }

        public string ResetPassword(string username, string companyCode)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                lock (dataLock)
                {
                    XDocument data = XDocument.Load(dataFile);
                    XElement user = FindUser(data, username, companyCode);
                    if (user == null)
                        result["Status"] = SignOnStatusEnum.InvalidCredentials.ToString();
                    else if (string.IsNullOrEmpty((string)user.Attribute("email")))
                        result["Status"] = SignOnStatusEnum.NoEmailForUser.ToString();
                    else
                    {
                        string newPassword = Guid.NewGuid().ToString("N").Substring(0, 10);
                        user.SetAttributeValue("password", newPassword);
                        user.SetAttributeValue("passwordExpired", true);
                        data.Save(dataFile);
                        Mail((string)user.Attribute("email"), "Your new password", "Your new password is " + newPassword + ". You will be asked to change it when you log in.");
                        result["Status"] = SignOnStatusEnum.Success.ToString();
                    }
                }
            });
        }

        public string ChangePassword(string username, string companyCode, string oldPassword, string newPassword)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                lock (dataLock)
                {
                    XDocument data = XDocument.Load(dataFile);
                    XElement user = FindUser(data, username, companyCode);
                    if (user == null || (string)user.Attribute("password") != oldPassword)
                        result["Status"] = SignOnStatusEnum.InvalidCredentials.ToString();
                    else if (string.IsNullOrEmpty(newPassword) || newPassword == oldPassword)
                        result["Status"] = SignOnStatusEnum.InvalidNewPassword.ToString();
                    else
                    {
                        user.SetAttributeValue("password", newPassword);
                        user.SetAttributeValue("passwordExpired", false);
                        data.Save(dataFile);
                        result["Status"] = SignOnStatusEnum.Success.ToString();
                    }
                    result["ReturnMessage"] = string.Empty;
                }
            });
        }

        public string SendUserInfoReminder(string emailAddress)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                lock (dataLock)
                {
                    if (emailAddress == null || !Regex.IsMatch(emailAddress, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
                    {
                        result["Status"] = SignOnStatusEnum.InvalidEmailAddress.ToString();
                        return;
                    }
                    XElement[] users = XDocument.Load(dataFile).Root.Elements("user")
                        .Where(u => string.Equals((string)u.Attribute("email"), emailAddress, StringComparison.OrdinalIgnoreCase)).ToArray();
                    if (users.Length == 0)
                    {
                        result["Status"] = SignOnStatusEnum.EmailAddressNotRegistered.ToString();
                        return;
                    }
                    Mail(emailAddress, "Your user details", string.Join(Environment.NewLine,
                        users.Select(u => "Company code: " + (string)u.Attribute("company") + "  User name: " + (string)u.Attribute("name"))));
                    result["Status"] = SignOnStatusEnum.Success.ToString();
                }
            });
        }

        private static XElement FindUser(XDocument data, string username, string companyCode)
        {
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(companyCode))
                return null;
            return data.Root.Elements("user").FirstOrDefault(u =>
                string.Equals((string)u.Attribute("company"), companyCode, StringComparison.OrdinalIgnoreCase) &&
                string.Equals((string)u.Attribute("name"), username, StringComparison.OrdinalIgnoreCase));
        }

        private static EntityList Applications(XDocument data, XElement user)
        {
            string[] names = ((string)user.Attribute("applications") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToArray();
            EntityList<AppDefinition> applications = new EntityList<AppDefinition>(0);
            int priority = 0;
            foreach (XElement app in data.Root.Elements("application").Where(a => names.Contains((string)a.Attribute("name"))))
            {
                AppDefinition definition = new AppDefinition();
                definition.ApplicationName = (string)app.Attribute("name");
                definition.ApplicationType = (ApplicationTypeEnum)Enum.Parse(typeof(ApplicationTypeEnum), (string)app.Attribute("type"));
                definition.ApplicationPath = (string)app.Attribute("path");
                definition.ApplicationWorkingDirectory = (string)app.Attribute("workingDirectory");
                definition.ApplicationInfoUrl = (string)app.Attribute("infoUrl");
                definition.IsAvailable = true;
                definition.Priority = priority++;
                AppDescription description = new AppDescription();
                description.LanguageID = "en";
                description.Label = (string)app.Attribute("label") ?? definition.ApplicationName;
                description.Tooltip = (string)app.Attribute("tooltip");
                description.ContentsBoxHtml = (string)app.Attribute("html");
                definition.AppDescription.Add(description);
                applications.Add(definition);
            }
            return applications;
        }

        private static WelmelioConfiguration Configuration(XElement settings)
        {
            WelmelioConfiguration configuration = new WelmelioConfiguration();
            configuration.HomeUrl = (string)settings.Attribute("homeUrl");
            configuration.MyGarvidorUrl = (string)settings.Attribute("myGarvidorUrl");
            configuration.ContactUrl = (string)settings.Attribute("contactUrl");
            configuration.NewsUrl = (string)settings.Attribute("newsUrl");
            configuration.SupportUrl = (string)settings.Attribute("supportUrl");
            RssFeed feed = new RssFeed();
            feed.Url = (string)settings.Attribute("rssUrl");
            feed.Format = (string)settings.Attribute("rssFormat");
            configuration.RssFeed = feed;
            return configuration;
        }

        private void Mail(string to, string subject, string body)
        {
            Directory.CreateDirectory(Outbox);
            File.WriteAllText(Path.Combine(Outbox, DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt"),
                "To: " + to + Environment.NewLine + "Subject: " + subject + Environment.NewLine + Environment.NewLine + body + Environment.NewLine);
        }

        public void Dispose()
        {
            endpoint.Dispose();
        }
    }
}
