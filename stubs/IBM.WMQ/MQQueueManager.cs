// Stand-in for IBM WebSphere MQ (IBM.WMQ): a queue manager over a folder. Each queue manager is a
// folder under the root (setting: environment variable WMQ_ROOT, default <temp>/wmq), each queue a
// folder in it, each message a file in the queue's folder, got back in the order they were put.
using System;
using System.IO;

namespace IBM.WMQ
{
    public class MQQueueManager
    {
        private bool connected;

        public MQQueueManager(string queueManagerName, string channel, string connectionName)
        {
            if (string.IsNullOrEmpty(queueManagerName))
                throw new MQException(MQC.MQCC_FAILED, 2058); // MQRC_Q_MGR_NAME_ERROR
            Name = queueManagerName.Trim();
            Folder = Path.Combine(Root, Name);
            Directory.CreateDirectory(Folder);
            connected = true;
        }

        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("WMQ_ROOT");
                return string.IsNullOrEmpty(root) ? Path.Combine(Path.GetTempPath(), "wmq") : root;
            }
        }

        public string Name { get; private set; }

        public int ReasonCode { get; private set; }

        public bool IsConnected { get { return connected; } }

        internal string Folder { get; private set; }

        public MQQueue AccessQueue(string queueName, int openOptions)
        {
            if (!connected)
                throw new MQException(MQC.MQCC_FAILED, MQC.MQRC_HCONN_ERROR);
            if (string.IsNullOrEmpty(queueName))
                throw new MQException(MQC.MQCC_FAILED, MQC.MQRC_UNKNOWN_OBJECT_NAME);
            return new MQQueue(this, queueName.Trim(), openOptions);
        }

        public void Disconnect()
        {
            connected = false;
        }
    }
}
