// Stand-in for the ICAP anti-virus scan server (service SYMCScanResp-AV) that 092's
// ScanRequestManager talks to, which can't be had. It listens on loopback and answers, in the
// form the client reads: OPTIONS (with the definition info), FILEMOD (scans the file named by
// X-Filepath on this machine) and RESPMOD (scans the chunked content it is sent and, when clean,
// sends it back). Its one signature is the EICAR anti-virus test string; it repairs and deletes
// nothing, whatever the policy asks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace IcapScanServer
{
    public class ScanServer : IDisposable
    {
        private const string DefinitionInfo = "20260101.001";
        private const string ThreatName = "EICAR Test String";
        private static readonly byte[] Signature = Encoding.ASCII.GetBytes(
            @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");

        private readonly TcpListener listener;

        public ScanServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }

        public void Dispose()
        {
            listener.Stop();
        }

        private static void Main(string[] args)
        {
            ScanServer server = new ScanServer(args.Length > 0 ? int.Parse(args[0]) : 1344);
            Console.WriteLine("ICAP scan server on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Socket client = listener.AcceptSocket();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private static void Serve(Socket client)
        {
            using (NetworkStream stream = new NetworkStream(client, true))
            {
                try
                {
                    List<string> header;
                    while ((header = ReadHeader(stream)) != null && header.Count > 0)
                    {
                        string method = header[0].Split(' ')[0];
                        string answer;
                        if (method == "FILEMOD")
                        {
                            string path = Value(header, "X-Filepath");
                            byte[] content;
                            try { content = File.ReadAllBytes(path); }
                            catch (Exception) { content = null; }
                            answer = content == null ? "ICAP/1.0 502 File Access Failed\r\n\r\n" : Verdict(path, content, false);
                        }
                        else if (method == "RESPMOD")
                        {
                            string encapsulated = Value(header, "Encapsulated");
                            int bodyOffset = int.Parse(encapsulated.Substring(encapsulated.LastIndexOf('=') + 1));
                            string http = Encoding.ASCII.GetString(ReadBytes(stream, bodyOffset));
                            string name = http.Split(' ')[1].TrimStart('/');
                            answer = Verdict(name, ReadChunks(stream), true);
                        }
                        else if (method == "OPTIONS")
                        {
                            answer = "ICAP/1.0 200 OK\r\nMethods: RESPMOD, FILEMOD\r\nX-Definition-Info: " + DefinitionInfo
                                + "\r\nEncapsulated: null-body=0\r\n\r\n";
                        }
                        else
                        {
                            answer = "ICAP/1.0 405 Method Not Allowed\r\n\r\n";
                        }
                        client.Send(Encoding.GetEncoding(28591).GetBytes(answer));
                        if (header.Contains("Connection: close"))
                        {
                            return;
                        }
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        // 201 with the violation lines when the signature is found; else 200, with the content sent back for RESPMOD.
        private static string Verdict(string name, byte[] content, bool sendBack)
        {
            if (IndexOf(content, Signature) >= 0)
            {
                return "ICAP/1.0 201 Created\r\nX-Violations-Found: 1\r\n\t" + name + "\r\n\t" + ThreatName
                    + "\r\n\t1\r\n\t0\r\n\r\n";
            }
            if (!sendBack || content.Length == 0)
            {
                return "ICAP/1.0 200 OK\r\n\r\n";
            }
            const string httpHeader = "HTTP/1.1 200 OK\r\n\r\n";
            return "ICAP/1.0 200 OK\r\nEncapsulated: res-hdr=0, res-body=" + httpHeader.Length + "\r\n\r\n" + httpHeader
                + content.Length.ToString("x") + "\r\n" + Encoding.GetEncoding(28591).GetString(content) + "\r\n0\r\n\r\n";
        }

        private static int IndexOf(byte[] content, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= content.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && content[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }

        private static string Value(List<string> header, string name)
        {
            foreach (string line in header)
            {
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(name.Length + 1).Trim();
                }
            }
            return string.Empty;
        }

        // The chunked body; blank lines between chunks are skipped, a chunk of size 0 ends it.
        private static byte[] ReadChunks(Stream stream)
        {
            MemoryStream content = new MemoryStream();
            string line;
            while ((line = ReadLine(stream)) != null)
            {
                if (line.Trim().Length == 0) continue;
                int size = int.Parse(line.Trim(), NumberStyles.HexNumber);
                if (size == 0)
                {
                    ReadLine(stream);
                    break;
                }
                byte[] chunk = ReadBytes(stream, size);
                content.Write(chunk, 0, chunk.Length);
                // the CRLF after the data is taken as a blank line by the next round
            }
            return content.ToArray();
        }

        private static List<string> ReadHeader(Stream stream)
        {
            List<string> header = new List<string>();
            string line;
            while ((line = ReadLine(stream)) != null && line.Length > 0)
            {
                header.Add(line);
            }
            return line == null ? null : header;
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b == -1) return null;
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }

        private static byte[] ReadBytes(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            int read = 0, n;
            while (read < count && (n = stream.Read(bytes, read, count - read)) > 0)
            {
                read += n;
            }
            return bytes;
        }
    }
}
