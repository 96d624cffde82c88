/*
 * The CtrlDefValuesByGrp entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CTRLDE", "LEGACY_NET")]
	public class CtrlDefValuesByGrp : DocumentEntity
	{
		private CtrlDefValuesByGrpIsNull m_IsNull;
		public CtrlDefValuesByGrpIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("CurrentValue", 0, typeof(System.String));
			AddAttributeInfo("PropertyName", 0, typeof(System.String));
		}

		public CtrlDefValuesByGrp()
		{
			InitialiseAttributes();
			m_IsNull = new CtrlDefValuesByGrpIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string CurrentValue = "CurrentValue";
			public const string PropertyName = "PropertyName";
		}

		public System.String CurrentValue
		{
			get { return Attributes["CurrentValue"].Value as System.String; }
			set { Attributes["CurrentValue"].Value = value; }
		}

		public System.String PropertyName
		{
			get { return Attributes["PropertyName"].Value as System.String; }
			set { Attributes["PropertyName"].Value = value; }
		}
	}
}
