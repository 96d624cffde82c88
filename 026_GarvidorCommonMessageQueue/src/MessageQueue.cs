using System;
using System.Runtime.InteropServices;
using Garvidor.Common;
using IBM.WMQ;

namespace Garvidor.Common.MessageQueue {

    [Obsolete("Please use the MQConnection API and the set of classes associated with it.")]
    public class MessageQueue {

        #region Private Fields
        private string m_sQueueMgrName;
        private string m_sChannelName;
        private string m_sConnName;
        private string m_sQueueName;
        #endregion

        #region Enumerations
        /// <summary>
        /// Specifies a combination of access types.
        /// </summary>
        public const int QOF_NONE = 0;  // Will open for browse, input, inquire and output.
        public const int QOF_BROWSE = 1; // Open to browse messages on the queue.
        public const int QOF_INPUT = 2; // Open to remove messages from the queue using a message handle.
        public const int QOF_OUTPUT = 4; // Open to put messages on the queue using the MQPUT option.
        public const int QOF_INQUIRE = 8; // Open to inquire all attributes of the queue.
        #endregion

        #region Private Members
        private bool m_bConnected = false;
        private bool m_bOpen = false;
        private MQQueueManager m_QueueMgr = null;
        private IBM.WMQ.MQQueue m_Queue = null;
        #endregion

        #region Properties
        /// <summary>
        /// Flag of wheter connected to queue manager or not.
        /// </summary>
        public bool Connected {
            get {
                return m_bConnected;
            }
        }

