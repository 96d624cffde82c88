using System;
using System.Collections;
using System.Collections.Generic;
using IBM.WMQ;

namespace Garvidor.Common.MessageQueue {

    /// <summary>
    /// A queue opened on an <see cref="MQConnection"/>. Enumerating it browses the messages in order,
    /// as items of the type given when it was opened.
    /// </summary>
    public sealed class MQQueue : IEnumerable {
        private readonly MQConnection m_connection;
        private readonly IBM.WMQ.MQQueue m_nativeQueue;
        private readonly Type m_itemType;
        private bool m_open = true;

        internal MQQueue(MQConnection connection, IBM.WMQ.MQQueue nativeQueue, Type itemType) {
            m_connection = connection;
            m_nativeQueue = nativeQueue;
            m_itemType = itemType ?? typeof(MQItem);
        }

        public string Name {
            get { return m_nativeQueue.Name; }
        }

        public MQConnection Connection {
            get { return m_connection; }
        }

        public IBM.WMQ.MQQueue NativeQueue {
            get { return m_nativeQueue; }
        }

        public bool IsOpen {
            get { return m_open && m_connection.IsOpen; }
        }

        /// <summary>
        /// The number of messages on the queue.
        /// </summary>
        public int Count {
            get { return m_nativeQueue.CurrentDepth; }
        }

        public MQItem NewMQItem() {
            return NewMQItem(m_connection.CharacterSet);
        }

        public MQItem NewMQItem(int codedCharacterSet) {
            MQItem item = new MQItem(this);
            item.CodedCharacterSet = codedCharacterSet;
            return item;
        }

        internal void Put(MQItem item) {
            MQMessage msg = new MQMessage();
            msg.CharacterSet = item.CodedCharacterSet;
            msg.Format = MQC.MQFMT_STRING;
            msg.WriteString(item.Message);
            m_nativeQueue.Put(msg, new MQPutMessageOptions());
        }

        internal void Delete(MQItem item) {
            MQGetMessageOptions options = new MQGetMessageOptions();
            options.MatchOptions = MQC.MQMO_MATCH_MSG_ID;
            MQMessage msg = new MQMessage();
            msg.MessageId = item.Id;
            try {
                m_nativeQueue.Get(msg, options);
            } catch (IBM.WMQ.MQException ex) {
                throw new MQException(string.Format("Unable to delete the message from queue {0}.", this.Name), ex, ex.ReasonCode);
            }
        }

        public void Close() {
            m_nativeQueue.Close();
            m_open = false;
        }

        public IEnumerator GetEnumerator() {
            // The messages on the queue when the enumeration starts, in order.
            int depth = this.Count;
            MQGetMessageOptions options = new MQGetMessageOptions();
            options.Options = MQC.MQGMO_BROWSE_FIRST;
            for (int i = 0; i < depth; i++) {
                MQItem item = m_itemType == typeof(MQMailItem) ? new MQMailItem(this) : new MQItem(this);
                try {
                    item.LoadMessage(options);
                } catch (IBM.WMQ.MQException ex) when (ex.ReasonCode == MQC.MQRC_NO_MSG_AVAILABLE) {
                    yield break;
                } catch (MQException ex) when (ex.ReasonCode == MQC.MQRC_NO_MSG_AVAILABLE) {
                    yield break;
                }
                yield return item;
                options = new MQGetMessageOptions();
                options.Options = MQC.MQGMO_BROWSE_NEXT;
            }
        }
    }
}
