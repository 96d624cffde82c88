using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AllaTiaService;
using Garvidor.Architectural.Services.AllaTia.Client;
using Xunit;

namespace Garvidor.Tests.AllaTia
{
    public class AllaTiaUpdateTests
    {
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Serves one "Software" update (tool.txt, installed below the %InstallDir% parameter) and
        // downloads it the way the ClaimsCentre update thread does.
        internal static void DownloadSoftwareUpdate(string updatePath, byte[] content, out UpdateProgressEventArgs last, out Guid[] offered)
        {
            string served = NewFolder("allatia-served");
            Directory.CreateDirectory(Path.Combine(served, "Software", "%InstallDir%"));
            File.WriteAllBytes(Path.Combine(served, "Software", "%InstallDir%", "tool.txt"), content);
            using (AllaTiaServer server = new AllaTiaServer(FreePort(), served))
            {
                MaintenanceManager manager = new MaintenanceManager("WELMELIO", "1.0", updatePath, "user1", "COMP");
                manager.InitialiseComms(server.Url, null);
                offered = manager.GetNewCachedUpdateIds("Software");

                DownloadManager download = manager.DownloadNewUpdates("Software", updatePath);
                UpdateProgressEventArgs seen = null;
                download.ProgressUpdate += (sender, e) => seen = e;
                download.Start();
                for (int wait = 0; wait < 300 && (seen == null || seen.ProgressType != ProgressUpdateType.AllFilesCompleted) && download.DownloadException == null; wait++)
                    Thread.Sleep(100);
                Assert.Null(download.DownloadException);
                last = seen;
                manager.CloseSession();
                Assert.False(manager.IsSessionOpen);
            }
        }

        [Fact]
        public void DownloadNewUpdates_FetchesTheSoftwareUpdateInTheBackground()
        {
            string updatePath = NewFolder("allatia-updates");
            byte[] content = Enumerable.Range(0, AllaTiaServer.PartSize + 100).Select(i => (byte)i).ToArray();
            UpdateProgressEventArgs last;
            Guid[] offered;

            DownloadSoftwareUpdate(updatePath, content, out last, out offered);

            Assert.Single(offered);
            Assert.Equal(ProgressUpdateType.AllFilesCompleted, last.ProgressType);
            Assert.Equal(1, last.FilesDownloaded);
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(updatePath, offered[0] + ".dat")));
            // the downloaded update is accepted in the history, so it is no longer new
            Assert.Empty(new MaintItemHistory("WELMELIO", "Software", updatePath).Filter(offered, MaintItemDecision.New));
        }

        [Fact]
        public void MaintItemHistory_AppendAfterReadingTheLastCheck_KeepsTheStoredItems()
        {
            string historyPath = NewFolder("allatia-history");
            Guid stored = Guid.NewGuid(), added = Guid.NewGuid();
            new MaintItemHistory("WELMELIO", "Software", historyPath).AppendNewItem(stored, DateTime.Now.AddDays(1), "first");

            MaintItemHistory history = new MaintItemHistory("WELMELIO", "Software", historyPath);
            Assert.Equal(DateTime.MinValue, history.LastOnlineCheck);
            history.AppendNewItem(added, DateTime.Now.AddDays(1), "second");

            Assert.Equal(new[] { stored, added }.OrderBy(id => id),
                new MaintItemHistory("WELMELIO", "Software", historyPath).Filter(null, MaintItemDecision.New).OrderBy(id => id));
        }

        [Fact]
        public void ApplyUpdates_InstallsTheDownloadedUpdateAtItsPath()
        {
            string updatePath = NewFolder("allatia-updates");
            string installPath = NewFolder("allatia-install");
            byte[] content = { 1, 2, 3, 4 };
            UpdateProgressEventArgs last;
            Guid[] offered;
            DownloadSoftwareUpdate(updatePath, content, out last, out offered);

            UpdateManager updates = new UpdateManager(updatePath);
            updates.Parameters.Add(new UpdateParameter("InstallDir", installPath));
            Assert.Equal("tool.txt", updates.GetAvailableUpdates("Software").Single().Filename);

            updates.ApplyUpdates("Software", true);

            Assert.Equal(content, File.ReadAllBytes(Path.Combine(installPath, "tool.txt")));
            Assert.Empty(updates.GetAvailableUpdates("Software"));
        }
    }
}
