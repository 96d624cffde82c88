/*
 * Holds the queue manager, connection and channel settings for an MQ connection, built either from
 * a semicolon-separated list of key=value segments or from three separate values. The string
 * constructor stores the text, fills the fields through Parse and then checks them with IsValid.
 * The three-value constructor checks first and only then composes the string. The character set
 * stays at 1200 unless a CharSet segment sets it.
 */
using System;
using System.Text;

namespace Garvidor.Common.MessageQueue {
	internal class MQConnectionString {
		internal const int DEFAULT_CODED_CHARACTER_SET = 1200;
		internal static readonly char[] m_segmentDelimeter = new char[] { ';' };
		internal static readonly char[] m_partDelimeter = new char[] { '=' };
		private string m_connectionString;
		private string m_connection;
		private string m_channelName;
		private string m_queueManager;
		private int m_characterSet = DEFAULT_CODED_CHARACTER_SET;

		internal MQConnectionString() {

		}

		internal MQConnectionString(string connectionString) {

			// Both null and empty input raise ArgumentNullException before any parsing happens.
			if (connectionString == null || connectionString == string.Empty) {
				throw new ArgumentNullException("connectionString");
			}

			m_connectionString = connectionString;
			this.Parse();

			string message;
			if (!this.IsValid(out message)) {
				throw new MQException(message);
			}
		}

		internal MQConnectionString (
				 string queueManager,
				 string connection,
				 string channel) {

			m_queueManager = queueManager;
			m_connection = connection;
			m_channelName = channel;

			string message;
			if (this.IsValid(out message)) {
				// The composed string has no CharSet segment, so an instance built this way keeps
				// the default character set.
				m_connectionString = string.Format("ConnectionString={0};ChannelName={1};QueueManager={2};", connection, channel, queueManager);
			} else {
				throw new MQException(message);
			}
		}

		internal string Connection {
			get {
				return m_connection;
			}
		}

		internal string Channel {
			get {
				return m_channelName;
			}
		}

		internal string QueueManager {
			get {
				return m_queueManager;
			}
		}

		internal int CharacterSet {
			get {
				return m_characterSet;
			}
		}

		private void Parse() {
			string[] segments = m_connectionString.Split(m_segmentDelimeter);
			foreach (string seg in segments) {
				string[] parts = seg.Split(m_partDelimeter);
				// Only segments with exactly one '=' count: "QueueManager=QM1" splits into two
				// parts, while a value containing '=' or an empty segment after a trailing ';' is
				// skipped silently.
				if (parts.Length == 2) {
					// IsDefined matches names case-sensitively, so unknown or differently cased
					// keys are ignored; a repeated key overwrites the earlier value.
					if (Enum.IsDefined(typeof(MQConnectionStringParts), parts[0])) {
						switch ((MQConnectionStringParts)Enum.Parse(typeof(MQConnectionStringParts), parts[0], true)) {
							case MQConnectionStringParts.ConnectionString:
								m_connection = parts[1];
								break;
							case MQConnectionStringParts.ChannelName:
								m_channelName = parts[1];
								break;
							case MQConnectionStringParts.QueueManager:
								m_queueManager = parts[1];
								break;
							case MQConnectionStringParts.CharSet:
								// A non-numeric value throws here, from inside the constructor,
								// before IsValid runs.
								m_characterSet = Convert.ToInt32(parts[1]);
								break;

							default:
								throw new InvalidOperationException();
						}
					}
				}
			}
		}

		/// <summary>
		/// Gathers every failing segment rather than stopping at the first: with Channel and
		/// QueueManager missing, the message lists "(ChannelName;QueueManager)".
		/// </summary>
		private bool IsValid(out string message) {
			message = string.Empty;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			bool isValid = true;

			if (this.Connection == null || this.Connection == string.Empty) {
				sb.Append(MQConnectionStringParts.ConnectionString.ToString());
				sb.Append(";");
				isValid = false;
			}

			if (this.Channel == null || this.Channel == string.Empty) {
				sb.Append(MQConnectionStringParts.ChannelName.ToString());
				sb.Append(";");
				isValid = false;
			}

			if (this.QueueManager == null || this.QueueManager == string.Empty) {
				sb.Append(MQConnectionStringParts.QueueManager.ToString());
				sb.Append(";");
				isValid = false;
			}

			if (m_characterSet < 0) {
				sb.Append(MQConnectionStringParts.CharSet.ToString());
				sb.Append(";");
				isValid = false;
			}

			if (!isValid) {
				message = string.Format("Invalid MQConnecton string. The following segments are missing or invalid ({0}).", sb.ToString().TrimEnd(new char[] { ';' }));
			}
			return isValid;
		}

		public override string ToString() {
			return m_connectionString;
		}

		public override int GetHashCode() {
			return ToString().GetHashCode();
		}
	}
}
