/*
 * The EventType entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EVTTYP", "LEGACY_NET")]
	public class EventType : DocumentEntity
	{
		private EventTypeIsNull m_IsNull;
		public EventTypeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 0, typeof(string));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("EventName", 0, typeof(string));
			AddAttributeInfo("EventType", 0, typeof(EventTypeEnum));
			AddAttributeInfo("System", 0, typeof(SystemEnum));
		}

		public EventType()
		{
			InitialiseAttributes();
			m_IsNull = new EventTypeIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Code = "Code";
			public const string Description = "Description";
			public const string EventName = "EventName";
			public const string EventType = "EventType";
			public const string System = "System";
		}

		public string Code
		{
			get { return Attributes["Code"].Value as string; }
			set { Attributes["Code"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string EventName
		{
			get { return Attributes["EventName"].Value as string; }
			set { Attributes["EventName"].Value = value; }
		}

		public EventTypeEnum _EventType
		{
			get { return (EventTypeEnum)Attributes["EventType"].Value; }
			set { Attributes["EventType"].Value = value; }
		}

		public SystemEnum System
		{
			get { return (SystemEnum)Attributes["System"].Value; }
			set { Attributes["System"].Value = value; }
		}
	}
}
