/*
 * The RecyItemEvents entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "RECYIT", "LEGACY_NET")]
	public class RecyItemEvents : DocumentEntity
	{
		private RecyItemEventsIsNull m_IsNull;
		public RecyItemEventsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("RequestedBy", 0, typeof(string));
			AddAttributeInfo("RequestedDate", 0, typeof(System.DateTime));
		}

		public RecyItemEvents()
		{
			InitialiseAttributes();
			m_IsNull = new RecyItemEventsIsNull(Attributes);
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
