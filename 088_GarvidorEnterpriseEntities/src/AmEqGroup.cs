/*
 * The AmEqGroup entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AMEQGR", "LEGACY_NET")]
	public class AmEqGroup : DocumentEntity
	{
		private AmEqGroupIsNull m_IsNull;
		public AmEqGroupIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("GroupCode", 0, typeof(int));
		}

		public AmEqGroup()
		{
			InitialiseAttributes();
			m_IsNull = new AmEqGroupIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Description = "Description";
			public const string GroupCode = "GroupCode";
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public int GroupCode
		{
			get { return (int)Attributes["GroupCode"].Value; }
			set { Attributes["GroupCode"].Value = value; }
		}
	}
}
