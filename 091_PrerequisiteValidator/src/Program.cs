/*
 * Checks at startup whether .NET Framework 4.5 or later is installed by reading the Version value
 * under the v4 Full setup key in the registry. On a 64-bit operating system it reads the
 * Wow6432Node view. Main turns the result into the process exit code: 0 when the check passes, 1
 * otherwise, with a message box on failure. The 64-bit test checks pointer size first and, for a
 * 32-bit process, calls IsWow64Process through a function pointer resolved at run time from
 * kernel32.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace PrerequisiteValidator
{
    class Program
    {
        /// <summary>
        /// Looking IsWow64Process up by name lets its absence show up as a zero pointer instead of
        /// failing at the call.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr LoadLibrary(String libraryName);
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hwnd, String procedureName);
       
        private static int Main(string[] args)
        {
        
            int retValue;
            retValue = ValidateFramework4();
            // Only 0 or 1 comes back, so any positive value means the framework is missing or
            // older than 4.5.
            if (retValue > 0)
            {
                MessageBox.Show("          Su equipo no tiene instalado Microsoft .NET Framework 4.5.\n\n" +
                                "Para que este componente funcione adecuadamente es necesario instalar\n" +
                                " esta versión de .NET Framework.\n\n" +
                                "Esta versión está disponible para descarga en: http://www.microsoft.com/es-ES/download/details.aspx?id=30653 \n\n" +
                                "Si requiere mayor información o asistencia contacte a Soporte Garvidor", "Framework 4.5 no disponible", MessageBoxButtons.OK);
            }
            return retValue;
        }

        private static int ValidateFramework4()
        {
            // Starts at 1 so a missing value falls through as a failure with no further
            // assignment.
            int retValue = 1;
            string path = string.Empty;
            string valueName = "Version";
            if (IsOS64Bit())
                path = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\NET Framework Setup\NDP\v4\Full";
            else
                path = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";

            // Verify the key exists
            if (Registry.GetValue(path, valueName, null) != null)
            {
                try
                {
                    Object value = Registry.GetValue(path, valueName, null);
                    string version = value.ToString();
                    // For example "4.5.51209" compares above 4.5 and gives 0, while "4.0.30319"
                    // compares below and gives 1.
                    if (new Version(version).CompareTo(new Version(4, 5)) >= 0)
                    {
                        retValue = 0;
                    }
                    else
                    {
                        retValue = 1;
                    }
                }
                catch (Exception)
                {
                    // A value that Version cannot parse is treated the same as an older framework.
                    retValue = 1;
                }
                return retValue;
            }
            else
            {
                return retValue;
            }
        }

        public static bool IsOS64Bit()
        {
            // An 8-byte pointer means a 64-bit process, which needs a 64-bit OS. A 4-byte process
            // can still be running on a 64-bit OS under WOW64.
            return IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor());
        }

        private delegate bool IsWow64ProcessDelegate([In] IntPtr handle, [Out] out bool isWow64Process);

        private static IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr handle = LoadLibrary("kernel32");

            if (handle != IntPtr.Zero)
            {
                IntPtr fnPtr = GetProcAddress(handle, "IsWow64Process");

                if (fnPtr != IntPtr.Zero)
                {

                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(fnPtr, typeof(IsWow64ProcessDelegate));
                }
            }

            return null;
        }

        private static bool Is32BitProcessOn64BitProcessor()
        {
            IsWow64ProcessDelegate fnDelegate = GetIsWow64ProcessDelegate();

            if (fnDelegate == null)
            {
                return false;
            }

            bool isWow64;
            // A false return means the call itself failed, so isWow64 is not trusted and the OS is
            // reported as 32-bit.
            bool retVal = fnDelegate.Invoke(Process.GetCurrentProcess().Handle, out isWow64);

            if (retVal == false)
            {
                return false;
            }
            else
            {
                return isWow64;
            }
        }

    }
}
