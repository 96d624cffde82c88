using System;
using Garvidor.Common;
using IBM.WMQ;

namespace Garvidor.Common.MessageQueue {

    /// <summary>
    /// The segments of an MQ connection string.
    /// </summary>
    public enum MQConnectionStringParts {
        ConnectionString,
        ChannelName,
        QueueManager,
        CharSet
    }

    /// <summary>
    /// How a queue is opened.
    /// </summary>
    public enum MQQueueAccess {
        Read = MQC.MQOO_INPUT_AS_Q_DEF | MQC.MQOO_BROWSE | MQC.MQOO_INQUIRE,
        ReadOnly = MQC.MQOO_BROWSE | MQC.MQOO_INQUIRE,
        Write = MQC.MQOO_OUTPUT | MQC.MQOO_INQUIRE,
        MQQA_READ = Read,
        MQQA_WRITE = Write,
        MQ_IO_OUTPUT = MQC.MQOO_INPUT_AS_Q_DEF | MQC.MQOO_BROWSE | MQC.MQOO_OUTPUT | MQC.MQOO_INQUIRE
    }

    /// <summary>
    /// An item placed on a queue.
    /// </summary>
    public interface IQItem {
        object Id { get; }
        object Message { get; set; }
        void Put();
        void Delete();
    }

    /// <summary>
    /// A failure of the message queue API.
    /// </summary>
    public class MQException : Exception {
        private int m_reasonCode;

        public MQException(string message) : base(message) {
        }

        public MQException(string message, Exception innerException, int reasonCode) : base(message, innerException) {
            m_reasonCode = reasonCode;
        }

        /// <summary>
        /// The MQ reason code, 0 when the failure did not come from MQ.
        /// </summary>
        public int ReasonCode {
            get { return m_reasonCode; }
        }
    }

    /// <summary>
    /// A failure of the obsolete <see cref="MessageQueue"/> API.
    /// </summary>
    public class MessageQueueException : MQException {
        public MessageQueueException(Exception innerException)
            : base(innerException.Message, innerException, innerException is IBM.WMQ.MQException ? ((IBM.WMQ.MQException)innerException).ReasonCode : 0) {
        }
    }

    /// <summary>
    /// A connection to a queue manager, made from an MQ connection string.
    /// </summary>
    public sealed class MQConnection : IDisposable {
        private MQConnectionString m_connectionString;
        private MQQueueManager m_queueManager;

        public MQConnection() {
        }

        public MQConnection(string connectionString) {
            m_connectionString = new MQConnectionString(connectionString);
        }

        /// <summary>
        /// Builds a connection string from the queue manager, the connection and the channel.
        /// </summary>
        public static string BuildConnectionStringFromParts(string queueManager, string connection, string channel) {
            return new MQConnectionString(queueManager, connection, channel).ToString();
        }

        public bool IsOpen {
            get { return m_queueManager != null && m_queueManager.IsConnected; }
        }

        internal int CharacterSet {
            get { return m_connectionString.CharacterSet; }
        }

        public void Open() {
            if (m_connectionString == null) {
                throw new MQException("No connection string has been given.");
            }
            try {
                m_queueManager = new MQQueueManager(m_connectionString.QueueManager, m_connectionString.Channel, m_connectionString.Connection);
            } catch (IBM.WMQ.MQException ex) {
                throw new MQException(string.Format("Unable to connect to queue manager {0}.", m_connectionString.QueueManager), ex, ex.ReasonCode);
            }
        }

        public void Open(string connectionString) {
            m_connectionString = new MQConnectionString(connectionString);
            Open();
        }

        public void Open(string queueManager, string connection, string channel) {
            m_connectionString = new MQConnectionString(queueManager, connection, channel);
            Open();
        }

        public MQQueue OpenQueue(string queueName, MQQueueAccess access) {
            return OpenQueue(queueName, access, typeof(MQItem));
        }

        /// <summary>
        /// Opens a queue whose messages are read as items of <paramref name="itemType"/> (MQItem or MQMailItem).
        /// </summary>
        public MQQueue OpenQueue(string queueName, MQQueueAccess access, Type itemType) {
            if (!this.IsOpen) {
                this.Open();
            }
            try {
                return new MQQueue(this, m_queueManager.AccessQueue(queueName, (int)access), itemType);
            } catch (IBM.WMQ.MQException ex) {
                throw new MQException(string.Format("Unable to open queue {0}.", queueName), ex, ex.ReasonCode);
            }
        }

        public void Close() {
            if (m_queueManager != null) {
                m_queueManager.Disconnect();
                m_queueManager = null;
            }
        }

        public void Dispose() {
            Close();
        }
    }
}
