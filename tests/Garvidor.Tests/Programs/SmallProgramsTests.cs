using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Garvidor.Tests.Programs
{
    public class SmallProgramsTests
    {
        private static object RunStatic(Assembly assembly, string typeName, string method, params object[] args)
        {
            Type type = assembly.GetType(typeName, true);
            return type.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);
        }

        [Fact]
        public void GenWDRS_CreatesTheFourWorkingFoldersUnderTheProfile()
        {
            string home = Path.Combine(Path.GetTempPath(), "genwdrs-" + Guid.NewGuid().ToString("N"));
            string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
            try
            {
                RunStatic(Assembly.Load("ConsoleApplication1"), "ConsoleApplication1.GenWDRS", "Main", new object[] { new string[0] });
                string root = Path.Combine(home, "Garvidor", "SoltarexComponents");
                foreach (string dir in new[] { "ZendarexClaimsGoldInterop", "FentaRel", "ZendarexPenStation", "TempData" })
                    Assert.True(Directory.Exists(Path.Combine(root, dir)), dir);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            }
        }

        [Fact]
        public void Regclass_RegistersBothInstalledLanteTroServers()
        {
            string pf = Path.Combine(Path.GetTempPath(), "pf-" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(pf, "Garvidor", "CyraLin3", "LanteTro");
            Directory.CreateDirectory(dir);
            string here = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(here, "lantetro.exe"), Path.Combine(dir, "lantetro.exe"));
            File.Copy(Path.Combine(here, "direct.exe"), Path.Combine(dir, "direct.exe"));
            Registry.ClassesRoot.DeleteSubKeyTree("LanteTro.Direct", false);
            Environment.SetEnvironmentVariable(Environment.Is64BitOperatingSystem ? "ProgramFiles(x86)" : "ProgramFiles", pf);

            RunStatic(Assembly.Load("regclass"), "regclass.Program", "registerClass");

            string clsid = (string)Registry.GetValue(@"HKEY_CLASSES_ROOT\LanteTro.Direct\CLSID", "", null);
            Assert.NotNull(clsid);
            string server = (string)Registry.GetValue(@"HKEY_CLASSES_ROOT\CLSID\" + clsid + @"\LocalServer32", "", null);
            Assert.True(File.Exists(server) && server.EndsWith("direct.exe"), server);
            Assert.NotNull(Registry.GetValue(@"HKEY_CLASSES_ROOT\LanteTro.Application\CLSID", "", null));
        }

        [Fact]
        public void PrerequisiteValidator_AnswersFromTheFrameworkKey()
        {
            const string key = @"SOFTWARE\Wow6432Node\Microsoft\NET Framework Setup\NDP\v4\Full";
            Assembly validator = Assembly.Load("PrerequisiteValidator");
            Registry.LocalMachine.DeleteSubKeyTree(key, false);
            Assert.Equal(1, RunStatic(validator, "PrerequisiteValidator.Program", "ValidateFramework4"));

            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + key, "Version", "4.5.51209");
            Assert.Equal(0, RunStatic(validator, "PrerequisiteValidator.Program", "ValidateFramework4"));
            // a later framework, 4.8, serves too
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + key, "Version", "4.8.04084");
            Assert.Equal(0, RunStatic(validator, "PrerequisiteValidator.Program", "ValidateFramework4"));
        }
    }
}
