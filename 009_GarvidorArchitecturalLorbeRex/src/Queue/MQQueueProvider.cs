using System;
using System.Text;

using Garvidor.Common;
using ibmmq = Garvidor.Common.MessageQueue;

namespace Garvidor.Architectural.LorbeRex.Queue
{
    /// <summary>
    /// Implementation of IQueueProvider that sends and receives data from a Websphere
    /// message queue.
    /// </summary>
	public class MQQueueProvider : IQueueProvider
    {
        private class MQConnectionString
        {
            internal static char[] m_segmentDelimeter = { ';' };
            internal static char[] m_partDelimeter = { '=' };

            private string m_fullConnectionString;
            private string m_connectionString;
            private string m_channelName;
            private string m_queueManager;
            private string m_queueName;
            private int m_characterSet = 0;

            internal MQConnectionString(string connectionString)
            {
                if (string.IsNullOrEmpty(connectionString)) 
                { 
                    throw new ArgumentNullException("connectionString"); 
                }
                m_fullConnectionString = connectionString;
                Parse();
            }

            internal string ConnectionString { get { return m_connectionString; } }
            internal string Channel { get { return m_channelName; } }
            internal string QueueManager { get { return m_queueManager; } }
            internal string Queue { get { return m_queueName; } }
            internal int CharacterSet { get { return m_characterSet;} }

