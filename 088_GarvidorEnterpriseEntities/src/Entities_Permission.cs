/*
 * The Entities_Permission entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "ENTITI", "LEGACY_NET")]
	public class Entities_Permission : DocumentEntity
	{
		private Entities_PermissionIsNull m_IsNull;
		public Entities_PermissionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Allow", 0, typeof(bool));
		}

		public Entities_Permission()
		{
			InitialiseAttributes();
			m_IsNull = new Entities_PermissionIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Allow = "Allow";
		}

		public bool Allow
		{
			get { return (bool)Attributes["Allow"].Value; }
			set { Attributes["Allow"].Value = value; }
		}
	}
}
