using System;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// Encapsulates import data
	/// </summary>
	[Serializable()]
	public class ImportResult : ResultBase
	{
		private ImportResultEnum m_returnCode;
		private string m_messageType;
		private int m_queueDepth;
		private int m_messageId;
		private string m_messageData;

		/// <summary>
		/// Instantiates a new <see cref="ImportResult"/>
		/// </summary>
		public ImportResult()
		{
			m_returnCode = ImportResultEnum.OK;
			m_message = "OK";
		}

		/// <summary>
		/// Gets or sets a <see cref="ImportResultEnum"/> return code.
		/// </summary>
		public ImportResultEnum ReturnCode
		{
			get { return m_returnCode; }
			set { m_returnCode = value; }
		}

		/// <summary>
		/// Gets or sets the queue depth.
		/// </summary>
		public int QueueDepth
		{
			get { return m_queueDepth; }
			set
			{
				if (value < 0)
				{ throw new ArgumentOutOfRangeException("QueueDepth must be 0 or greater."); }

				m_queueDepth = value;
			}
		}

		/// <summary>
		/// Gets or sets the id of the message.
		/// </summary>
		public int MessageId
		{
			get { return m_messageId; }
			set
			{
				if (value < 0)
				{ throw new ArgumentOutOfRangeException("MessageId must be 0 or greater."); }

				m_messageId = value;
			}
		}

		/// <summary>
		/// Gets or sets the data type name of the message.
		/// </summary>
		public string MessageType
		{
			get { return m_messageType; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{ throw new ArgumentNullException("MessageType"); }

				m_messageType = value;
			}
		}

		/// <summary>
		/// Gets or sets the data associated with the message.
		/// </summary>
		public string MessageData
		{
			get { return m_messageData; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{ throw new ArgumentNullException("MessageData"); }

				m_messageData = value;
			}
		}
	}
}
