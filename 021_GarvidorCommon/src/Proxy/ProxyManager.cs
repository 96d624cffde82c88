/*
 * Gives the web proxy for a service address: the system's proxy for that address, with the proxy
 * credentials kept in the registry (ProxyData). An address the system does not send through a
 * proxy gets none.
 */
using System;
using System.Net;

namespace Garvidor.Common.Proxy
{
	public static class ProxyManager
	{
		public static IWebProxy GetProxy(string webServiceURL)
		{
			Uri uri = new Uri(webServiceURL);
			IWebProxy systemProxy = WebRequest.DefaultWebProxy;
			if (systemProxy == null || systemProxy.IsBypassed(uri))
				return null;

			WebProxy proxy = new WebProxy(systemProxy.GetProxy(uri));
			proxy.Credentials = string.IsNullOrEmpty(ProxyData.RegProxyUsername)
				? CredentialCache.DefaultCredentials
				: string.IsNullOrEmpty(ProxyData.RegProxyDomain)
					? new NetworkCredential(ProxyData.RegProxyUsername, ProxyData.RegProxyPassword)
					: new NetworkCredential(ProxyData.RegProxyUsername, ProxyData.RegProxyPassword, ProxyData.RegProxyDomain);
			return proxy;
		}
	}
}
