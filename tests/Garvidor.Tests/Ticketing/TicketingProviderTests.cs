using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Garvidor.Architectural.Services.Ticketing;
using TicketingService;
using Xunit;

namespace Garvidor.Tests.Ticketing
{
    public class TicketingProviderTests
    {
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static readonly TicketHeader Header = new TicketHeader("ClaimsCentre", "Login", "ACC1", "C1", "Company", "U1", "User", "G1", "MX");

        [Fact]
        public void LogTicket_WritesTheTicketThroughTheService()
        {
            string store = Path.Combine(Path.GetTempPath(), "tickets-" + Guid.NewGuid().ToString("N"));
            using (TicketingServer server = new TicketingServer(FreePort(), store))
            {
                ITicketingProvider provider = WebServiceTicketProvider.Instance;
                provider.SetConnectionString(server.Url);
                NameValueCollection data = new NameValueCollection();
                data.Add("Order", "A&B");

                TicketProviderReturn result = provider.LogTicket(Header, data);

                Assert.Equal(TicketProviderResult.Success, result.ReturnCode);
                XElement ticket = XDocument.Load(server.StoreFile).Root.Element("Ticket");
                Assert.Equal("Login", (string)ticket.Attribute("systemAction"));
                Assert.Equal("A&B", (string)ticket.Element("TicketData").Element("Order"));

                Assert.Equal(TicketProviderResult.InvalidTicketFormat, provider.LogTicket(Header, "<TicketData>").ReturnCode);
            }
        }

        [Fact]
        public void LogTicket_WithoutAnAddressOrService_ReturnsCodes()
        {
            ITicketingProvider provider = WebServiceTicketProvider.Instance;
            provider.SetConnectionString(" ");
            Assert.Equal(TicketProviderResult.InvalidConnectionString, provider.LogTicket(Header, "<TicketData/>").ReturnCode);

            provider.SetConnectionString("http://localhost:" + FreePort() + "/ticketing/Ticketing.asmx");
            Assert.Equal(TicketProviderResult.UnknownError, provider.LogTicket(Header, "<TicketData/>").ReturnCode);
        }
    }
}
