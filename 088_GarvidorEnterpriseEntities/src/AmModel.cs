/*
 * The AmModel entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AMMODE", "LEGACY_NET")]
	public class AmModel : DocumentEntity
	{
		private AmModelIsNull m_IsNull;
		public AmModelIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Country", 0, typeof(string));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("ModelCode", 0, typeof(string));
		}

		public AmModel()
		{
			InitialiseAttributes();
			m_IsNull = new AmModelIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Country = "Country";
			public const string Description = "Description";
			public const string ModelCode = "ModelCode";
		}

		public string Country
		{
			get { return Attributes["Country"].Value as string; }
			set { Attributes["Country"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public string ModelCode
		{
			get { return Attributes["ModelCode"].Value as string; }
			set { Attributes["ModelCode"].Value = value; }
		}
	}
}
