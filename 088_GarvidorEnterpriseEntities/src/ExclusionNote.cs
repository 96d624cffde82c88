/*
 * The ExclusionNote entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EXCLUS", "LEGACY_NET")]
	public class ExclusionNote : DocumentEntity
	{
		private ExclusionNoteIsNull m_IsNull;
		public ExclusionNoteIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Active", 0, typeof(bool));
			AddAttributeInfo("Code", 0, typeof(string));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("LastUpdatedDate", 0, typeof(DateTime));
		}

		public ExclusionNote()
		{
			InitialiseAttributes();
			m_IsNull = new ExclusionNoteIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Active = "Active";
			public const string Code = "Code";
			public const string Description = "Description";
			public const string LastUpdatedDate = "LastUpdatedDate";
		}

		public bool Active
		{
			get { return (bool)Attributes["Active"].Value; }
			set { Attributes["Active"].Value = value; }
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

		public DateTime LastUpdatedDate
		{
			get { return (DateTime)Attributes["LastUpdatedDate"].Value; }
			set { Attributes["LastUpdatedDate"].Value = value; }
		}
	}
}