            /// <summary>
            /// This method currently just deals with the parameters that are known
            /// for the JMS implementation.
            /// </summary>
            internal void Parse()
            {
                string[] segments = m_fullConnectionString.Split(m_segmentDelimeter);
                foreach(string part in segments)
                {
                    string[] subParts = part.Split(m_partDelimeter);
                    if (subParts.Length == 2)
                    {
                        if (Enum.IsDefined(typeof(MQConnectionStringParts), subParts[0]))
                        {
                            MQConnectionStringParts connPart = (MQConnectionStringParts)Enum.Parse(typeof(MQConnectionStringParts), subParts[0], true);
                            switch (connPart)
                            {
                                case MQConnectionStringParts.ConnectionString:
                                    m_connectionString = subParts[1];
                                    break;

                                case MQConnectionStringParts.ChannelName:
                                    m_channelName = subParts[1];
                                    break;

                                case MQConnectionStringParts.QueueManager:
                                    m_queueManager = subParts[1];
                                    break;

                                case MQConnectionStringParts.QueueName:
                                    m_queueName = subParts[1];
                                    break;

                                case MQConnectionStringParts.CharSet:
                                    m_characterSet = Convert.ToInt32(subParts[1]);
                                    break;

                                default:
                                    throw new InvalidOperationException();
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Indicates whether the connection string has the required and valid values.
            /// </summary>
            /// <param name="message">Detailed information on missing properties</param>
            /// <returns>true if valid, false if not valid.</returns>
            internal bool IsValid(out string message)
            {
                message = string.Empty;
                StringBuilder sb = new StringBuilder();

                bool isValid = true;

                if (string.IsNullOrEmpty(this.ConnectionString)) 
                { 
                    sb.Append(MQConnectionStringParts.ConnectionString.ToString()); 
                    sb.Append(";");
                    isValid = false; 
                }

                if (string.IsNullOrEmpty(this.Channel)) 
                { 
                    sb.Append(MQConnectionStringParts.ChannelName.ToString()); 
                    sb.Append(";");
                    isValid = false; 
                }

                if (string.IsNullOrEmpty(this.QueueManager)) 
                { 
                    sb.Append(MQConnectionStringParts.QueueManager.ToString()); 
                    sb.Append(";");
                    isValid = false; 
                }

                if (string.IsNullOrEmpty(this.Queue)) 
                { 
                    sb.Append(MQConnectionStringParts.QueueName.ToString()); 
                    sb.Append(";");
                    isValid = false; 
                }

                if (m_characterSet < 0) 
                {
                    sb.Append(MQConnectionStringParts.CharSet.ToString());
                    sb.Append(";");
                    isValid = false; 
                }
                if (isValid == false) 
                { 
                    message = string.Format(@"Invalid MQConnecton string. The following segments are missing or invalid ({0}).", sb.ToString().TrimEnd(new char[] { ';' })); 
                }

                return isValid;
            }

            /// <summary>
            /// Return the connection string as it was originally provided when this class
            /// was instantiated.
            /// </summary>
            public override string ToString()
            {
                return m_fullConnectionString;
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }
        }
        private enum MQConnectionStringParts
        {
            ConnectionString,
            ChannelName,
            QueueManager,
            QueueName,
            CharSet
        }

        #region IQueueProvider Members
        /// <summary>
        /// Writes data to an MQ Queue.
        /// </summary>
        /// <param name="connectionString">An MQ connection string.</param>
        /// <param name="data">The data to write to the queue.</param>
        /// <returns>ExportResult with OK or an error code.</returns>
        public ExportResult Put(string connectionString, string data)
        {
            AxTrace.TraceEnter();
            if (string.IsNullOrEmpty(connectionString)) { throw new ArgumentNullException("connectionString"); }
            if (string.IsNullOrEmpty(data)) { throw new ArgumentNullException("data"); }

            ExportResult result = new ExportResult();
            MQConnectionString connStr = new MQConnectionString(connectionString);
            string connStrError;
            if (connStr.IsValid(out connStrError))
            {
                ibmmq.MQConnection conn = null;
                try
                {
                    conn = new ibmmq.MQConnection(connStr.ToString());
                    conn.Open();
                    ibmmq.MQQueue outQueue = conn.OpenQueue(connStr.Queue, ibmmq.MQQueueAccess.Write);

                    ibmmq.MQItem mqOutMessage;
                    if (connStr.CharacterSet > 0)
                    {
                        mqOutMessage = outQueue.NewMQItem(connStr.CharacterSet);
                    }
                    else
                    {
                        mqOutMessage = outQueue.NewMQItem();
                    }
                    mqOutMessage.Message = data;
                    mqOutMessage.Put();
                }
                catch (Exception ex)
                {
                    result.ReturnCode = ExportResultEnum.UnexpectedError;
                    result.Message = string.Format(@"Error communicating with the MQ using connection string {0}. {1}", connStr.ToString(), ex.Message);
                }
                finally
                {
                    if (conn != null) { conn.Dispose(); }
                }
            }
            else
            {
                //**
                //** We have an invalid connection string.
                //**
                result.ReturnCode = ExportResultEnum.ValidationError;
                result.Message = connStrError;
            }
            AxTrace.TraceExit();
            return result;
        }

        /// <summary>
        /// Read one message from the queue and return the result. This operation does not
        /// remove the message from the queue.
        /// </summary>
        /// <param name="connectionString">An MQ connection string.</param>
        /// <returns>An ImportResult object containing the message data and the return code.</returns>
        public ImportResult Peek(string connectionString)
        {
            return ReadData(connectionString, 0);
        }

        /// <summary>
        /// Read one message from the queue and return the result. This operation removes
        /// the message form the queue.
        /// </summary>
        /// <param name="connectionString">An MQ connection string.</param>
        /// <param name="ackId">Sequence number of message to acknowledge.</param>
        /// <returns>An ImportResult object containing the message data and the return code.</returns>
        public ImportResult Pop(string connectionString, int ackId)
        {
            return ReadData(connectionString, ackId);
        }

        #region Private Methods
        /// <summary>
        /// Core method for reading data from an MQ queue.
        /// </summary>
        /// <param name="connectionString">An MQ connection string.</param>
        /// <param name="ackId">MQ sequence number to acknowledge.</param>
        /// <returns>An ImportResult object containing the message data and the return code.</returns>
        private ImportResult ReadData(string connectionString, int ackId)
        {
            AxTrace.TraceEnter();
            if (string.IsNullOrEmpty(connectionString)) { throw new ArgumentNullException("connectionString"); }
            ImportResult result = new ImportResult();

            ibmmq.MQConnection conn = null;
            MQConnectionString connStr = new MQConnectionString(connectionString);
            string invalidConnStrMsg;
            if (connStr.IsValid(out invalidConnStrMsg))
            {
                try
                {
                    conn = new ibmmq.MQConnection(connStr.ToString());
                    conn.Open();
                    ibmmq.MQQueue inQueue = conn.OpenQueue(connStr.Queue, ibmmq.MQQueueAccess.Read, typeof(ibmmq.MQMailItem)); //** NOTE: We are telling the queue that messages shall be serialized to MQMailItem objects.

                    ibmmq.MQMailItem mqMsg = null;
                    result.QueueDepth = inQueue.Count;
                    if (result.QueueDepth > 0)
                    {
                        foreach (ibmmq.MQMailItem candidateMsg in inQueue)
                        {
                            mqMsg = candidateMsg;
                            break;
                        }
                        if (ackId != 0)
                        {
                            //** NOTE: 
                            //**     WebSpehre MQ messages do not have an acknowledgement mechanism.
                            //**     And we currently do not have the ability to sniff the MQ for messages
                            //**     other than from our local MQ based on the connection string we are
                            //**     provided with. As a result we are acknowledging outselves based on 
                            //**     the sequence number of the message. If this is not done correctly or 
                            //**     omitted then we have a consistency issue.
                            ibmmq.MQMailItem ackMsg = null;
                            int msgAckId = 0;
                            int count = 0;
                            foreach (ibmmq.MQMailItem candidateMsg in inQueue)
                            {
                                mqMsg = candidateMsg;
                                if (count == 0)
                                {
                                    msgAckId = mqMsg.SequenceNumber;
                                    if (mqMsg.SequenceNumber == ackId)
                                    {
                                        ackMsg = mqMsg;
                                        mqMsg = null;
                                        ++count;
                                        continue;
                                    }
                                }
                                else { break; }
                                ++count;
                            }
                            if (ackMsg == null)
                            {
                                result.ReturnCode = ImportResultEnum.AckSequenceError;
                                result.Message = string.Format(@"Message acknowledgement error, provided acknowledgement id = {0} but found acknowledgement id = {1}.", ackId.ToString(), msgAckId.ToString());
                            }
                            else
                            {
                                ackMsg.Delete();
                                --result.QueueDepth;
                            }
                        }
                    }
                    if (result.ReturnCode == ImportResultEnum.OK)
                    {
                        if (mqMsg == null)
                        {
                            result.ReturnCode = ImportResultEnum.QueueEmpty;
                            result.Message = string.Format(@"MQ queue {0} is empty.", connStr.ToString());
                        }
                        else
                        {
                            mqMsg.LoadMessage();
                            result.Message = mqMsg.Message;
                            result.MessageId = mqMsg.SequenceNumber;
                            result.MessageType = mqMsg.MessageType;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AxTrace.TraceException(ex);
                    result.ReturnCode = ImportResultEnum.UnexpectedError;
                    result.Message = string.Format(@"Unknown error reading data from the MQ queue. {0}", ex.Message);
                }
                finally
                {
                    if (conn != null) { conn.Dispose(); }
                    AxTrace.TraceExit();
                }
            }
            else
            {
                //**
                //** The provided MQ connection string is invalid
                //**
                result.ReturnCode = ImportResultEnum.UnexpectedError;
                result.Message = invalidConnStrMsg;
            }

            return result;
        }
        #endregion
        #endregion
    }
}
