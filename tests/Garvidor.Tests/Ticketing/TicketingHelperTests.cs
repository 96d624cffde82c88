using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Garvidor.Architectural.Services.Ticketing;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Server.Common;
using Garvidor.Tests.Persistence;
using Garvidor.Tests.UserServicesJobs;
using TicketingService;
using Xunit;

namespace Garvidor.Tests.Ticketing
{
    /// <summary>072 TicketingHelper: a user's billable action logged as a ticket through the ticketing service.</summary>
    [Collection("Database")]
    public class TicketingHelperTests
    {
        public TicketingHelperTests()
        {
            ProgramConfiguration.Restore();
        }

        [Fact]
        public void LogActionGeneric_SendsTheTicketWithTheUsersCompanyAndSite()
        {
            string code = "TK" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid userId;
            Guid company = UserServicesTests.NewCompanyWithUser(code, "ann" + code, AeeBusRoleTypeEnum.User, out userId);
            Guid terminal = Guid.NewGuid(), site = Guid.NewGuid(), session = Guid.NewGuid(), master = Guid.NewGuid();
            UserServicesTests.Sql("UPDATE aeebusrole SET firstname = 'Ann', lastname = 'Smith', terminalid_fk = @p0 WHERE obid = @p1", terminal.ToByteArray(), userId.ToByteArray());
            UserServicesTests.Sql("INSERT INTO terminalid (obid, isactive, masterterminalid_fk) VALUES (@p0, 1, @p1)", terminal.ToByteArray(), master.ToByteArray());
            UserServicesTests.Sql("INSERT INTO masterlist_siteid (obid, siteid) VALUES (@p0, 'S0042')", site.ToByteArray());
            UserServicesTests.Sql("INSERT INTO masterlist_terminalid (obid, terminalid, siteid_fk) VALUES (@p0, 'T0042', @p1)", master.ToByteArray(), site.ToByteArray());
            UserServicesTests.Sql("INSERT INTO aeeactivesession (obid, datecreated, system_fk, aeebusrole_fk, company_fk) VALUES (@p0, now(), @p1, @p2, @p3)",
                session.ToByteArray(), (int)SystemEnum.AE, userId.ToByteArray(), company.ToByteArray());

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string store = Path.Combine(Path.GetTempPath(), "tickets-" + Guid.NewGuid().ToString("N"));
            using (TicketingServer server = new TicketingServer(port, store))
            using (AEPersistence p = new AEPersistence())
            {
                p.OpenConnection();
                AeeBusRole user;
                Assert.True(UserServices.IsSessionIdValid(session, out user, p));
                ITicketingProvider provider = WebServiceTicketProvider.Instance;
                provider.SetConnectionString(server.Url);

                TicketingHelper.LogActionGeneric(p, user, provider, "SiteSearch", new[] { "Query" }, new[] { "Garage" });

                XElement ticket = XDocument.Load(server.StoreFile).Root.Element("Ticket");
                Assert.Equal("Motor", (string)ticket.Attribute("applicationName"));
                Assert.Equal("SiteSearch", (string)ticket.Attribute("systemAction"));
                Assert.Equal(code, (string)ticket.Attribute("accountCode"));
                Assert.Equal(company.ToString(), (string)ticket.Attribute("companyId"));
                Assert.Equal("Test garage", (string)ticket.Attribute("companyDescription"));
                Assert.Equal("Ann Smith", (string)ticket.Attribute("userDescription"));
                Assert.Equal("S0042", (string)ticket.Attribute("groupId"));
                Assert.Equal("Garage", (string)ticket.Element("TicketData").Element("Query"));

                Assert.Throws<CommonException>(() => TicketingHelper.LogActionGeneric(p, user, provider, "SiteSearch", new[] { "Query" }, null));
            }
        }

        [Fact]
        public void TicketInsert_WritesATicketWithoutTicketData()
        {
            Ticket ticket = new Ticket();
            ticket.CompanyId = Guid.NewGuid().ToString();
            ticket.Action = "SiteSearch";

            TicketServiceReturn result = TicketInsert.WriteTicket(ticket);

            Assert.Equal(TicketServiceResult.Success, result.ReturnCode);
            Assert.Equal(1L, UserServicesTests.Scalar("SELECT count(*) FROM ticket WHERE companyid = @p0", ticket.CompanyId));
        }
    }
}
