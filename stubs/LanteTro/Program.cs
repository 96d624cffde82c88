// Stand-in for the LanteTro calculation engine's COM servers (lantetro.exe and direct.exe),
// which can't be had. It does only what `/regserver` and `/unregserver` do: write or remove the
// server's ProgId and its class id, with LocalServer32 pointing at this file, under
// HKEY_CLASSES_ROOT. It calculates nothing.
using System;
using System.Reflection;
using Microsoft.Win32;

namespace LanteTro
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string exe = Assembly.GetExecutingAssembly().Location;
            bool direct = string.Equals(Assembly.GetExecutingAssembly().GetName().Name, "direct", StringComparison.OrdinalIgnoreCase);
            string progId = direct ? "LanteTro.Direct" : "LanteTro.Application";
            string clsid = direct ? "{6C1F4C2A-41D3-4C55-9E1B-2D1E3A7B0D02}" : "{6C1F4C2A-41D3-4C55-9E1B-2D1E3A7B0D01}";
            string arg = args.Length > 0 ? args[0].ToLowerInvariant() : string.Empty;
            if (arg == "/regserver" || arg == "-regserver")
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progId + @"\CLSID"))
                    key.SetValue("", clsid);
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid + @"\LocalServer32"))
                    key.SetValue("", exe);
                return 0;
            }
            if (arg == "/unregserver" || arg == "-unregserver")
            {
                Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + clsid, false);
                return 0;
            }
            Console.Error.WriteLine("Stand-in for the LanteTro engine: only /regserver and /unregserver are served.");
            return 1;
        }
    }
}
