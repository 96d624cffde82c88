/*
 * Stand-in for the SMTP server that the messaging service (032) sends its mail to: a small receiver
 * on this machine's loopback address. It answers the commands a mail client sends (HELO/EHLO, MAIL,
 * RCPT, DATA, RSET, NOOP, QUIT) and keeps each message it receives, as the raw text after DATA,
 * with its envelope. Run alone it writes every message to a folder:
 *     mono SmtpReceiver.exe <port> <folder>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpReceiver
{
    public class ReceivedMail
    {
        public string From;
        public List<string> Recipients = new List<string>();
        public string Data;
    }

    public class SmtpReceiver : IDisposable
    {
        private readonly TcpListener m_Listener;
        private readonly Thread m_Thread;
        private readonly List<ReceivedMail> m_Mails = new List<ReceivedMail>();
        private volatile bool m_Stopping;

        public event Action<ReceivedMail> MailReceived;

        /// <summary>Starts listening on the loopback address; port 0 takes a free port.</summary>
        public SmtpReceiver(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            m_Thread = new Thread(Accept) { IsBackground = true };
            m_Thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
        }

        public List<ReceivedMail> Mails
        {
            get { lock (m_Mails) return new List<ReceivedMail>(m_Mails); }
        }

        private void Accept()
        {
            while (!m_Stopping)
            {
                try
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost SMTP receiver ready");
                ReceivedMail mail = new ReceivedMail();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (command)
                    {
                        case "EHLO":
                            writer.WriteLine("250-localhost");
                            writer.WriteLine("250 8BITMIME");
                            break;
                        case "HELO":
                            writer.WriteLine("250 localhost");
                            break;
                        case "MAIL":
                            mail = new ReceivedMail { From = Address(line) };
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            mail.Recipients.Add(Address(line));
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            StringBuilder data = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            mail.Data = data.ToString();
                            lock (m_Mails)
                                m_Mails.Add(mail);
                            if (MailReceived != null)
                                MailReceived(mail);
                            writer.WriteLine("250 OK queued");
                            break;
                        case "RSET":
                            mail = new ReceivedMail();
                            writer.WriteLine("250 OK");
                            break;
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        private static string Address(string line)
        {
            int start = line.IndexOf('<');
            int end = line.IndexOf('>', start + 1);
            return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        public void Dispose()
        {
            m_Stopping = true;
            m_Listener.Stop();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 25;
            string folder = args.Length > 1 ? args[1] : ".";
            Directory.CreateDirectory(folder);
            using (SmtpReceiver receiver = new SmtpReceiver(port))
            {
                receiver.MailReceived += mail => File.WriteAllText(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".eml"), mail.Data);
                Console.WriteLine("Receiving mail on localhost:{0}, writing it to {1}", receiver.Port, folder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