        /// <summary>
        /// Flag of wheter queue is open
        /// </summary>
        public bool QueueOpen {
            get {
                return m_bOpen;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Connect to the queue manager.
        /// </summary>
        /// <param name="QueueManager">Name of the queue manager.</param>
        /// <param name="Connection">Queue manager TCP/IP connection information</param>
        /// <param name="Channel">The server / client channel to connect through.</param>
        public int Connect(string QueueManager, string Connection, string Channel) {
            AxTrace.TraceEnter();

            int code = 0;
            m_sQueueMgrName = QueueManager;
            m_sConnName = Connection;
            m_sChannelName = Channel;

            try {
                m_QueueMgr = new MQQueueManager(m_sQueueMgrName, m_sChannelName, m_sConnName);
                m_bConnected = true;
                code = m_QueueMgr.ReasonCode;
                AxTrace.TraceMessage("Connected to " + m_sQueueMgrName);

            } catch (Exception ex) {
                if (m_QueueMgr != null) {
                    code = m_QueueMgr.ReasonCode;
                    AxTrace.TraceMessage("Connect failure - " + ex.Message);
                } else {
                    AxTrace.TraceMessage("Could not create queue manager - " + ex.Message);
                }
                throw new MessageQueueException(ex);
            }

            AxTrace.TraceExit();

            return code;
        }

        /// <summary>
        /// Open queue.
        /// </summary>
        /// <param name="QueueName">Name of the queue to open.</param>
        public int OpenQueue(string QueueName) {
            return OpenQueue(QueueName, QOF_NONE);
        }

        /// <summary>
        /// Opens queue
        /// </summary>
        /// <param name="sQueueName">Name of the queue to open.</param>
        /// <param name="QOF_Flags">uses enumeration QOF  </param>
        public int OpenQueue(string sQueueName, int QOF_Flags) {
            int code = 0;

            AxTrace.TraceEnter();
            m_sQueueName = sQueueName;
            try {
                int Flags = 0;

                if (QOF_Flags == QOF_NONE) {
                    QOF_Flags = QOF_BROWSE | QOF_INPUT | QOF_OUTPUT | QOF_INQUIRE;
                }

                if ((QOF_Flags & QOF_INQUIRE) == QOF_INQUIRE) {
                    Flags = Flags | MQC.MQOO_INQUIRE;
                }

                if ((QOF_Flags & QOF_INPUT) == QOF_INPUT) {
                    Flags = Flags | MQC.MQOO_INPUT_AS_Q_DEF;
                }

                if ((QOF_Flags & QOF_OUTPUT) == QOF_OUTPUT) {
                    Flags = Flags | MQC.MQOO_OUTPUT;
                }

                if ((QOF_Flags & QOF_BROWSE) == QOF_BROWSE) {
                    Flags = Flags | MQC.MQOO_BROWSE;
                }

                m_Queue = m_QueueMgr.AccessQueue(m_sQueueName, Flags);
                m_bOpen = true;
                AxTrace.TraceMessage("Opened Queue " + m_sQueueName);

            } catch (Exception ex) {
                AxTrace.TraceMessage("Open Queue " + m_sQueueName + " failure - " + ex.Message);
                throw new MessageQueueException(ex);
            }

            AxTrace.TraceExit();

            return code;
        }

        /// <summary>
        /// Get the current queue depth.
        /// </summary>
        /// <value>The queue depth at that very moment in time - naturally this can change very quickly.</value>
        public int QueueDepth {
            get {
                return m_Queue.CurrentDepth;
            }
        }

        /// <summary>
        /// Close queue.
        /// </summary>
        public bool CloseQueue() {

            AxTrace.TraceEnter();
            try {
                m_Queue.Close();
                m_bOpen = false;
                AxTrace.TraceMessage("Closed Queue");

            } catch (Exception ex) {
                AxTrace.TraceMessage("Close Queue failure - " + ex.Message);
                throw new MessageQueueException(ex);
            }

            AxTrace.TraceExit();

            return !m_bOpen;
        }

        /// <summary>
        /// Disconnects from the queue manager.
        /// </summary>
        public int Disconnect() {
            AxTrace.TraceEnter();

            int code = 0;
            if (m_QueueMgr != null) {
                try {
                    m_QueueMgr.Disconnect();
                    m_bConnected = false;
                    code = m_QueueMgr.ReasonCode;
                    AxTrace.TraceMessage("Disconnected from Queue Manager");

                } catch (Exception ex) {
                    AxTrace.TraceMessage("Disconnect failure - " + ex.Message);
                    if (m_QueueMgr != null) {
                        code = m_QueueMgr.ReasonCode;
                    }
                    throw new MessageQueueException(ex);
                }
            }

            AxTrace.TraceExit();

            return code;
        }

        /// <summary>
        /// Corresponds to Queue property in MQ API
        /// </summary>
        public IBM.WMQ.MQQueue Queue {
            get {
                return m_Queue;
            }
        }

        /// <summary>
        /// Corresponds to QueueManager property in MQ API
        /// </summary>
        public MQQueueManager QueueMgr {
            get {
                return m_QueueMgr;
            }
        }

        /// <summary>
        /// Get and remove a message from the queue.
        /// </summary>
        /// <param name="MessageID">The message ID to remove.</param>
        public int RemoveMessage(byte[] MessageID) {
            int processing = 0;

            AxTrace.TraceEnter();

            MQGetMessageOptions queueGetMessageOptions = new MQGetMessageOptions();
            MQMessage msg = new MQMessage();

            queueGetMessageOptions.MatchOptions = MQC.MQMO_MATCH_MSG_ID;

            try {
                msg.MessageId = MessageID;
                m_Queue.Get(msg, queueGetMessageOptions);
                AxTrace.TraceMessage("Message got and removed");

            } catch (Exception ex) {
                processing = msg.ReasonCode;
                AxTrace.TraceException(ex);
            }

            AxTrace.TraceExit();

            return processing;
        }

        /// <summary>
        /// Get the next available message.
        /// </summary>
        public int GetNextMessage(ref UCOMIStream MsgData, ref byte[] MessageID) {

            int code = 0;

            AxTrace.TraceEnter();

            MQGetMessageOptions queueGetMessageOptions = new MQGetMessageOptions();
            MQMessage msg = new MQMessage();

            queueGetMessageOptions.Options = MQC.MQGMO_BROWSE_NEXT;

            try {
                m_Queue.Get(msg, queueGetMessageOptions);

                if (msg.MessageLength > 0) {
                    IntPtr cb = IntPtr.Zero;
                    byte[] MsgBytes = msg.ReadBytes(msg.MessageLength);
                    AxTrace.TraceMessage("MessageLength = " + msg.MessageLength.ToString() + ", read bytes = " + MsgBytes.Length.ToString());
                    MsgData.Write(MsgBytes, MsgBytes.Length, cb);
                    AxTrace.TraceMessage("Written to stream bytes = " + cb.ToString());
                }

                MessageID = msg.MessageId;

            } catch (Exception ex) {
                code = m_Queue.ReasonCode;
                if (code != 2033) {
                    AxTrace.TraceException(ex);
                }
            }

            AxTrace.TraceExit();

            return code;
        }

        /// <summary>
        /// Get the next message from the queue
        /// </summary>
        public int GetNextMessage(ref string MsgData, ref byte[] MessageID) {

            int code = 0;
            MsgData = "";

            AxTrace.TraceEnter();

            MQGetMessageOptions queueGetMessageOptions = new MQGetMessageOptions();
            MQMessage msg = new MQMessage();

            queueGetMessageOptions.Options = MQC.MQGMO_BROWSE_NEXT;

            try {
                m_Queue.Get(msg, queueGetMessageOptions);

                if (msg.MessageLength > 0) {
                    MsgData = MQItem.ReadText(msg);
                }

                MessageID = msg.MessageId;

            } catch (Exception ex) {
                code = m_Queue.ReasonCode;
                if (code != 2033) {
                    AxTrace.TraceException(ex);
                }
            }

            AxTrace.TraceExit();

            return code;
        }

        /// <summary>
        /// Puts a message onto the queue that has been opened.
        /// </summary>
        public int PutMessage(string MsgData) {

            int code = 0;

            AxTrace.TraceEnter();

            AxTrace.TraceMessage(MsgData);

            MQPutMessageOptions queueGetMessageOptions = new MQPutMessageOptions();
            MQMessage msg = new MQMessage();

            queueGetMessageOptions.Options = MQC.MQPMO_NONE;
            msg.Format = "MQSTR   ";
            msg.WriteString(MsgData);

            try {
                m_Queue.Put(msg, queueGetMessageOptions);

            } catch (Exception ex) {
                code = m_Queue.ReasonCode;
                AxTrace.TraceException(ex);
            }

            AxTrace.TraceExit();

            return code;
        }
        #endregion
    }
}
