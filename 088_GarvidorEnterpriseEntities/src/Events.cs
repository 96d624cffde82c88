/*
 * The Events entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EVENTS", "LEGACY_NET")]
	[Association("EventType", "EventType", 1, AggregationType.Composition, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true)]
	[Association("Events", "Assessment", 1, AggregationType.Composition, false)]
	public class Events : DocumentEntity
	{
		private EventsIsNull m_IsNull;
		public EventsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("RequestedBy", 0, typeof(string));
			AddAttributeInfo("RequestedDate", 0, typeof(DateTime));
		}

		public Events()
		{
			InitialiseAttributes();
			m_IsNull = new EventsIsNull(Attributes);
		}

		public static class Association
		{
			public const string EventType = "EventType";
			public const string AeeBusRole = "AeeBusRole";
			public const string Events = "Events";
		}

		public static class Attribute
		{
			public const string RequestedBy = "RequestedBy";
			public const string RequestedDate = "RequestedDate";
		}

		public string RequestedBy
		{
			get { return Attributes["RequestedBy"].Value as string; }
			set { Attributes["RequestedBy"].Value = value; }
		}

		public DateTime RequestedDate
		{
			get { return (DateTime)Attributes["RequestedDate"].Value; }
			set { Attributes["RequestedDate"].Value = value; }
		}

		public EventType EventType
		{
			get { return (EventType)Associated["EventType"].AsObject; }
			set { Associated["EventType"].AsList.Replace(value); }
		}

		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			set { Associated["AeeBusRole"].AsList.Replace(value); }
		}
	}
}
