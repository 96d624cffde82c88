/*
 * The DamageType entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DAMAGE", "LEGACY_NET")]
	public class DamageType : DocumentEntity
	{
		private DamageTypeIsNull m_IsNull;
		public DamageTypeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 0, typeof(string));
			AddAttributeInfo("Description", 0, typeof(string));
		}

		public DamageType()
		{
			InitialiseAttributes();
			m_IsNull = new DamageTypeIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Code = "Code";
			public const string Description = "Description";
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
	}
}
