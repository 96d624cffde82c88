using System;
using System.Collections.Generic;
using System.Diagnostics;
using IBM.WMQ;

namespace Garvidor.Common.MessageQueue {
    /// <summary>
    /// Represents an item or message place on a queue.
    /// </summary>
    public class MQItem : IQItem {
	    #region Private Fields
        protected byte[] m_id;
        protected string m_message;
        private MQQueue m_queue;
        protected int m_codedCharacterSet = MQConnectionString.DEFAULT_CODED_CHARACTER_SET;
	    #endregion

		/// <summary>
		/// Only to be used when retrieving an item off of a queue.
		/// </summary>
		/// <param name="queue">The queue containing the item.</param>
        internal MQItem(MQQueue queue) {
            if (queue == null) {
                throw new ArgumentNullException("queue");
            }

            m_queue = queue;
        }

        #region Public Properties

		/// <summary>
		/// The unique ID used to retrieve the item off the queue.
		/// </summary>
        public byte[] Id {
            get { return m_id; }
        }

		/// <summary>
		/// Get the message placed on the queue.
		/// </summary>
        public string Message {
            get { return m_message; }
            set {
                if (value == null) {
                    throw new ArgumentNullException("Message");
                }
                m_message = value;
            }
        }

		/// <summary>
		/// The coded character set of the message.
		/// </summary>
        public int CodedCharacterSet {
            get { return m_codedCharacterSet; }
            set {
                if (value < 0) {
                    throw new ArgumentOutOfRangeException("Invalid character set specified.");
                }
                m_codedCharacterSet = value;
            }
        }
        #endregion

        #region Public Members

		/// <summary>
		/// Put the current message on the queue.
		/// </summary>
		public void Put() {
            this.Queue.Put(this);
        }

        /// <summary>
        /// Delete the current message from the queue.
        /// </summary>
        public void Delete() {
            this.Queue.Delete(this);
        }

        /// <summary>
        /// Converts the item to its string representation.
        /// </summary>
        /// <returns>
        /// The message as a string.
        /// </returns>
        public override string ToString() {
            return this.Message;
        }
        #endregion

        #region Internal Members

        internal protected virtual void LoadMessage(MQGetMessageOptions options) {

            EsureQueueNotClosed();

            Debug.Assert(this.Queue.Connection.IsOpen, "MQConnection is closed");

            MQMessage msg = new MQMessage();

            this.Queue.NativeQueue.Get(msg, options);

            if (msg.MessageLength > 0) {
                this.m_message = ReadText(msg);
            }

            this.m_id = msg.MessageId;
        }

        /// <summary>
        /// Reads the rest of a message's text one character at a time: MessageLength counts bytes, not characters.
        /// </summary>
        internal static string ReadText(MQMessage msg) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            while (msg.DataLength > 0) {
                sb.Append(msg.ReadString(1));
            }
            return sb.ToString();
        }

        internal protected MQQueue Queue {
            get { return this.m_queue; }
        }

        protected void EsureQueueNotClosed() {
            if (!this.Queue.IsOpen) {
                throw new MQException(string.Format("Queue {0} is closed.",this.Queue.Name));
            }
        }
        #endregion

        #region IQItem Members

        object IQItem.Id {
            get { return this.Id; }
        }

        object IQItem.Message {
            get {
                return this.Message;
            }
            set {
                this.Message = (string)value;
            }
        }

        #endregion
    }
}
