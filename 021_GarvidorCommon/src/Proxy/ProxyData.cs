/*
 * The proxy credentials kept in the registry (HKEY_CURRENT_USER\Software\Garvidor\Proxy, values
 * Username, Password and Domain); a missing key or value reads as an empty string.
 */
using Microsoft.Win32;

namespace Garvidor.Common.Proxy
{
    public static class ProxyData
    {
        private const string RegistryKeyName = @"Software\Garvidor\Proxy";

        public static string RegProxyUsername
        {
            get { return ReadValue("Username"); }
        }

        public static string RegProxyPassword
        {
            get { return ReadValue("Password"); }
        }

        public static string RegProxyDomain
        {
            get { return ReadValue("Domain"); }
        }

        private static string ReadValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyName))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? string.Empty : value.ToString();
            }
        }
    }
}
