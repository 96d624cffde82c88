/*
 * Holds the settings of one message-queue entry as a serializable object. These cover the
 * connection string, queue manager, channel and queue names, message id and type, and two
 * scheduling fields. The copying constructor fills a field only where the record does not flag it
 * null. CopyBack pushes every field into the target unconditionally, the key through its OID. So a
 * row read with null columns comes back with 0, an enum's zero member, DateTime.MinValue or a null
 * string in those columns.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MessageQueueDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MessageQueue data object.
	/// </remarks>
	[Serializable]
	public class MessageQueueDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		/// <summary>
		/// Each of the nine columns has its own IsNull test, so a partly filled row copies only its
		/// filled columns and the rest keep their defaults.
		/// </summary>
		public MessageQueueDataObject(MessageQueue copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ChannelName) m_ChannelName = copyFrom.ChannelName;
			if (!copyFrom.IsNull.ConnectionString) m_ConnectionString = copyFrom.ConnectionString;
			if (!copyFrom.IsNull.MessageID) m_MessageID = copyFrom.MessageID;
			if (!copyFrom.IsNull.MessageType) m_MessageType = copyFrom.MessageType;
			if (!copyFrom.IsNull.QueueManagerName) m_QueueManagerName = copyFrom.QueueManagerName;
			if (!copyFrom.IsNull.QueueName) m_QueueName = copyFrom.QueueName;
			if (!copyFrom.IsNull.QueueType) m_QueueType = copyFrom.QueueType;
			// A null ScheduleNextRunTime leaves DateTime.MinValue, which code reading this object
			// cannot tell apart from a stored minimum date.
			if (!copyFrom.IsNull.ScheduleNextRunTime) m_ScheduleNextRunTime = copyFrom.ScheduleNextRunTime;
			if (!copyFrom.IsNull.SchedulerRunMachine) m_SchedulerRunMachine = copyFrom.SchedulerRunMachine;
		}

		public MessageQueueDataObject()
		{
		}

		/// <summary>
		/// Does not check or clear copyTo first, so every value already on it is overwritten, even
		/// with defaults.
		/// </summary>
		public void CopyBack(MessageQueue copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ChannelName = m_ChannelName;
			copyTo.ConnectionString = m_ConnectionString;
			copyTo.MessageID = m_MessageID;
			copyTo.MessageType = m_MessageType;
			copyTo.QueueManagerName = m_QueueManagerName;
			copyTo.QueueName = m_QueueName;
			copyTo.QueueType = m_QueueType;
			copyTo.ScheduleNextRunTime = m_ScheduleNextRunTime;
			copyTo.SchedulerRunMachine = m_SchedulerRunMachine;
		}
		#region Properties

		private string m_ChannelName;
		public string ChannelName
		{
			get {return m_ChannelName; }
			set
			{
				m_ChannelName = value;
			}
		}

		private string m_ConnectionString;
		public string ConnectionString
		{
			get {return m_ConnectionString; }
			set
			{
				m_ConnectionString = value;
			}
		}

		private int m_MessageID;
		public int MessageID
		{
			get {return m_MessageID; }
			set
			{
				m_MessageID = value;
			}
		}

		private MessageTypeIdentifierEnum m_MessageType;
		public MessageTypeIdentifierEnum MessageType
		{
			get {return m_MessageType; }
			set
			{
				m_MessageType = value;
			}
		}

		private string m_QueueManagerName;
		public string QueueManagerName
		{
			get {return m_QueueManagerName; }
			set
			{
				m_QueueManagerName = value;
			}
		}

		private string m_QueueName;
		public string QueueName
		{
			get {return m_QueueName; }
			set
			{
				m_QueueName = value;
			}
		}

		private MessageQueueTypeEnum m_QueueType;
		public MessageQueueTypeEnum QueueType
		{
			get {return m_QueueType; }
			set
			{
				m_QueueType = value;
			}
		}

		private DateTime m_ScheduleNextRunTime;
		public DateTime ScheduleNextRunTime
		{
			get {return m_ScheduleNextRunTime; }
			set
			{
				m_ScheduleNextRunTime = value;
			}
		}

		private string m_SchedulerRunMachine;
		public string SchedulerRunMachine
		{
			get {return m_SchedulerRunMachine; }
			set
			{
				m_SchedulerRunMachine = value;
			}
		}

		#endregion
	}
}
