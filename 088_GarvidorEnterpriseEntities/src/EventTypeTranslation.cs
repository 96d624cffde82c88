/*
 * The EventTypeTranslation entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EVENTT", "LEGACY_NET")]
	public class EventTypeTranslation : DocumentEntity
	{
		private EventTypeTranslationIsNull m_IsNull;
		public EventTypeTranslationIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Translate", 0, typeof(string));
		}

		public EventTypeTranslation()
		{
			InitialiseAttributes();
			m_IsNull = new EventTypeTranslationIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Translate = "Translate";
		}

		public string Translate
		{
			get { return Attributes["Translate"].Value as string; }
			set { Attributes["Translate"].Value = value; }
		}
	}
}
