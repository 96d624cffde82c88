/*
 * The AmEqSubGroup entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AMEQSU", "LEGACY_NET")]
	public class AmEqSubGroup : DocumentEntity
	{
		private AmEqSubGroupIsNull m_IsNull;
		public AmEqSubGroupIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("SubgroupCode", 0, typeof(int));
		}

		public AmEqSubGroup()
		{
			InitialiseAttributes();
			m_IsNull = new AmEqSubGroupIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Description = "Description";
			public const string SubgroupCode = "SubgroupCode";
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public int SubgroupCode
		{
			get { return (int)Attributes["SubgroupCode"].Value; }
			set { Attributes["SubgroupCode"].Value = value; }
		}
	}
}
