/*
 * Builds a web proxy for a service URL from the system default proxy, using default credentials
 * unless a registered proxy user name is set.
 */
using System;
using System.Net;
using Garvidor.Common.Proxy;

namespace FentaRel.Common
{
    public class ProxyHelper
    {
        public static IWebProxy GetProxy(string webServiceUrl)
        {
            IWebProxy proxy = new WebProxy(WebRequest.DefaultWebProxy.GetProxy(new Uri(webServiceUrl)));
            proxy.Credentials = CredentialCache.DefaultCredentials;

            // When a user name is set, the domain is added to the credential only if one is
            // present.
            if (!string.IsNullOrEmpty(ProxyData.RegProxyUsername))
            proxy.Credentials = string.IsNullOrEmpty(ProxyData.RegProxyDomain) ? 
                new NetworkCredential(ProxyData.RegProxyUsername, ProxyData.RegProxyPassword) :
                new NetworkCredential(ProxyData.RegProxyUsername, ProxyData.RegProxyPassword, ProxyData.RegProxyDomain);

            return proxy;
        }

    }
}
