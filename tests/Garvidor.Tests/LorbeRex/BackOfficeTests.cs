using System;
using System.IO;
using System.Linq;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.LorbeRex
{
    /// <summary>047 BackOffice against database/70_lorberex.sql and the queue stand-in.</summary>
    [Collection("Database")]
    public class BackOfficeTests
    {
        private readonly Guid m_session = Guid.NewGuid();
        private readonly Guid m_company = Guid.NewGuid();

        public BackOfficeTests()
        {
            ProgramConfiguration.Restore();
            Environment.SetEnvironmentVariable("WMQ_ROOT", Path.Combine(Path.GetTempPath(), "wmq-" + Guid.NewGuid().ToString("N")));
            LorbeRexServiceTests.Sql("INSERT INTO aeesessionhistory (obid, company_fk) VALUES (@p0, @p1)", m_session, m_company);
        }

        private static string Unique()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        private static void Queue(Guid? company, MessageQueueTypeEnum type, string name)
        {
            LorbeRexServiceTests.Sql("INSERT INTO backofficequeue (obid, company_fk, queuetype, connection, channelname, queuemanager, queuename) " +
                "VALUES (@p0, @p1, @p2, 'localhost(1414)', 'SVRCONN', 'QM1', @p3)", Guid.NewGuid(), (object)company ?? DBNull.Value, (int)type, name);
        }

        private static MQQueue Open(string name)
        {
            MQConnection connection = new MQConnection(MQConnection.BuildConnectionStringFromParts("QM1", "localhost(1414)", "SVRCONN"));
            return connection.OpenQueue(name, MQQueueAccess.ReadOnly, typeof(MQMailItem));
        }

        private static string Message(string type, int sequence, string reference, string body)
        {
            return "<MsgData><Header><MsgTypeIdentifier>" + type + "</MsgTypeIdentifier><MsgSequence>" + sequence + "</MsgSequence>" +
                "<Reference>" + reference + "</Reference></Header>" + body + "</MsgData>";
        }

        [Fact]
        public void PutAndGetData_CheckTheEnvelopeQueueTheMailAndHandOutTheBackOfficeMessages()
        {
            string inbound = "BOIN" + Unique(), outbound = "BOOUT" + Unique(), reference = "REF" + Unique();
            Queue(m_company, MessageQueueTypeEnum.Import, inbound);
            Queue(m_company, MessageQueueTypeEnum.ImportExport, outbound);
            GetPutData service = new GetPutData();
            CredentialsInfo credentials = new CredentialsInfo();

            using (AEPersistence persistence = new AEPersistence())
            {
                string mail = Message("MSGTYPE_MAIL", 3, reference, "<Body><Assessment/></Body>");
                Assert.Equal(0, service.PutData(m_session, "srv", credentials, "MSGTYPE_MAIL", mail, persistence).ErrorCode);
                PutDataResult noBody = service.PutData(m_session, "srv", credentials, "MSGTYPE_MAIL", Message("MSGTYPE_MAIL", 4, reference, ""), persistence);
                Assert.Equal((int)ERRORCODE.BOI_IM_INVALID_DATA, noBody.ErrorCode);
                Assert.Equal((int)ERRORCODE.BOI_MESSAGETYPE_INVALID, service.PutData(m_session, "srv", credentials, "MSGTYPE_CONF", mail, persistence).ErrorCode);

                MQMailItem queued = Open(inbound).Cast<MQMailItem>().Single();
                queued.LoadMessage();
                Assert.Equal(mail, queued.Message);
                Assert.NotNull(LorbeRexServiceTests.Sql("SELECT datequeued FROM lorberexlog WHERE boireference = @p0", reference));

                MQItem item = Open(outbound).NewMQItem();
                item.Message = Message("MSGTYPE_ASSESSMENT", 21, reference, "<Body><Assessment/></Body>");
                item.Put();
                GetDataResult got = service.GetData(m_session, "srv", credentials, "MSGTYPE_ASSESSMENT", "", 0, persistence);
                Assert.Equal(0, got.ErrorCode);
                Assert.Equal(21, got.MessageId);
                Assert.Equal(item.Message, got.MessageEnvelope);

                Assert.Equal((int)ERRORCODE.BOI_ACK_SEQUENCE_ERROR, service.GetData(m_session, "srv", credentials, "MSGTYPE_ASSESSMENT", "", 20, persistence).ErrorCode);
                GetDataResult acknowledged = service.GetData(m_session, "srv", credentials, "MSGTYPE_ASSESSMENT", "", 21, persistence);
                Assert.Equal((int)ERRORCODE.BOI_QUEUE_EMPTY, acknowledged.ErrorCode);
                Assert.Equal(0, Open(outbound).Count);
                Assert.Equal((int)ERRORCODE.BOI_NOT_CONFIGURED, service.GetData(Guid.NewGuid(), "srv", credentials, "MSGTYPE_ASSESSMENT", "", 0, persistence).ErrorCode);
            }
        }

        [Fact]
        public void MessageEnvelope_AHeaderValueWithMarkupCharacters_StaysWellFormed()
        {
            MessageImplInstrConf conf = new MessageImplInstrConf();
            conf.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.Reference.ToString()].Value = "R&D <1>";

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(conf.ToString());
            Assert.Equal("R&D <1>", doc.SelectSingleNode("MsgData/Header/Reference").InnerText);
        }

        [Fact]
        public void XMLDataExporter_PutsTheEnvelopedBodyOnTheQueueOfItsType()
        {
            string name = "BOINV" + Unique();
            LorbeRexServiceTests.Sql("DELETE FROM backofficequeue WHERE company_fk IS NULL AND queuetype = @p0", (int)MessageQueueTypeEnum.INVOICEEXPORT);
            Queue(null, MessageQueueTypeEnum.INVOICEEXPORT, name);

            using (AEPersistence persistence = new AEPersistence())
                new XMLDataExporter().ExportData("MSGTYPE_INVOICE_CONF", "<Invoice/>", MessageQueueTypeEnum.INVOICEEXPORT, persistence);

            MQMailItem item = Open(name).Cast<MQMailItem>().Single();
            item.LoadMessage();
            Assert.Equal(1, item.SequenceNumber);
            Assert.Equal("MSGTYPE_INVOICE_CONF", item.MessageType);
            Assert.EndsWith("<MsgTypeIdentifier>MSGTYPE_INVOICE_CONF</MsgTypeIdentifier></Header><Body><Invoice/></Body></MsgData>", item.Message);
        }

        [Fact]
        public void LorbeRexLogger_KeepsTheLogOfAnAssessmentUntilItIsCompleted()
        {
            string number = "L" + Unique().Substring(0, 7);
            LorbeRexLog log = LorbeRexLogger.ReadLog(m_session, number, "ORG1", null, false);
            Assert.Equal(number, log.AssessmentNumber);
            log.DateCreated = DateTime.Now;
            LorbeRexLogger.UpdateLogEntry(m_session, log);

            LorbeRexLog read = LorbeRexLogger.ReadLog(m_session, number, "ORG1", null, true);
            Assert.Equal(log.OID.OBID, read.OID.OBID);
            Assert.Contains(LorbeRexLogger.GetIncompleteLogEntries(m_session), l => l.OID.OBID == log.OID.OBID);

            read.DateCompleted = DateTime.Now;
            LorbeRexLogger.UpdateLogEntry(m_session, read);
            Assert.DoesNotContain(LorbeRexLogger.GetIncompleteLogEntries(m_session), l => l.OID.OBID == log.OID.OBID);
            Assert.Contains(LorbeRexLogger.GetCompletedLogEntries(m_session, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)), l => l.OID.OBID == log.OID.OBID);
            Assert.Null(LorbeRexLogger.ReadLog(m_session, "NOSUCH", "ORG1", null, true));
        }

        [Fact]
        public void SessionManager_RejectsAnUnknownBackOfficeUser_AndLogsOnAKnownOne()
        {
            Guid session = Guid.Empty;
            string error = null;
            int code = new SessionManager().LogonBackOffice("MSGTYPE_MAIL", "srv", "C1", "nosuchuser" + Unique(), "pw", ref session, ref error);
            Assert.Equal((int)ERRORCODE.BOI_USER_LOGON_REJECTED, code);
            Assert.Equal("BOI_LOGON_REJECTED - UsernameOrPasswordIncorrect", error);
            Assert.Equal(Guid.Empty, session);

            // a known user with the right password is logged on, with a session for the user and the company
            string login = "bo" + Unique();
            Guid userId;
            Guid company = Garvidor.Tests.UserServicesJobs.UserServicesTests.NewCompanyWithUser(
                Garvidor.Tests.Authentication.AXAuthServicesTests.NewCompanyWithUser(login), login, AeeBusRoleTypeEnum.User, out userId);
            error = null;
            Assert.Equal(0, new SessionManager().LogonBackOffice("MSGTYPE_MAIL", "srv", "C1", login, Garvidor.Tests.Authentication.AXAuthServicesTests.GoodPassword, ref session, ref error));
            Assert.Null(error);
            Assert.Equal(1L, Garvidor.Tests.UserServicesJobs.UserServicesTests.Scalar("SELECT count(*) FROM aeeactivesession WHERE obid = @p0 AND aeebusrole_fk = @p1 AND company_fk = @p2",
                session.ToByteArray(), userId.ToByteArray(), company.ToByteArray()));
        }
    }
}
