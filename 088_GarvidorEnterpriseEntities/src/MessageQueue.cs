/*
 * Stores the settings of one message queue: channel, connection string, queue manager and queue
 * names, queue and message types, and scheduling fields for the next run time and the machine
 * running it. The constructor registers nine slots with their sizes and types, then builds the
 * IsNull helper over them, and typed properties read and write the slots by key. A linked schedule
 * and a company role record come from the base Associated collection; each is read as a single
 * object and written through the association's list.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Domain object class for table MESQUE
	/// </summary>
	[Serializable]	[PersistenceInfo("OBID","MESQUE","LEGACY_NET")]
    [Association("AEESchedule", "AEESchedule", 1, AggregationType.Composite, true)]
    [Association("Company", "AeeBusRole", 1, AggregationType.Composite, true)]
    [Association("MessageQueue", "AeeSchedule_History", 0, AggregationType.Composite, false)]
	public class MessageQueue : DocumentEntity
	{	
        /// <summary>
        /// Assigned only in the constructor, over this instance's attribute collection.
        /// </summary>
        private MessageQueueIsNull m_IsNull;

        /// <summary>
        /// Provides access to null values
        /// </summary>
        public MessageQueueIsNull IsNull { get { return m_IsNull; } }

		/// <summary>
		/// Initialises structure for the Attributes
		/// </summary>
		private void InitialiseAttributes()
		{

			// String slots carry their sizes: channel, connection string and run machine are 255,
			// while queue manager and queue names are 48. The numeric, enum and DateTime slots
			// pass 0.
			base.AddAttributeInfo("ChannelName",255,typeof(string));
			base.AddAttributeInfo("ConnectionString",255,typeof(string));
			base.AddAttributeInfo("MessageID",0,typeof(int));
			base.AddAttributeInfo("MessageType",0,typeof(MessageTypeIdentifierEnum));
			base.AddAttributeInfo("QueueManagerName",48,typeof(string));
			base.AddAttributeInfo("QueueName",48,typeof(string));
			base.AddAttributeInfo("QueueType",0,typeof(MessageQueueTypeEnum));
			base.AddAttributeInfo("ScheduleNextRunTime",0,typeof(DateTime));
			base.AddAttributeInfo("SchedulerRunMachine",255,typeof(string));
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MessageQueue()
		{
			// Slots are registered first, so the helper is created over a collection that already
			// holds all nine names.
			InitialiseAttributes();
			m_IsNull	= new MessageQueueIsNull(base.Attributes);
		}

		/// <summary>
		/// ChannelName
		/// </summary>
		/// <returns>String Type</returns>
		public string ChannelName
		{
			get { return base.Attributes["ChannelName"].Value as string; }
			set { base.Attributes["ChannelName"].Value = value; }
		}
 

		/// <summary>
		/// ConnectionString
		/// </summary>
		/// <returns>String Type</returns>
		public string ConnectionString
		{
			// Returned as stored, with no parsing, and null when the slot is empty or holds a
			// non-string.
			get { return base.Attributes["ConnectionString"].Value as string; }
			set { base.Attributes["ConnectionString"].Value = value; }
		}
 

		/// <summary>
		/// MessageID
		/// </summary>
		/// <returns>Int32 Type</returns>
		public int MessageID
		{
			// This is an unboxing cast to int, so a null slot throws NullReferenceException rather
			// than returning 0.
			get { return (int)base.Attributes["MessageID"].Value;}
			set { base.Attributes["MessageID"].Value = value; }
		}

		/// <summary>
		/// MessageType
		/// </summary>
		/// <returns>MessageTypeIdentifierEnum Type</returns>
		public MessageTypeIdentifierEnum MessageType
		{
			get { return (MessageTypeIdentifierEnum)base.Attributes["MessageType"].Value;}
			set { base.Attributes["MessageType"].Value = value; }
		}

		/// <summary>
		/// QueueManagerName
		/// </summary>
		/// <returns>String Type</returns>
		public string QueueManagerName
		{
			get { return base.Attributes["QueueManagerName"].Value as string; }
			set { base.Attributes["QueueManagerName"].Value = value; }
		}
 

		/// <summary>
		/// QueueName
		/// </summary>
		/// <returns>String Type</returns>
		public string QueueName
		{
			get { return base.Attributes["QueueName"].Value as string; }
			set { base.Attributes["QueueName"].Value = value; }
		}
 

		/// <summary>
		/// QueueType
		/// </summary>
		/// <returns>MessageQueueTypeEnum Type</returns>
		public MessageQueueTypeEnum QueueType
		{
			get { return (MessageQueueTypeEnum)base.Attributes["QueueType"].Value;}
			set { base.Attributes["QueueType"].Value = value; }
		}

		/// <summary>
		/// ScheduleNextRunTime
		/// </summary>
		/// <returns>DateTime Type</returns>
		public DateTime ScheduleNextRunTime
		{
			// This is an unboxing cast, so a null slot throws rather than returning
			// DateTime.MinValue; an unset next run time therefore cannot be read through this
			// property.
			get { return (DateTime)base.Attributes["ScheduleNextRunTime"].Value;}
			set { base.Attributes["ScheduleNextRunTime"].Value = value; }
		}

		/// <summary>
		/// SchedulerRunMachine
		/// </summary>
		/// <returns>String Type</returns>
		public string SchedulerRunMachine
		{
			get { return base.Attributes["SchedulerRunMachine"].Value as string; }
			set { base.Attributes["SchedulerRunMachine"].Value = value; }
		}

 


		

		/// <summary>
		///  is the AEESchedule
		/// </summary>
		public AEESchedule AEESchedule
		{
			// Assigning goes through the association's list view with Replace, not through a field
			// on this object. Reading casts the single associated object back to AEESchedule.
			get{ return (AEESchedule)base.Associated["AEESchedule"].AsObject; }
	 		set{ base.Associated["AEESchedule"].AsList.Replace(value); }
		}

		/// <summary>
		///  is the Company
		/// </summary>
		public AeeBusRole Company
		{
			// Returns the linked record typed as AeeBusRole, although the property is named
			// Company; the setter also replaces it through the list view.
			get{ return (AeeBusRole)base.Associated["Company"].AsObject; }
	 		set{ base.Associated["Company"].AsList.Replace(value); }
		}

		/// <summary>
		/// Keys for the two associations that have properties; the MessageQueue association
		/// declared on the class has none here.
		/// </summary>
		public static class Association
		{
			public const string AEESchedule = "AEESchedule";
			public const string Company = "Company";
		}


		/// <summary>
		/// The new modifier hides the inherited Attribute member; each constant equals its
		/// AddAttributeInfo key.
		/// </summary>
		public new static class Attribute
		{
			public const string ChannelName = @"ChannelName";
			public const string ConnectionString = @"ConnectionString";
			public const string MessageID = @"MessageID";
			public const string MessageType = @"MessageType";
			public const string QueueManagerName = @"QueueManagerName";
			public const string QueueName = @"QueueName";
			public const string QueueType = @"QueueType";
			public const string ScheduleNextRunTime = @"ScheduleNextRunTime";
			public const string SchedulerRunMachine = @"SchedulerRunMachine";
		}

	}




}
