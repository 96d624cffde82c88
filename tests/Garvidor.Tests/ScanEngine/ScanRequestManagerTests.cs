using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using com.alvovio.scanengine.api;
using IcapScanServer;
using Xunit;

namespace Garvidor.Tests.ScanEngine
{
    public class ScanRequestManagerTests : IDisposable
    {
        private const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
        private readonly ScanServer server = new ScanServer(0);
        private readonly string dir = Path.Combine(Path.GetTempPath(), "icap-" + Guid.NewGuid().ToString("N"));

        public ScanRequestManagerTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(dir, true);
        }

        // The scan server is a setting: this machine, the stand-in's port.
        private static ScanRequestManager Prepare(int port, int readWriteTimeout = 5000)
        {
            ScanRequestManager manager = new ScanRequestManager();
            manager.PrepareForScan(new List<ScanEngineInfo> { new ScanEngineInfo(IPAddress.Loopback.ToString(), port) }, readWriteTimeout, 1);
            return manager;
        }

        private string WriteFile(string name, string content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, content, Encoding.ASCII);
            return path;
        }

        [Fact]
        public void FileScan_FindsTheSignatureInAnInfectedFile()
        {
            string path = WriteFile("infected.com", Eicar);

            ScanResult result = Prepare(server.Port).CreateFileScanRequest(Policy.SCAN).Scan(path);

            Assert.Equal(FileScanStatus.INFECTED, result.fileStatus);
            Assert.Equal(1, result.totalInfection);
            Assert.Equal("EICAR Test String", result.threat[0].violationName);
            Assert.Equal(path, result.threat[0].fileName);
            Assert.Equal(new DateTime(2026, 1, 1), result.definitionDate);
            Assert.Equal(ErrorCode.ERR_SUCCESSFUL_CONN, result.connTriesInfo[0].problemEncountered);
        }

        [Fact]
        public void StreamScan_FindsTheSignatureSplitOverTwoChunks()
        {
            StreamScanRequest request = Prepare(server.Port).CreateStreamScanRequest(Policy.SCANREPAIR);

            Assert.True(request.Start("mail.txt", "mail.txt"));
            request.Send(Encoding.ASCII.GetBytes("Subject: hello\r\n" + Eicar.Substring(0, 30)));
            request.Send(Encoding.ASCII.GetBytes(Eicar.Substring(30) + "\r\nbye"));
            ScanResult result = request.Finish(new MemoryStream());

            Assert.Equal(FileScanStatus.INFECTED, result.fileStatus);
            Assert.Equal("mail.txt", result.threat[0].fileName);
            Assert.Equal("001", result.definitionRevisionNumber);
        }

        [Fact]
        public void LocalStreamScan_CleanFileIsCleanAndComesBackWhole()
        {
            string content = new string('a', 700) + "clean text" + new string('b', 600);
            string path = WriteFile("clean.txt", content);
            MemoryStream back = new MemoryStream();

            ScanResult result = Prepare(server.Port).CreateLocalStreamScanRequest(Policy.DEFAULT).StreamScanFile(path, null, back);

            Assert.Equal(FileScanStatus.CLEAN, result.fileStatus);
            Assert.Equal(content, Encoding.ASCII.GetString(back.ToArray()));
            Assert.Empty(result.threat);
        }

        [Fact]
        public void FileScan_ServerThatDoesNotAnswer_IsAScanningProblem()
        {
            TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
            unused.Start();
            int port = ((IPEndPoint)unused.LocalEndpoint).Port;
            unused.Stop();

            ScanResult result = Prepare(port).CreateFileScanRequest(Policy.SCANDELETE).Scan(WriteFile("any.txt", "text"));

            Assert.Equal(FileScanStatus.SCANNING_PROBLEM, result.fileStatus);
            Assert.Equal(ErrorCode.ERR_SOCKET_ERROR, result.connTriesInfo[0].problemEncountered);
        }

        [Fact]
        public void FileScan_ServerThatAcceptsButNeverAnswers_IsASocketErrorAfterTheTimeout()
        {
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                FileScanRequest request = null;
                Task connect = Task.Run(() => request = Prepare(((IPEndPoint)silent.LocalEndpoint).Port, 500).CreateFileScanRequest(Policy.SCAN));
                Assert.True(connect.Wait(30000));

                ScanResult result = request.Scan(WriteFile("any.txt", "text"));
                Assert.Equal(FileScanStatus.SCANNING_PROBLEM, result.fileStatus);
                Assert.Equal(ErrorCode.ERR_SOCKET_ERROR, result.connTriesInfo[0].problemEncountered);
            }
            finally
            {
                silent.Stop();
            }
        }
    }
}
