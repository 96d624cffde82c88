/*
 * The RecyOrderEvents entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RECYOR", "LEGACY_NET")]
	public class RecyOrderEvents : DocumentEntity
	{
		private RecyOrderEventsIsNull m_IsNull;
		public RecyOrderEventsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("RequestedBy", 0, typeof(string));
			AddAttributeInfo("RequestedDate", 0, typeof(System.DateTime));
		}

		public RecyOrderEvents()
		{
			InitialiseAttributes();
			m_IsNull = new RecyOrderEventsIsNull(Attributes);
		}

		public static class Association
		{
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

		public System.DateTime RequestedDate
		{
			get { return (System.DateTime)Attributes["RequestedDate"].Value; }
			set { Attributes["RequestedDate"].Value = value; }
		}
	}
}
