using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.FentaRel
{
    // Runs 004 FentaRel.exe under the test's X display against the Sync and Download services
    // stand-in (stubs/FentaRel.Services), which serves the model MX / VW / 1234 of database/40_fentarel.sql.
    public class FentaRelTests : IDisposable
    {
        private const string MainTitle = "Garvidor SoltaRex Downloader";
        private static readonly string[] ModelFiles = {"1234.wtb", "1234.dtb", "1234.ars", "1234.d3d"};
        private static readonly string BinDir = Path.Combine("bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')).Parent.Name, "net48");
        private static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        private static readonly string ClientExe = Path.Combine(Root, "004_FentaRel", BinDir, "FentaRel.exe");

        private readonly string dir = Path.Combine(Path.GetTempPath(), "fentarel-" + Guid.NewGuid().ToString("N"));
        private readonly string files, wtb, off, vehicle, home, tmp;
        private readonly string companyId = Guid.NewGuid().ToString("N");
        private readonly List<Process> processes = new List<Process>();
        private readonly StringBuilder errors = new StringBuilder();
        private int port;

        public FentaRelTests()
        {
            files = Path.Combine(dir, "files");
            wtb = Path.Combine(dir, "wtb");
            off = Path.Combine(dir, "off");
            vehicle = Path.Combine(dir, "vehicle");
            home = Path.Combine(dir, "home");
            tmp = Path.Combine(dir, "tmp");
            foreach (string d in new[] {Path.Combine(files, "MX", "1"), Path.Combine(files, "Testing"), wtb, off, vehicle, home, tmp})
                Directory.CreateDirectory(d);
            var random = new Random();
            foreach (string name in ModelFiles)
                WriteRandom(Path.Combine(files, "MX", "1", name), 200000 + random.Next(900000));
            WriteRandom(Path.Combine(files, "Testing", "small.bin"), 300000);
        }

        public void Dispose()
        {
            foreach (Process p in processes)
                if (!p.HasExited) p.Kill();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void NormalRun_DownloadsTheOutdatedFilesAndEndsTheSession()
        {
            File.Copy(ServerFile("1234.wtb"), Path.Combine(wtb, "1234.wtb"));
            DateTime upToDate = File.GetLastWriteTimeUtc(Path.Combine(wtb, "1234.wtb"));
            File.WriteAllText(Path.Combine(off, "1234.dtb"), "an older version");
            StartServer();

            Assert.Equal(0, WaitForExit(RunClient(Arguments("Normal")), 60));

            foreach (string name in ModelFiles)
                Assert.Equal(Md5(ServerFile(name)), Md5(ClientFile(name)));
            Assert.Equal(upToDate, File.GetLastWriteTimeUtc(Path.Combine(wtb, "1234.wtb")));
            using (var connection = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            using (var command = new NpgsqlCommand("SELECT userid, downloadedfilescount, downloadedfilenames, enddate FROM aedownloader.downloadsession WHERE companyid = @c", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("c", companyId);
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("user-1", reader.GetString(0));
                    Assert.Equal(3, reader.GetInt32(1));
                    Assert.Equal(new[] {"1234.ars", "1234.d3d", "1234.dtb"}, reader.GetString(2).Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).OrderBy(n => n));
                    Assert.False(reader.IsDBNull(3));
                }
            }
        }

        [Fact]
        public void Cancel_MidWayEndsWithExitCode1()
        {
            WriteRandom(ServerFile("1234.d3d"), 60000000);
            StartServer();
            Process client = RunClient(Arguments("Normal"));

            Assert.True(SpinWait.SpinUntil(() => File.Exists(ClientFile("1234.d3d")) && new FileInfo(ClientFile("1234.d3d")).Length > 0, 60000));
            // Escape presses the form's cancel button.
            Assert.True(X11Windows.PressEscape(MainTitle));

            Assert.Equal(1, WaitForExit(client, 60));
            Assert.True(new FileInfo(ClientFile("1234.d3d")).Length < 60000000);
        }

        [Fact]
        public void BadStart_ShowsTheErrorAndEndsWithExitCode2()
        {
            StartServer();
            string[] args = Arguments("Normal");
            Assert.Equal(2, WaitForErrorBox(RunClient(args.Take(7).ToArray())));
            Assert.Contains("Unable to parse the argument #7 (urlForSync)", LastLog());

            string config = Path.Combine(dir, "file.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"ConfigurationPath\" value=\"file:FentaRel.xml\" /></appSettings></configuration>");
            args[14] = config;
            Assert.Equal(2, WaitForErrorBox(RunClient(args)));
            Assert.Contains("must started with 'resource:' pattern", LastLog());
        }

        [Fact]
        public void UnknownModel_ShowsTheErrorAndEndsWithExitCode4()
        {
            StartServer();
            string[] args = Arguments("Normal");
            args[4] = "9999";
            Process client = RunClient(args);

            Assert.True(X11Windows.WaitForWindow("Error", TimeSpan.FromSeconds(60), MainTitle) > 0);
            X11Windows.Close("Error", MainTitle);
            Assert.True(X11Windows.WaitForWindow("Close", TimeSpan.FromSeconds(10), MainTitle) > 0);
            X11Windows.Close(MainTitle);
            Assert.Equal(4, WaitForExit(client, 30));
            Assert.Contains("The selected MODEL has no files", LastLog());
        }

        [Fact]
        public void TransferTest_DownloadsTheTestFiles()
        {
            StartServer();
            string[] args = Arguments("Debug");
            foreach (int optional in new[] {3, 4, 5, 6, 9, 15})
                args[optional] = string.Empty;
            Process client = RunClient(args);

            string small = Md5(Path.Combine(files, "Testing", "small.bin"));
            Func<string, bool> downloaded = name => Md5(Path.Combine(tmp, name)) == small;
            // The testing mode never closes on its own: the cancel button becomes Close at the end.
            Assert.True(X11Windows.WaitForWindow("Close", TimeSpan.FromSeconds(60), "SoltaRex Downloader (transfer test)") > 0);
            Assert.True(downloaded("TestFile-1") && downloaded("TestFile-2"));
            X11Windows.PressEscape("SoltaRex Downloader (transfer test)");
            Assert.Equal(0, WaitForExit(client, 30));
        }

        [Fact]
        public void DetailsPanelAndAutoClose_FollowTheSavedSettings()
        {
            StartServer();
            // The default settings close the window on their own once the run ends.
            Assert.Equal(0, WaitForExit(RunClient(Arguments("Normal")), 60));
            string userConfig = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single();
            Assert.Contains("<value>False</value>", File.ReadAllText(userConfig));
            File.WriteAllText(userConfig, File.ReadAllText(userConfig)
                .Replace("\"AutoCloseWindow\" serializeAs=\"String\">\n    <value>", "\"AutoCloseWindow\" serializeAs=\"String\">\n    <value>False")
                .Replace("\"DisplayDetails\" serializeAs=\"String\">\n    <value>False", "\"DisplayDetails\" serializeAs=\"String\">\n    <value>True"));

            Process client = RunClient(Arguments("Normal"));
            Assert.True(X11Windows.WaitForWindow("Close", TimeSpan.FromSeconds(60), MainTitle) > 0);
            Thread.Sleep(4000);
            Assert.False(client.HasExited);
            // The details panel opens the window to its maximum height (342), not its minimum (166).
            Assert.True(X11Windows.WaitForWindow(MainTitle, TimeSpan.FromSeconds(5)) > 300);
            X11Windows.PressEscape(MainTitle);
            Assert.Equal(0, WaitForExit(client, 30));
        }

        private string[] Arguments(string runMode)
        {
            return new[]
                       {
                           runMode, "MX", "es-MX", "VW", "1234", wtb, off,
                           string.Format("http://127.0.0.1:{0}/SyncService.svc", port), string.Format("http://127.0.0.1:{0}/DownloadService.svc", port + 1),
                           "ALL", "user-1", "User One", companyId, "Company One", ClientExe + ".config", vehicle
                       };
        }

        private void StartServer()
        {
            port = FreePort();
            Process server = Start(Path.Combine(Root, "stubs", "FentaRel.Services", BinDir, "FentaRel.Services.exe"), files, port.ToString());
            string first = server.StandardOutput.ReadLine();
            if (first == null) server.WaitForExit();
            Assert.True(first != null && first.StartsWith("FentaRel services at"), "the stand-in did not start: " + first + errors);
        }

        private Process RunClient(string[] args)
        {
            File.Delete(Path.Combine(Path.GetDirectoryName(ClientExe), "FentaRel.log"));
            return Start(ClientExe, args);
        }

        private Process Start(string exe, params string[] args)
        {
            var info = new ProcessStartInfo("mono", string.Join(" ", new[] {exe}.Concat(args).Select(a => "\"" + a + "\"")))
                           {
                               UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, RedirectStandardError = true, WorkingDirectory = dir
                           };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["TMPDIR"] = tmp;
            Process process = Process.Start(info);
            process.ErrorDataReceived += (sender, e) => { lock (errors) errors.AppendLine(e.Data); };
            process.BeginErrorReadLine();
            processes.Add(process);
            return process;
        }

        private static int WaitForExit(Process process, int seconds)
        {
            Assert.True(process.WaitForExit(seconds * 1000), "the program did not end");
            return process.ExitCode;
        }

        private static int WaitForErrorBox(Process process)
        {
            Assert.True(X11Windows.WaitForWindow("FentaRel Error", TimeSpan.FromSeconds(30)) > 0);
            X11Windows.Close("FentaRel Error");
            return WaitForExit(process, 30);
        }

        private static string LastLog()
        {
            string log = Path.Combine(Path.GetDirectoryName(ClientExe), "FentaRel.log");
            if (!File.Exists(log)) return string.Empty;
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        private string ServerFile(string name)
        {
            return Path.Combine(files, "MX", "1", name);
        }

        private string ClientFile(string name)
        {
            switch (Path.GetExtension(name))
            {
                case ".wtb": return Path.Combine(wtb, name);
                case ".ars": return Path.Combine(off, "RepairTip", name);
                case ".d3d": return Path.Combine(vehicle, name);
                default: return Path.Combine(off, name);
            }
        }

        private static void WriteRandom(string path, int length)
        {
            var bytes = new byte[length];
            new Random().NextBytes(bytes);
            File.WriteAllBytes(path, bytes);
        }

        private static string Md5(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(stream));
        }

        // The server takes two ports in a row: the Sync service's and the Download service's; both must be free.
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int found = ((IPEndPoint) listener.LocalEndpoint).Port;
            try
            {
                var next = new TcpListener(IPAddress.Loopback, found < 65535 ? found + 1 : found);
                next.Start();
                next.Stop();
                return found;
            }
            catch (SocketException)
            {
                return FreePort();
            }
            finally
            {
                listener.Stop();
            }
        }

        private static string FindRoot(string start)
        {
            var current = new DirectoryInfo(start);
            while (!File.Exists(Path.Combine(current.FullName, "Enterprise.sln")))
                current = current.Parent;
            return current.FullName;
        }
    }
}
