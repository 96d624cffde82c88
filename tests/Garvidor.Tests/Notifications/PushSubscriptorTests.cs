using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Garvidor.Architectural.WebServiceUtilities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Npgsql;
using PelveVo;
using Xunit;

namespace Garvidor.Tests.Notifications
{
    /// <summary>003 PelveVo: queueing a push notification, and the insurer's web service it is pushed to.</summary>
    [Collection("Database")]
    public class PushSubscriptorTests
    {
        public PushSubscriptorTests()
        {
            ProgramConfiguration.Restore();
        }

        private static void Sql(string sql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
            {
                c.Open();
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i] is Guid ? ((Guid)values[i]).ToByteArray() : values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        private const string Wsdl = @"<?xml version=""1.0"" encoding=""utf-8""?>
<wsdl:definitions xmlns:wsdl=""http://schemas.xmlsoap.org/wsdl/"" xmlns:soap=""http://schemas.xmlsoap.org/wsdl/soap/"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" xmlns:tns=""http://tempuri.org/"" name=""InsurerService"" targetNamespace=""http://tempuri.org/"">
<wsdl:types><xs:schema elementFormDefault=""qualified"" targetNamespace=""http://tempuri.org/"">
<xs:element name=""Notify""><xs:complexType><xs:sequence><xs:element minOccurs=""0"" name=""assessmentNumber"" nillable=""true"" type=""xs:string"" /></xs:sequence></xs:complexType></xs:element>
<xs:element name=""NotifyResponse""><xs:complexType><xs:sequence><xs:element minOccurs=""0"" name=""NotifyResult"" nillable=""true"" type=""xs:string"" /></xs:sequence></xs:complexType></xs:element>
</xs:schema></wsdl:types>
<wsdl:message name=""NotifyIn""><wsdl:part name=""parameters"" element=""tns:Notify"" /></wsdl:message>
<wsdl:message name=""NotifyOut""><wsdl:part name=""parameters"" element=""tns:NotifyResponse"" /></wsdl:message>
<wsdl:portType name=""IInsurerService""><wsdl:operation name=""Notify""><wsdl:input message=""tns:NotifyIn"" /><wsdl:output message=""tns:NotifyOut"" /></wsdl:operation></wsdl:portType>
<wsdl:binding name=""BasicHttpBinding_IInsurerService"" type=""tns:IInsurerService""><soap:binding transport=""http://schemas.xmlsoap.org/soap/http"" />
<wsdl:operation name=""Notify""><soap:operation soapAction=""http://tempuri.org/IInsurerService/Notify"" style=""document"" /><wsdl:input><soap:body use=""literal"" /></wsdl:input><wsdl:output><soap:body use=""literal"" /></wsdl:output></wsdl:operation></wsdl:binding>
<wsdl:service name=""InsurerService""><wsdl:port name=""BasicHttpBinding_IInsurerService"" binding=""tns:BasicHttpBinding_IInsurerService""><soap:address location=""{0}"" /></wsdl:port></wsdl:service>
</wsdl:definitions>";

        /// <summary>An insurer's SOAP service on loopback: its WSDL on GET, and Notify answering "received " and the number
        /// (with basic, Notify asks for Basic authentication and the answer names the user).</summary>
        private static HttpListener InsurerService(Uri address, bool basic = false)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address.GetLeftPart(UriPartial.Authority) + "/");
            if (basic)
                listener.AuthenticationSchemeSelectorDelegate = request => request.HttpMethod == "POST" ? AuthenticationSchemes.Basic : AuthenticationSchemes.Anonymous;
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    string reply = string.Format(Wsdl, address);
                    if (context.Request.HttpMethod == "POST")
                    {
                        XNamespace ns = "http://tempuri.org/";
                        string number = (string)XDocument.Load(context.Request.InputStream).Descendants(ns + "assessmentNumber").Single();
                        reply = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><NotifyResponse xmlns=\"http://tempuri.org/\">" +
                            "<NotifyResult>received " + number + (context.User != null ? " from " + context.User.Identity.Name : "") + "</NotifyResult></NotifyResponse></s:Body></s:Envelope>";
                    }
                    byte[] body = Encoding.UTF8.GetBytes(reply);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>An insurer's custom web service for a rule group's SendWebServices action, with its push header (binding and
        /// client credentials); returns the service's address, on a free loopback port.</summary>
        private static Uri ConfiguredInsurer(string wsBinding, string clientCredentials, out Guid insurer, out Guid ruleGroup)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Uri address = new Uri("http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/insurer");
            probe.Stop();
            insurer = Guid.NewGuid();
            ruleGroup = Guid.NewGuid();
            Guid action = Guid.NewGuid(), header = Guid.NewGuid();
            Sql("INSERT INTO rulegroupaction VALUES (@p0, @p1, -1, @p2, @p3)", action, (int)AGTActionEnum.SendWebServices, (int)SystemEnum.ZendarexPad, ruleGroup);
            Sql("INSERT INTO agtpushconfighdr (obid, wsbinding, clientcredentials) VALUES (@p0, @p1, @p2)", header, wsBinding, (object)clientCredentials ?? DBNull.Value);
            Sql("INSERT INTO agtpushconfigins (obid, typewebservices_fk, urlcompany, rulegroupaction_fk, aeebusrole_fk, agtpushconfighdr_fk) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                Guid.NewGuid(), (int)AGTTypeWebServicesEnum.CustomWebServices, address.ToString(), action, insurer, header);
            return address;
        }

        [Fact]
        public void GetWebServiceInvokerByCompanyId_CallsTheInsurersConfiguredServiceOnly()
        {
            Guid insurer, ruleGroup;
            Uri address = ConfiguredInsurer("<GalvoVanBasicHttpBinding><binding sendTimeout=\"00:00:30\"><security mode=\"None\" /></binding></GalvoVanBasicHttpBinding>",
                null, out insurer, out ruleGroup);

            HttpListener service = InsurerService(address);
            using (AEPersistence persistence = new AEPersistence())
            {
                PushSubscriptorHelper helper = new PushSubscriptorHelper();

                WebServiceInvoker invoker = helper.GetWebServiceInvokerByCompanyId(persistence, insurer, ruleGroup, AGTTypeWebServicesEnum.CustomWebServices, AGTActionEnum.SendWebServices);

                Assert.Equal("received A1", invoker.InvokeMethod(invoker.AvailableServices[0], "Notify", "A1"));
                Assert.Throws<ApplicationException>(() => helper.GetWebServiceInvokerByCompanyId(persistence, Guid.NewGuid(), ruleGroup,
                    AGTTypeWebServicesEnum.CustomWebServices, AGTActionEnum.SendWebServices));
            }
            service.Close();
        }

        [Fact]
        public void GetWebServiceInvokerByCompanyId_SendsTheConfiguredClientCredentials()
        {
            Guid insurer, ruleGroup;
            Uri address = ConfiguredInsurer("<GalvoVanBasicHttpBinding><binding><security mode=\"TransportCredentialOnly\"><transport clientCredentialType=\"Basic\" /></security></binding></GalvoVanBasicHttpBinding>",
                "<ZendarexClientCredentials><userName>insurer-user</userName><password>secret</password></ZendarexClientCredentials>", out insurer, out ruleGroup);

            HttpListener service = InsurerService(address, true);
            using (AEPersistence persistence = new AEPersistence())
            {
                WebServiceInvoker invoker = new PushSubscriptorHelper().GetWebServiceInvokerByCompanyId(persistence, insurer, ruleGroup, AGTTypeWebServicesEnum.CustomWebServices, AGTActionEnum.SendWebServices);

                Assert.Equal("received A1 from insurer-user", invoker.InvokeMethod(invoker.AvailableServices[0], "Notify", "A1"));
            }
            service.Close();
        }

        [Fact]
        public void GenerateConfigurationByRule_CallsTheInsurerWithTheStoredBinding()
        {
            Guid insurer, ruleGroup;
            Uri address = ConfiguredInsurer("<GalvoVanBasicHttpBinding><binding><security mode=\"None\" /></binding></GalvoVanBasicHttpBinding>",
                null, out insurer, out ruleGroup);

            HttpListener service = InsurerService(address);
            WebServiceInvoker invoker = new PushSubscriptorHelper().GenerateConfigurationByRule(insurer, ruleGroup, AGTTypeWebServicesEnum.CustomWebServices, AGTActionEnum.SendWebServices).WebServiceInvoker;

            Assert.Equal("received A1", invoker.InvokeMethod(invoker.AvailableServices[0], "Notify", "A1"));
            service.Close();
        }

        [Fact]
        public void Enqueve_QueuesAPendingAGTPushRowWithTheSystemsRuleGroupForAConfiguredSystemOnly()
        {
            Guid company = Guid.NewGuid();
            PushSubscriptor.PushNotification notification = new PushSubscriptor.PushNotification
            {
                WorkProviderId = Guid.NewGuid(),
                CompanyId = company,
                AssessmentNumber = "A0000001",
                ClaimReferenceNumber = "CLAIM-1",
                RequestXmlBody = "<SmtpNotification/>",
                Wan = "WAN1",
                System = SystemEnum.ZendarexPad
            };

            using (AEPersistence persistence = new AEPersistence())
            {
                Guid obid = PushSubscriptor.Enqueve(notification, persistence);

                object[] row = persistence.ExecuteQuery("select assessmentnumber, pushstatus, aeerulegroup_fk from agtpsh where obid = :inObid",
                    new[] { "inObid" }, new object[] { obid.ToByteArray() }).Rows[0].ItemArray;
                Assert.Equal("A0000001", row[0]);
                Assert.Equal((int)AGTPushStatusEnum.Pending, Convert.ToInt32(row[1]));
                Assert.Equal(Guid.Parse("84E1658E-2C53-470C-BD43-02452D1411CA").ToByteArray(), (byte[])row[2]);
            }

            notification.System = SystemEnum.ZendarexEnterprise;
            Assert.Throws<NotImplementedException>(() => PushSubscriptor.Enqueve(notification, new AEPersistence()));
        }
    }
}
