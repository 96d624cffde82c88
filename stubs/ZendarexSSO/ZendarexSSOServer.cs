// Stand-in for the single sign-on web service (ZendarexSSO.asmx, SOAP namespace
// http://www.garvidor.co.uk/), a sign-in service that is not rebuilt. It listens on loopback and
// hands the four calls the desktop client makes to 030's AXAuthServices against the AuthDB
// (connection string "AuthDB", or "UnitTest_AuthDB" under a test runner): the sign-on with its
// lock-out, suspension and password expiry, the user's applications, password reset and change,
// and the user-name reminder, whose mails 030 sends through 032. It answers in the client's
// ReturnValue form. Only the portal's links and news feed, which no part keeps, come from an XML
// file (format below).
// Start: ZendarexSSO.exe [port] [file], default 8091 and <temp>/sso/sso.xml (setting: SSO_DATA).
//
// <sso>
//   <configuration homeUrl="" myGarvidorUrl="" contactUrl="" newsUrl="" supportUrl="" rssUrl="" rssFormat="" />
// </sso>
using System;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using Garvidor.Architectural.WebServiceUtilities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;
using StandIn;

namespace ZendarexSSO
{
    public sealed class ZendarexSSOServer : IDisposable
    {
        private readonly SoapEndpoint endpoint;
        private readonly string dataFile;
        private readonly ReturnValueSerializer serializer = new ReturnValueSerializer();

        public ZendarexSSOServer(int port, string dataFile)
        {
            this.dataFile = dataFile;
            BaseUrl = string.Format("http://localhost:{0}/ZendarexSSO/", port);
            endpoint = new SoapEndpoint(BaseUrl, this, "http://www.garvidor.co.uk/");
        }

        /// <summary>The address to give the client as ZendarexSSO.URL.</summary>
        public string BaseUrl { get; private set; }

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8091;
            string file = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("SSO_DATA");
            using (ZendarexSSOServer server = new ZendarexSSOServer(port, string.IsNullOrEmpty(file) ? Path.Combine(Path.GetTempPath(), "sso", "sso.xml") : file))
            {
                Console.WriteLine("Sign-on stand-in at " + server.BaseUrl + "ZendarexSSO.asmx, portal links from " + server.dataFile);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public string LoginAndRetrieveConfiguration(string username, string companyCode, string password)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                // The service refuses an empty field as it refuses wrong credentials.
                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(companyCode) || string.IsNullOrEmpty(password))
                {
                    result["Status"] = SignOnStatusEnum.InvalidCredentials.ToString();
                    return;
                }
                BusinessRole busRole;
                AuthResult auth = AXAuthServices.ValidateUser(companyCode, username, password, null, out busRole);
                // An expired password signs on with no days left, so that the client asks for a new one.
                bool expired = auth == AuthResult.PasswordExpired;
                result["Status"] = Status(expired ? AuthResult.Success : auth).ToString();
                if (auth != AuthResult.Success && !expired)
                    return;
                if (expired)
                    busRole = AXAuthServices.GetBusinessRole(companyCode, username);
                result.SetInt32("DaysBeforePasswordExpiry", expired ? 0 : Math.Max(0, (int)(busRole.PasswordExpiry - DateTime.Now).TotalDays));
                result["Cookie"] = busRole.EncryptedAuthToken ?? string.Empty;
                result.SetEntityList("Applications", AXAuthServices.GetApplicationDefinitions(companyCode, username));
                result.SetEntity("Configuration", Configuration(XDocument.Load(dataFile).Root.Element("configuration")));
            });
        }

        public string ResetPassword(string username, string companyCode)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                result["Status"] = Status(AXAuthServices.ResetUserPassword(companyCode, username, true)).ToString();
            });
        }

        public string ChangePassword(string username, string companyCode, string oldPassword, string newPassword)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                result["Status"] = Status(AXAuthServices.ChangePassword(companyCode, username, oldPassword, newPassword)).ToString();
                result["ReturnMessage"] = string.Empty;
            });
        }

        public string SendUserInfoReminder(string emailAddress)
        {
            return serializer.Serialize(delegate(ReturnValue result)
            {
                result["Status"] = Status(AXAuthServices.SendUserNameReminder(emailAddress)).ToString();
            });
        }

        /// <summary>The client's sign-on status for an answer of the authentication service.</summary>
        private static SignOnStatusEnum Status(AuthResult auth)
        {
            switch (auth)
            {
                case AuthResult.Success: return SignOnStatusEnum.Success;
                case AuthResult.UserNotFound:
                case AuthResult.CompanyNotFound:
                case AuthResult.InvalidPassword:
                case AuthResult.InvalidCredentials: return SignOnStatusEnum.InvalidCredentials;
                case AuthResult.AccountLockedOut: return SignOnStatusEnum.AccountLocked;
                case AuthResult.UserSuspended:
                case AuthResult.UserDeleted:
                case AuthResult.CompanySuspended:
                case AuthResult.CompanyDeleted: return SignOnStatusEnum.AccountSuspended;
                case AuthResult.PasswordInHistory: return SignOnStatusEnum.PasswordAlreadyUsed;
                case AuthResult.InvalidNewPassword:
                case AuthResult.PasswordNotDifferentEnough: return SignOnStatusEnum.InvalidNewPassword;
                case AuthResult.NoEmailForUser: return SignOnStatusEnum.NoEmailForUser;
                case AuthResult.InvalidEmailAddress: return SignOnStatusEnum.InvalidEmailAddress;
                case AuthResult.EmailAddressNotRegistered: return SignOnStatusEnum.EmailAddressNotRegistered;
                default: return SignOnStatusEnum.ServiceFailure;
            }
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

        public void Dispose()
        {
            endpoint.Dispose();
        }
    }
}
