/*
 * Configures generated SOAP client proxies with an outbound HTTP proxy, proxy credentials and,
 * optionally, a certificate validation callback that accepts every server certificate. Settings
 * come from the configuration file through GetConfig or from the public properties.
 * InitServiceForProxy then reads them, so they must be set before it runs. The certificate
 * callback it installs is process-wide, while the proxy and credentials are set only on the client
 * passed in.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Protocols;

namespace Garvidor.Enterprise.Common
{
        public abstract class ProxyClientServiceBase
        {
                /// <summary>
                /// Backs EnableAllTrustPolicy; read only by InitServiceForProxy, which uses it to
                /// decide whether to register AcceptAllCertificates.
                /// </summary>
                private bool m_strustAll;
                private bool m_enableProxy;
                private string m_proxyUrl;
                private string m_proxyUserName;
                private string m_proxyPassword;

                /// <summary>
                /// Gets and Sets a value that determines whether to accept all SSL/HTTPS certificates without validation.
                /// </summary>
                public bool EnableAllTrustPolicy
                {
                        get
                        {
                                return m_strustAll;
                        }
                        set
                        {
                                m_strustAll = value;
                        }
                }

                /// <summary>
                /// Gets and Sets a value that determines whether to redirect HTTP requests to a proxy.
                /// </summary>
                public bool ProxyEnabled
                {
                        get
                        {
                                return m_enableProxy;
                        }
                        set
                        {
                                m_enableProxy = value;
                        }
                }

                /// <summary>
                /// Gets and Sets a value containing the URL of the proxy to which HTTP requests are redirected.
                /// </summary>
                public string ProxyUrl
                {
                        get
                        {
                                return m_proxyUrl;
                        }
                        set
                        {
                                m_proxyUrl = value;
                        }
                }

                public string ProxyUserName
                {
                        get
                        {
                                return m_proxyUserName;
                        }
                        set
                        {
                                m_proxyUserName = value;
                        }
                }

                public string ProxyPassword
                {
                        get
                        {
                                return m_proxyPassword;
                        }
                        set
                        {
                                m_proxyPassword = value;
                        }
                }

                /// <summary>
                /// Reads the application settings from the configuration file.
                /// </summary>
                protected virtual void GetConfig()
                {
                        // Convert.ToBoolean returns false for a missing (null) setting, accepts
                        // "true"/"false" in any case, and throws FormatException for any other
                        // text.
                        m_strustAll = System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["SvcEnableAllTrust"]);
                        m_enableProxy = System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["SvcProxyEnabled"]);

                        // When the proxy is disabled, the URL and credential fields are not
                        // touched, so any values set earlier through the properties stay as they
                        // were.
                        if (m_enableProxy)
                        {
                                m_proxyUrl = System.Configuration.ConfigurationManager.AppSettings["SvcProxyUrl"];
                                m_proxyUserName = System.Configuration.ConfigurationManager.AppSettings["SvcProxyUserName"];
                                m_proxyPassword = System.Configuration.ConfigurationManager.AppSettings["SvcProxyPassword"];
                        }
                }

                /// <summary>
                /// Matches the RemoteCertificateValidationCallback signature and returns true
                /// whatever the policy errors are.
                /// </summary>
                private static bool AcceptAllCertificates(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                        // ignore certificate error
                        return true;
                }

                protected void InitServiceForProxy(SoapHttpClientProtocol svc)
                {
                        if (EnableAllTrustPolicy)
                        {
                                // Removing the handler before adding it keeps it registered at
                                // most once, even when InitServiceForProxy runs for many clients.
                                // Removing a handler that is not present does nothing.
                                System.Net.ServicePointManager.ServerCertificateValidationCallback -= AcceptAllCertificates;
                                System.Net.ServicePointManager.ServerCertificateValidationCallback += AcceptAllCertificates;
                        }

                        if (ProxyEnabled)
                        {
                                // The second argument sets BypassOnLocal, so requests to local
                                // addresses skip the proxy.
                                svc.Proxy = new System.Net.WebProxy(ProxyUrl, true);

                                // If either the user name or the password is empty, no credentials
                                // are assigned and the proxy is used without them.
                                if (!string.IsNullOrEmpty(ProxyUserName) && !string.IsNullOrEmpty(ProxyPassword))
                                {
                                        // domain and user name separated by '\'
                                        string[] arr = ProxyUserName.Split('\\');
                                        if (arr.Length > 1)
                                        {
                                                svc.Proxy.Credentials = new System.Net.NetworkCredential(arr[1], ProxyPassword, arr[0]);
                                        }
                                        else
                                        {
                                                // A name without a backslash becomes the user name,
                                                // with "." passed as the domain.
                                                svc.Proxy.Credentials = new System.Net.NetworkCredential(arr[0], ProxyPassword, ".");
                                        }
                                }
                        }
                }
        }
}
