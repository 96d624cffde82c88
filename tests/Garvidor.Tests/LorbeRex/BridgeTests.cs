using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using Garvidor.Architectural.ServiceShell.Core;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.LorbeRex;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.LorbeRex
{
    /// <summary>042's bridge threads and the service that runs them, against database/71_bridge.sql and the queue stand-in.</summary>
    [Collection("Database")]
    public class BridgeTests
    {
        private readonly string m_queueRoot = Path.Combine(Path.GetTempPath(), "wmq-" + Guid.NewGuid().ToString("N"));

        public BridgeTests()
        {
            ProgramConfiguration.Restore();
            Environment.SetEnvironmentVariable("WMQ_ROOT", m_queueRoot);
        }

        private static string Unique()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
        }

        private static string Mail(int sequence, string type)
        {
            return "<MsgData><Header><MsgSequence>" + sequence + "</MsgSequence><MsgTypeIdentifier>" + type +
                   "</MsgTypeIdentifier></Header><Body><Assessment/></Body></MsgData>";
        }

        [Fact]
        public void QueueConnectionThread_MovesTheQueuedMessagesIntoADataRepositoryBatch()
        {
            string terminal = "T" + Unique(), queueName = "BRIN" + Unique();
            Guid job = Guid.NewGuid();
            LorbeRexServiceTests.Sql("DELETE FROM aee_queuework");
            LorbeRexServiceTests.Sql("INSERT INTO aee_queuework (obid, company_fk, terminalid, queuename, queuemanager, connectionstring, channelname) " +
                "VALUES (@p0, @p1, @p2, @p3, 'QM1', 'localhost(1414)', 'SVRCONN')", job, Guid.NewGuid(), terminal, queueName);
            string connection = MQConnection.BuildConnectionStringFromParts("QM1", "localhost(1414)", "SVRCONN");
            using (MQConnection conn = new MQConnection(connection))
            {
                MQQueue queue = conn.OpenQueue(queueName, MQQueueAccess.Write);
                foreach (int sequence in new[] { 1, 2 })
                {
                    MQItem item = queue.NewMQItem();
                    item.Message = Mail(sequence, "MSGTYPE_MAIL");
                    item.Put();
                }
            }

            Assert.Equal(TriSateEnum.HasMoreWork, new QueueConnectionThread().DoWorkUnit());

            using (MQConnection conn = new MQConnection(connection))
                Assert.Equal(0, conn.OpenQueue(queueName, MQQueueAccess.ReadOnly, typeof(MQMailItem)).Count);
            object batch = LorbeRexServiceTests.Sql("SELECT importbatch_fk FROM aee_queuework WHERE obid = @p0 AND runmachine IS NULL", job);
            Assert.Equal(2, Convert.ToInt32(LorbeRexServiceTests.Sql("SELECT dataimportstatus_fk FROM drep_import_batch WHERE obid = @p0 AND terminalid = @p1", batch, terminal)));
            Assert.Equal(Encoding.Unicode.GetBytes(Mail(2, "MSGTYPE_MAIL")),
                LorbeRexServiceTests.Sql("SELECT data FROM drep_import_data WHERE batch_fk = @p0 AND sequencenumber = 2 AND hub_datatype = 'Instruction' AND drep_status_fk = 0", batch));
            Assert.NotNull(LorbeRexServiceTests.Sql("SELECT company_fk FROM aeesessionhistory WHERE obid = (SELECT session_fk FROM drep_import_batch WHERE obid = @p0)", batch));
        }

        [Fact]
        public void QueueConnectionThread_StoresASAXIFMessageCompressed_WithItsText()
        {
            string terminal = "T" + Unique(), queueName = "BRIN" + Unique();
            string message = "<MsgData><Header><MsgSequence>1</MsgSequence><MsgTypeIdentifier>MSGTYPE_MAIL_SAXIF</MsgTypeIdentifier></Header>" +
                "<Body><Assessment><Claim><InsuredName>J\u00fcrgen M\u00fcller</InsuredName></Claim></Assessment></Body></MsgData>";
            Guid job = Guid.NewGuid();
            LorbeRexServiceTests.Sql("DELETE FROM aee_queuework");
            LorbeRexServiceTests.Sql("INSERT INTO aee_queuework (obid, company_fk, terminalid, queuename, queuemanager, connectionstring, channelname) " +
                "VALUES (@p0, @p1, @p2, @p3, 'QM1', 'localhost(1414)', 'SVRCONN')", job, Guid.NewGuid(), terminal, queueName);
            using (MQConnection conn = new MQConnection(MQConnection.BuildConnectionStringFromParts("QM1", "localhost(1414)", "SVRCONN")))
            {
                MQItem item = conn.OpenQueue(queueName, MQQueueAccess.Write).NewMQItem();
                item.Message = message;
                item.Put();
            }

            Assert.Equal(TriSateEnum.HasMoreWork, new QueueConnectionThread().DoWorkUnit());

            byte[] stored = (byte[])LorbeRexServiceTests.Sql("SELECT data FROM drep_import_data WHERE batch_fk = (SELECT importbatch_fk FROM aee_queuework WHERE obid = @p0)", job);
            Assert.Equal(message, Garvidor.Common.Compression.UncompressAndDeserialise(stored));
        }

        /// <summary>Starts the bridge service as the README does, over the queues of WMQ_ROOT, once it has started its threads.</summary>
        internal static Process StartBridge()
        {
            string here = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string root = here;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln")))
                root = Path.GetDirectoryName(root);
            string exe = Path.Combine(root, "042_GarvidorEnterpriseLorbeRex", "bin", new DirectoryInfo(here).Parent.Name, "net48", "LorbeRexBridge.exe");

            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = Path.GetTempPath()
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["WMQ_ROOT"] = Environment.GetEnvironmentVariable("WMQ_ROOT");
            Process process = Process.Start(info);
            Assert.Equal("LorbeRexBridge started 2 threads.", process.StandardOutput.ReadLine());
            return process;
        }

        [Fact]
        public void BridgeService_RunsItsThreadsAndStopsOnRequest()
        {
            LorbeRexServiceTests.Sql("DELETE FROM aee_queuework");
            using (Process process = StartBridge())
            {
                process.StandardInput.WriteLine("status");
                Assert.StartsWith("QueueConnectionThread 0:", process.StandardOutput.ReadLine());
                Assert.StartsWith("DataImporterThread 0:", process.StandardOutput.ReadLine());
                process.StandardInput.WriteLine("stop");
                Assert.True(process.WaitForExit(30000), "the service did not stop");
                Assert.Equal("LorbeRexBridge stopped.", process.StandardOutput.ReadToEnd().Trim());
                Assert.Equal(0, process.ExitCode);
            }
        }
        [Fact]
        public void DataImporterThread_ImportsEachMessageOfABatchByItsType()
        {
            Guid session = Guid.NewGuid(), batch = Guid.NewGuid(), noImporter = Guid.NewGuid(), notImported = Guid.NewGuid();
            LorbeRexServiceTests.Sql("INSERT INTO drep_datatype SELECT 'MSGTYPE_NO_IMPORTER', 'IMPORT', 0, 99 WHERE NOT EXISTS " +
                "(SELECT 1 FROM drep_datatype WHERE datatype = 'MSGTYPE_NO_IMPORTER')");
            LorbeRexServiceTests.Sql("UPDATE drep_import_batch SET importstart = localtimestamp WHERE importstart IS NULL");
            LorbeRexServiceTests.Sql("INSERT INTO drep_import_batch (obid, dataimportstatus_fk, terminalid, session_fk, hubconnectionend) " +
                "VALUES (@p0, 2, 'T1', @p1, localtimestamp)", batch, session);
            foreach (Tuple<Guid, int, string> data in new[] { Tuple.Create(noImporter, 1, "MSGTYPE_NO_IMPORTER"), Tuple.Create(notImported, 2, "MSGTYPE_NOT_IMPORTED") })
                LorbeRexServiceTests.Sql("INSERT INTO drep_import_data (obid, batch_fk, sequencenumber, drep_status_fk, hub_datatype, data) " +
                    "VALUES (@p0, @p1, @p2, 0, 'Instruction', @p3)", data.Item1, batch, data.Item2, Encoding.Unicode.GetBytes(Mail(data.Item2, data.Item3)));

            // the thread reads the data types imported once a process; read them again, with the type added above
            typeof(DataImporterThread).GetField("m_activeDataTypes", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Assert.Equal(TriSateEnum.HasMoreWork, new DataImporterThread().DoWorkUnit());

            Assert.Contains("the ImporterFactory does not have a definition for this type of message",
                (string)LorbeRexServiceTests.Sql("SELECT details FROM drep_import_data WHERE obid = @p0 AND drep_status_fk = 3 AND aee_datatype = 'MSGTYPE_NO_IMPORTER'", noImporter));
            Assert.Equal(6, Convert.ToInt32(LorbeRexServiceTests.Sql("SELECT drep_status_fk FROM drep_import_data WHERE obid = @p0", notImported)));
            Assert.Equal(2, Convert.ToInt32(LorbeRexServiceTests.Sql("SELECT dataimportstatus_fk FROM drep_import_batch WHERE obid = @p0 AND importend IS NOT NULL", batch)));
        }
    }
}
