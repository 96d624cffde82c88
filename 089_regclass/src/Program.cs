/*
 * Registers two executables found under a fixed folder in the 32-bit Program Files directory by
 * launching each with the "/regserver" argument, elevated through the shell's "runas" verb. Main
 * writes a status label and wraps that work between SpinAnimation.Start and SpinAnimation.Stop.
 * Registration runs only when both executables exist, and the second starts only after the first
 * has exited.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace regclass
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Registering Class  ");
            SpinAnimation.Start(3000);
            registerClass();
            SpinAnimation.Stop();
        }
        public static void registerClass()
        {
            string pfDir = string.Empty;
            string relativePath = @"Garvidor\CyraLin3\LanteTro";
            string lanteTroDir;
            bool isZendarexInstalled = false;
            bool isLanteTroInstalled = false;
            bool isDirectInstalled = false;

            // On a 64-bit system the x86 Program Files variable is read, so the lookup targets the
            // 32-bit install location on either kind of system.
            if (Environment.Is64BitOperatingSystem)
            {
                pfDir = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            else
            {
                pfDir = Environment.GetEnvironmentVariable("ProgramFiles");
            }

            lanteTroDir = Path.Combine(pfDir, relativePath);
            isZendarexInstalled = Directory.Exists(lanteTroDir);
            // Each file check is skipped when the folder is missing, which leaves both flags
            // false.
            isLanteTroInstalled = (isZendarexInstalled) ? File.Exists(Path.Combine(lanteTroDir, "lantetro.exe")) : false;
            isDirectInstalled = (isZendarexInstalled) ? File.Exists(Path.Combine(lanteTroDir, "direct.exe")) : false;

            if (isLanteTroInstalled)
            {
                if (isDirectInstalled)
                {
                    {
                        try
                        {
                            ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(lanteTroDir, "lantetro.exe"), "/regserver");
                            psi.UseShellExecute = true;
                            psi.RedirectStandardOutput = false;
                            // The "runas" verb works only with UseShellExecute set to true and
                            // asks Windows for elevation; declining the prompt throws, and the
                            // catch below reports it.
                            psi.Verb = "runas";

                            Process zendarexRegserver = Process.Start(psi);
                            // Waiting here keeps the two registrations in order.
                            zendarexRegserver.WaitForExit();


                            ProcessStartInfo psi2 = new ProcessStartInfo(Path.Combine(lanteTroDir, "direct.exe"), "/regserver");
                            psi2.UseShellExecute = true;
                            psi2.RedirectStandardOutput = false;
                            psi2.Verb = "runas";

                            Process directRegserver = Process.Start(psi2);
                            directRegserver.WaitForExit();
                        }
                        catch (Exception ex)
                        {
                            // A failure from either launch ends the method here, so if the first
                            // launch fails the second is never attempted; the empty WriteLine ends
                            // the status line that Main started.
                            Console.WriteLine();
                            Console.WriteLine("Registration failed: " + ex.Message);
                        }
                    }
                }
            }
        }

    }
}
