using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics;
using IBM.WMQ;

namespace Garvidor.Common.MessageQueue {
    /// <summary>
    /// Represents a single mail item on the mail queue.
    /// </summary>
    /// <remarks>
    /// By default only the header is loaded from the message in the QSTAT queue using the GetEnumerator method 
    /// of the enumerator. This improves the performance of the APIs and also saves on memory, especially when 
    /// there are a large number of messages on the queue. And also when the client needs to browse throught the
    /// header values of the message and then decide wether or not the entire message is required.
    /// If the entire message is required then client can use the LoadMessage method to load the enttire message from the queue.
    /// </remarks>
    public sealed class MQMailItem : MQItem {

        #region Private Fields
        private int m_sequenceNumber;
        private string m_messageType;
        private string m_header;
        private MQGetMessageOptions m_getOptions;
        #endregion

        internal MQMailItem(MQQueue queue) : base(queue) {
        }

		/// <summary>
		/// The QSTAT sequece number
		/// </summary>
        public int SequenceNumber {
            get { return m_sequenceNumber; }
        }

		/// <summary>
		/// The QSTAT message type.
		/// </summary>
        public string MessageType {
            get { return m_messageType; }
        }

		/// <summary>
		/// The full QSTAT header.
		/// </summary>
        public string MailHeader {
            get { return m_header; }
        }

		/// <summary>
		/// Converts the item to its string representation.
		/// </summary>
		/// <returns>
		/// The QSTAT header as a string.
		/// </returns>
        public override string ToString() {
            return MailHeader;
        }

		/// <summary>
		/// Loads the full QSTAT message using the orignally passed in get options.
		/// </summary>
		/// <remarks>
		/// Used primarily to load
		/// the entire mail message (including the header) of a message enumerated 
		/// by using the MQMailEnumerator.GetEnumerator method. By default the GetEnumerator method loads only the header
		/// and the underlying MQMailItem internally holds the get message options used so as to
		/// to load the full message (including the header) when the client calls LoadMessage.
		/// </remarks>
		public void LoadMessage() {
			Debug.Assert(m_getOptions != null, "m_getOptions is null");

			LoadMessage(m_getOptions, true);
        }

        #region Internal Members
        protected internal override void LoadMessage(MQGetMessageOptions options) {
            LoadMessage(options, false);
        }

        internal void LoadMessage(MQGetMessageOptions options, bool loadEntireMessage) {

            EsureQueueNotClosed();
            Debug.Assert(this.Queue.Connection.IsOpen, "MQConnection is closed");

            bool tryAgain = true;

            m_getOptions = options;
            if (!((m_getOptions.Options & MQC.MQGMO_ACCEPT_TRUNCATED_MSG) == MQC.MQGMO_ACCEPT_TRUNCATED_MSG)) {
                m_getOptions.Options = m_getOptions.Options | MQC.MQGMO_ACCEPT_TRUNCATED_MSG;
            }

            MQMessage msg = null;

			for (int tryCount = 1; ; tryCount++) {
				try {
					msg = new MQMessage();
					if (loadEntireMessage) {
						m_getOptions.Options = MQC.MQGMO_BROWSE_FIRST;
						m_getOptions.MatchOptions = MQC.MQMO_MATCH_MSG_ID;
						msg.MessageId = this.Id;
						this.Queue.NativeQueue.Get(msg, m_getOptions);
					} else {
						// Adjust Get options every time we retry. Start off with a small initial buffer and
						// gradually increase size.
						if (tryCount > 1 && (m_getOptions.Options & MQC.MQGMO_BROWSE_NEXT) == MQC.MQGMO_BROWSE_NEXT) {
							// This is required because when we switch from MQC.MQGMO_BROWSE_FIRST to MQC.MQGMO_BROWSE_NEXT after the first try.
							m_getOptions.Options &= ~MQC.MQGMO_BROWSE_NEXT;
							m_getOptions.Options |= MQC.MQGMO_BROWSE_MSG_UNDER_CURSOR;
						}

						this.Queue.NativeQueue.Get(msg, m_getOptions, 1024 * tryCount);
					}

				} catch (IBM.WMQ.MQException err) {
					switch (err.ReasonCode) {
						case MQC.MQRC_NO_MSG_AVAILABLE:
							if (tryAgain) {
								tryAgain = false;
								continue; // for some weird reason, sometimes MQGet return MQ_NO_MSG_AVAILABLE so we have to run it twise to for the queue to catch up.
							} else {
								throw new MQException("Unable to load the message from the remote queue. No meesage available after retrying.", err, err.ReasonCode);
							}
                           
						case MQC.MQRC_TRUNCATED_MSG_ACCEPTED:
                            // Repeat the loop and try again with a larger sized buffer
							break; 
						default:
							throw new MQException(string.Format("Unable to load the message from the remote queue. Error code {0}.",err.ReasonCode.ToString()), err, err.ReasonCode);
					}
				}

				if (msg.MessageLength > 0) {

					string tempMessage = ReadText(msg);

					if (tempMessage.StartsWith("<MsgData>")) {
						if (tempMessage.IndexOf("</Header>") < 0) {
							if (loadEntireMessage || msg.MessageLength >= msg.TotalMessageLength) {
								throw new Garvidor.Common.MessageQueue.MQException("The mail message on the queue does not contain a complete header.");
							}
							continue; // we need more data, the header is not loaded yet.
						} else {
							// header is completely loaded.
						}
					} else {

						throw new Garvidor.Common.MessageQueue.MQException("The message on the queue is not a mail message, please use a different enumerator.");
					}

					int startIndex = tempMessage.IndexOf("<Header>");
					int endIndex = tempMessage.IndexOf("</Header>");

					m_header = tempMessage.Substring(startIndex, endIndex - startIndex + "</Header>".Length);

					if (loadEntireMessage) {
						this.Message = tempMessage;
					} else {
						this.Message = this.m_header;
						XmlTextReader xmlRdr = new XmlTextReader(this.Message, XmlNodeType.Document, null);
						xmlRdr.XmlResolver = null;
						XPathDocument xpdoc = new XPathDocument(xmlRdr);
						XPathNavigator xpath = xpdoc.CreateNavigator();

						XPathNodeIterator node = xpath.Select("Header/MsgSequence");
						if (node.MoveNext()) {
							m_sequenceNumber = Convert.ToInt32(node.Current.Value);
						}

						node = xpath.Select("Header/MsgTypeIdentifier");
						if (node.MoveNext()) {
							m_messageType = node.Current.Value;
						}
					}
					break;
				} else {
					break;
				}
			}

			this.m_id = msg.MessageId;
        }
        #endregion

    }
}
