using System;
using System.IO;
using System.Linq;
using Garvidor.Architectural.LorbeRex;
using Garvidor.Architectural.LorbeRex.Entities;
using Garvidor.Architectural.LorbeRex.Exporters;
using Garvidor.Architectural.LorbeRex.Queue;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Microsoft.Win32;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.LorbeRex
{
    /// <summary>009 LorbeRexService against database/70_lorberex.sql, the queue stand-in and a folder queue.</summary>
    [Collection("Database")]
    public class LorbeRexServiceTests
    {
        internal const string MQConnectionString = "ConnectionString=localhost(1414);ChannelName=SVRCONN;QueueManager=QM1;QueueName=";

        private const string Template = "<MsgData><Header><MsgTypeIdentifier>$MsgTypeIdentifier</MsgTypeIdentifier>" +
            "<MsgSequence>$MsgSequence</MsgSequence><AssessmentNumber>$AssessmentNumber</AssessmentNumber>" +
            "<Reference>$Reference</Reference></Header><Body>$Body</Body></MsgData>";

        private const string Xslt = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
            "<xsl:output omit-xml-declaration=\"yes\"/><xsl:template match=\"/\"><Assessment><AssessmentNumber><xsl:value-of select=\"Assessment/AssessmentNumber\"/>" +
            "</AssessmentNumber><Estimated/></Assessment></xsl:template></xsl:stylesheet>";

        private readonly LorbeRexService m_service = new LorbeRexService();

        public LorbeRexServiceTests()
        {
            ProgramConfiguration.Restore();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Garvidor\LorbeRex\Persistence"))
            {
                key.SetValue("UnitTest_DataSource", "LORBEREX");
                key.SetValue("UnitTest_Username", "app");
                key.SetValue("UnitTest_Password", "pw");
            }
            Environment.SetEnvironmentVariable("WMQ_ROOT", Path.Combine(Path.GetTempPath(), "wmq-" + Guid.NewGuid().ToString("N")));
        }

        internal static object Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, args[i] is Guid ? ((Guid)args[i]).ToByteArray() : args[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }

        private static string Unique()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper();
        }

        /// <summary>A data type added through the service, its queue added through the service, joined by a DATQUE row.</summary>
        private string DataTypeOnQueue(Type handler, string connectionString, Type queueProvider)
        {
            string dataType = "DT_" + Unique();
            string queueName = "Q_" + Unique();
            m_service.AddQueueDefinition(queueName, connectionString, queueProvider);
            m_service.AddDataTypeDefinition(dataType, DataTypeCategoryEnum.SEND, 1, false, false, typeof(EstimateMessageEnvelope), Template, handler);

            Guid link = Guid.NewGuid();
            Sql("INSERT INTO datatypedefqueuedef SELECT @p0, obid FROM queuedefinition WHERE name = @p1", link, queueName);
            Sql("UPDATE datatypedefinition SET datatypedefqueuedef_fk = @p0 WHERE datatype = @p1", link, dataType);
            return dataType;
        }

        [Fact]
        public void AddDefinitions_StoreTheDataTypeAndTheQueueWithItsProvider()
        {
            string dataType = "DT_" + Unique();
            string queueName = "Q_" + Unique();
            m_service.AddDataTypeDefinition(dataType, DataTypeCategoryEnum.IMPORT, 3, true, false, typeof(EstimateMessageEnvelope), Template, typeof(EstimateExporter));
            m_service.AddQueueDefinition(queueName, "/tmp/q", typeof(FileSystemQueue));

            Assert.Equal("Garvidor.Architectural.LorbeRex.Exporters.EstimateExporter, Garvidor",
                Sql("SELECT handlertype FROM datatypedefinition WHERE datatype = @p0 AND processingorder = 3 AND donotprocess = -1", dataType));
            Assert.Equal("Garvidor.Architectural.LorbeRex.Queue.FileSystemQueue, Garvidor",
                Sql("SELECT p.typestring FROM queuedefinition q JOIN queueprovidertype p ON p.queuedefinition_fk = q.obid WHERE q.name = @p0", queueName));
            Assert.Throws<ArgumentOutOfRangeException>(() => m_service.AddDataTypeDefinition(dataType, DataTypeCategoryEnum.IMPORT, 0, false, false, typeof(EstimateMessageEnvelope), Template, typeof(EstimateExporter)));
        }

        [Fact]
        public void ExportData_TransformsEnvelopesAndPutsOnAFolderQueueAndAnMQQueue()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lrx-" + Unique());
            string system = "SYS_" + Unique();
            Guid company = Guid.NewGuid(), configuration = Guid.NewGuid(), transform = Guid.NewGuid();
            Sql("INSERT INTO systemdefinition (obid, systemname) VALUES (@p0, @p1)", Guid.NewGuid(), system);
            Sql("INSERT INTO companydefinition (obid, description) VALUES (@p0, @p1)", company, "C_" + Unique());
            Sql("INSERT INTO companyconfiguration (obid, sequencenumber, companydefinition_fk) VALUES (@p0, 5, @p1)", configuration, company);
            Sql("INSERT INTO xsltransformdefinition (obid, name, transform) VALUES (@p0, 'estimate', @p1)", transform, Xslt);

            string toFolder = DataTypeOnQueue(typeof(EstimateExporter), folder, typeof(FileSystemQueue));
            string toMQ = DataTypeOnQueue(typeof(EstimateExporter), MQConnectionString + "LRXOUT", typeof(MQQueueProvider));
            Sql("UPDATE datatypedefinition SET xsltransformdefinition_fk = @p0 WHERE datatype IN (@p1, @p2)", transform, toFolder, toMQ);

            string data = "<Assessment><AssessmentNumber>A1234567</AssessmentNumber><Originator>ORG</Originator></Assessment>";
            foreach (string dataType in new[] { toFolder, toMQ })
            {
                ExportResult result = m_service.ExportData(Guid.NewGuid(), company, Guid.NewGuid(), system, dataType, data,
                    "<Params><Reference>R1</Reference></Params>", false, null);
                Assert.True(result.ReturnCode == ExportResultEnum.OK, result.Message);
            }

            string written = File.ReadAllText(Directory.GetFiles(folder).Single());
            Assert.Equal("<MsgData><Header><MsgTypeIdentifier>MSGTYPE_ESTIMATE</MsgTypeIdentifier><MsgSequence>5</MsgSequence>" +
                "<AssessmentNumber>A1234567</AssessmentNumber><Reference>R1</Reference></Header><Body><Assessment><AssessmentNumber>A1234567</AssessmentNumber><Estimated /></Assessment></Body></MsgData>",
                written);
            using (MQConnection connection = new MQConnection(MQConnectionString + "LRXOUT"))
            {
                MQMailItem item = connection.OpenQueue("LRXOUT", MQQueueAccess.ReadOnly, typeof(MQMailItem)).Cast<MQMailItem>().Single();
                item.LoadMessage();
                Assert.Equal(6, item.SequenceNumber);
                Assert.Contains("<Estimated />", item.Message);
            }
            Assert.Equal(7, Convert.ToInt32(Sql("SELECT sequencenumber FROM companyconfiguration WHERE obid = @p0", configuration)));

            ExportResult unknown = m_service.ExportData(Guid.NewGuid(), company, Guid.NewGuid(), system, "NO_SUCH_TYPE", data, null, false, null);
            Assert.Equal(ExportResultEnum.ValidationError, unknown.ReturnCode);
        }

        [Fact]
        public void AuthenticateAndExportData_LogsTheBackOfficeUserOnAndExports_AndRefusesAWrongPassword()
        {
            string login = "lrx" + Unique().ToLower(), folder = Path.Combine(Path.GetTempPath(), "lrx-" + Unique()), system = "SYS_" + Unique();
            Guid userId;
            string companyCode = Garvidor.Tests.Authentication.AXAuthServicesTests.NewCompanyWithUser(login);
            Garvidor.Tests.UserServicesJobs.UserServicesTests.NewCompanyWithUser(companyCode, login, AeeBusRoleTypeEnum.User, out userId);
            Guid company = Guid.NewGuid();
            Sql("INSERT INTO systemdefinition (obid, systemname) VALUES (@p0, @p1)", Guid.NewGuid(), system);
            Sql("INSERT INTO companydefinition (obid, description) VALUES (@p0, @p1)", company, companyCode);
            Sql("INSERT INTO companyconfiguration (obid, sequencenumber, companydefinition_fk) VALUES (@p0, 1, @p1)", Guid.NewGuid(), company);
            string dataType = DataTypeOnQueue(typeof(EstimateExporter), folder, typeof(FileSystemQueue));
            string data = "<Assessment><AssessmentNumber>A7654321</AssessmentNumber></Assessment>";

            ExportResult refused = m_service.AuthenticateAndExportData(new BackOfficeCredentials(companyCode, login, "Wrong1234x"), system, dataType, data, null, null);
            ExportResult exported = m_service.AuthenticateAndExportData(new BackOfficeCredentials(companyCode, login,
                Garvidor.Tests.Authentication.AXAuthServicesTests.GoodPassword), system, dataType, data, null, null);

            Assert.Equal(ExportResultEnum.ValidationError, refused.ReturnCode);
            Assert.True(exported.ReturnCode == ExportResultEnum.OK, exported.Message);
            Assert.Contains("<AssessmentNumber>A7654321</AssessmentNumber>", File.ReadAllText(Directory.GetFiles(folder).Single()));
        }

        [Fact]
        public void MQQueuePop_AcknowledgingTheFirstOfThreeMessages_ReturnsTheSecond()
        {
            using (MQConnection connection = new MQConnection(MQConnectionString + "LRXACK"))
            {
                MQQueue queue = connection.OpenQueue("LRXACK", MQQueueAccess.Write);
                foreach (int sequence in new[] { 21, 22, 23 })
                {
                    MQItem item = queue.NewMQItem();
                    item.Message = "<MsgData><Header><MsgSequence>" + sequence + "</MsgSequence><MsgTypeIdentifier>MSGTYPE_COMMAND</MsgTypeIdentifier></Header><Body/></MsgData>";
                    item.Put();
                }
            }

            ImportResult result = new MQQueueProvider().Pop(MQConnectionString + "LRXACK", 21);

            Assert.True(result.ReturnCode == ImportResultEnum.OK, result.Message);
            Assert.Equal(22, result.MessageId);
        }

        [Fact]
        public void ImportData_PopsTheFirstMessageOfTheQueue()
        {
            string system = "SYS_" + Unique();
            Sql("INSERT INTO systemdefinition (obid, systemname) VALUES (@p0, @p1)", Guid.NewGuid(), system);
            Type importer = Type.GetType("Garvidor.Architectural.LorbeRex.Importers.MIPropertyCommandImporter, Garvidor", true);
            string dataType = DataTypeOnQueue(importer, MQConnectionString + "LRXIN", typeof(MQQueueProvider));

            using (MQConnection connection = new MQConnection(MQConnectionString + "LRXIN"))
            {
                MQQueue queue = connection.OpenQueue("LRXIN", MQQueueAccess.Write);
                foreach (int sequence in new[] { 11, 12 })
                {
                    MQItem item = queue.NewMQItem();
                    item.Message = "<MsgData><Header><MsgSequence>" + sequence + "</MsgSequence><MsgTypeIdentifier>MSGTYPE_COMMAND</MsgTypeIdentifier></Header><Body/></MsgData>";
                    item.Put();
                }
            }

            ImportResult result = m_service.ImportData(dataType, system);

            Assert.True(result.ReturnCode == ImportResultEnum.OK, result.Message);
            Assert.Equal(11, result.MessageId);
            Assert.Equal("MSGTYPE_COMMAND", result.MessageType);
            using (MQConnection connection = new MQConnection(MQConnectionString + "LRXIN"))
                Assert.Equal(12, connection.OpenQueue("LRXIN", MQQueueAccess.ReadOnly, typeof(MQMailItem)).Cast<MQMailItem>().Single().SequenceNumber);
            Assert.Equal(ImportResultEnum.ValidationError, m_service.ImportData(dataType, "NO_SUCH_SYSTEM").ReturnCode);
        }
    }
}
