// Stand-in for the remote Ticketing asmx service (operation WriteTicket, SOAP namespace
// http://www.garvidor.co.uk/), which is not in the tree. It listens on loopback, checks that the
// ticket data is well-formed XML, and appends each ticket to tickets.xml in its folder (setting:
// TICKETING_STORE, default <temp>/ticketing). Start: TicketingService.exe [port], default 8089.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace TicketingService
{
    public sealed class TicketingServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://www.garvidor.co.uk/";
        private static readonly string[] Fields = { "companyId", "companyDescription", "userId", "userDescription", "accountCode", "groupId", "applicationName", "systemAction", "countryCode", "ticketData" };
        private readonly HttpListener listener = new HttpListener();
        private readonly object storeLock = new object();

        public TicketingServer(int port, string storeFolder)
        {
            StoreFile = Path.Combine(storeFolder, "tickets.xml");
            Directory.CreateDirectory(storeFolder);
            Url = string.Format("http://localhost:{0}/ticketing/Ticketing.asmx", port);
            listener.Prefixes.Add(string.Format("http://localhost:{0}/ticketing/", port));
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        public string StoreFile { get; private set; }

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            string store = Environment.GetEnvironmentVariable("TICKETING_STORE");
            using (TicketingServer server = new TicketingServer(port, string.IsNullOrEmpty(store) ? Path.Combine(Path.GetTempPath(), "ticketing") : store))
            {
                Console.WriteLine("Ticketing stand-in at " + server.Url + ", tickets in " + server.StoreFile);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string code, message;
                try
                {
                    XDocument request = XDocument.Load(context.Request.InputStream);
                    XElement call = request.Root.Element(Soap + "Body").Element(Ns + "WriteTicket");
                    WriteTicket(call, out code, out message);
                }
                catch (Exception ex)
                {
                    code = "UnknownError";
                    message = ex.Message;
                }
                XDocument response = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XElement(Soap + "Body", new XElement(Ns + "WriteTicketResponse",
                        new XElement(Ns + "WriteTicketResult", new XElement(Ns + "ReturnCode", code), new XElement(Ns + "ReturnMessage", message))))));
                byte[] body = Encoding.UTF8.GetBytes(response.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private void WriteTicket(XElement call, out string code, out string message)
        {
            XElement ticket = new XElement("Ticket", new XAttribute("received", DateTime.UtcNow.ToString("o")));
            foreach (string field in Fields)
            {
                XElement value = call.Element(Ns + field);
                if (field == "ticketData")
                {
                    XElement data;
                    try { data = XElement.Parse(value == null ? string.Empty : value.Value); }
                    catch (Exception ex)
                    {
                        code = "InvalidTicketFormat";
                        message = ex.Message;
                        return;
                    }
                    ticket.Add(data);
                }
                else
                    ticket.Add(new XAttribute(field, value == null ? string.Empty : value.Value));
            }
            lock (storeLock)
            {
                XDocument store = File.Exists(StoreFile) ? XDocument.Load(StoreFile) : new XDocument(new XElement("Tickets"));
                store.Root.Add(ticket);
                store.Save(StoreFile);
            }
            code = "Success";
            message = string.Empty;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
