using System;
using System.IO;
using System.Linq;
using Garvidor.Common.MessageQueue;
using Xunit;

namespace Garvidor.Tests.MessageQueue
{
    public class MessageQueueTests
    {
        private static string NewQueueRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "wmq-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("WMQ_ROOT", root);
            return root;
        }

        private static string Mail(int sequence, string type, string body)
        {
            return "<MsgData><Header><MsgSequence>" + sequence + "</MsgSequence><MsgTypeIdentifier>" + type +
                   "</MsgTypeIdentifier></Header><Body>" + body + "</Body></MsgData>";
        }

        [Fact]
        public void MailItems_ArePutAndGotBackInOrder_HeaderFirstThenWholeMessage()
        {
            NewQueueRoot();
            string big = new string('x', 5000);
            string connection = MQConnection.BuildConnectionStringFromParts("QM1", "localhost(1414)", "SVRCONN");
            using (MQConnection conn = new MQConnection(connection))
            {
                MQQueue queue = conn.OpenQueue("QSTAT", MQQueueAccess.Write);
                foreach (string mail in new[] { Mail(7, "MSGTYPE_MAIL", big), Mail(8, "MSGTYPE_ADMIN", "y") })
                {
                    MQItem item = queue.NewMQItem();
                    item.Message = mail;
                    item.Put();
                }

                MQQueue inbound = conn.OpenQueue("QSTAT", MQQueueAccess.ReadOnly, typeof(MQMailItem));
                MQMailItem[] items = inbound.Cast<MQMailItem>().ToArray();

                Assert.Equal(new[] { 7, 8 }, items.Select(i => i.SequenceNumber));
                Assert.Equal("MSGTYPE_ADMIN", items[1].MessageType);
                Assert.DoesNotContain("<Body>", items[0].Message);

                items[0].LoadMessage();
                Assert.Equal(Mail(7, "MSGTYPE_MAIL", big), items[0].Message);

                items[0].Delete();
                Assert.Equal(1, inbound.Count);
                Assert.Equal(8, inbound.Cast<MQMailItem>().Single().SequenceNumber);
            }
        }

        [Fact]
        public void ObsoleteMessageQueue_PutsAndBrowsesAndRemoves()
        {
            NewQueueRoot();
#pragma warning disable 618
            Garvidor.Common.MessageQueue.MessageQueue mq = new Garvidor.Common.MessageQueue.MessageQueue();
#pragma warning restore 618
            mq.Connect("QM1", "localhost(1414)", "SVRCONN");
            mq.OpenQueue("OUT");
            Assert.Equal(0, mq.PutMessage("hello"));
            Assert.Equal(1, mq.QueueDepth);

            string data = null;
            byte[] id = null;
            Assert.Equal(0, mq.GetNextMessage(ref data, ref id));
            Assert.Equal("hello", data);
            Assert.Equal(2033, mq.GetNextMessage(ref data, ref id));

            mq.RemoveMessage(id);
            Assert.Equal(0, mq.QueueDepth);
            mq.CloseQueue();
            mq.Disconnect();
        }

        [Fact]
        public void ConnectionString_MissingSegments_AreNamed()
        {
            MQException ex = Assert.Throws<MQException>(() => new MQConnection("ConnectionString=host;"));
            Assert.Contains("ChannelName;QueueManager", ex.Message);
        }
    }
}
