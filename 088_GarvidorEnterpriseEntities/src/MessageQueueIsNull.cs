/*
 * Answers, for nine message-queue attributes, whether each Value in the inherited m_Attributes
 * table is null. Each getter looks up its key on every read, so nothing is cached, and the checks
 * are independent of one another.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MessageQueueIsNull : IsNullHelper
    {
        public MessageQueueIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool ChannelName
        {
            get { return m_Attributes["ChannelName"].Value == null; }
        }
		/// <summary>
		/// An empty connection string is still a stored value and gives false; only null gives
		/// true.
		/// </summary>
		public bool ConnectionString
        {
            get { return m_Attributes["ConnectionString"].Value == null; }
        }
		public bool MessageID
        {
            get { return m_Attributes["MessageID"].Value == null; }
        }
		public bool MessageType
        {
            get { return m_Attributes["MessageType"].Value == null; }
        }
		public bool QueueManagerName
        {
            get { return m_Attributes["QueueManagerName"].Value == null; }
        }
		public bool QueueName
        {
            get { return m_Attributes["QueueName"].Value == null; }
        }
		public bool QueueType
        {
            get { return m_Attributes["QueueType"].Value == null; }
        }
		/// <summary>
		/// ScheduleNextRunTime and SchedulerRunMachine are checked separately from the queue fields
		/// above.
		/// </summary>
		public bool ScheduleNextRunTime
        {
            get { return m_Attributes["ScheduleNextRunTime"].Value == null; }
        }
		public bool SchedulerRunMachine
        {
            get { return m_Attributes["SchedulerRunMachine"].Value == null; }
        }
    }
}
