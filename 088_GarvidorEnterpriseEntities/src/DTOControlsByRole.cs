/*
 * The DTOControlsByRole entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DTOCON", "LEGACY_NET")]
	public class DTOControlsByRole : DocumentEntity
	{
		private DTOControlsByRoleIsNull m_IsNull;
		public DTOControlsByRoleIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("ControlName", 0, typeof(string));
			AddAttributeInfo("FormName", 0, typeof(string));
			AddAttributeInfo("PropertyName", 0, typeof(string));
			AddAttributeInfo("PropertyValue", 0, typeof(string));
		}

		public DTOControlsByRole()
		{
			InitialiseAttributes();
			m_IsNull = new DTOControlsByRoleIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string ControlName = "ControlName";
			public const string FormName = "FormName";
			public const string PropertyName = "PropertyName";
			public const string PropertyValue = "PropertyValue";
		}

		public string ControlName
		{
			get { return Attributes["ControlName"].Value as string; }
			set { Attributes["ControlName"].Value = value; }
		}

		public string FormName
		{
			get { return Attributes["FormName"].Value as string; }
			set { Attributes["FormName"].Value = value; }
		}

		public string PropertyName
		{
			get { return Attributes["PropertyName"].Value as string; }
			set { Attributes["PropertyName"].Value = value; }
		}

		public string PropertyValue
		{
			get { return Attributes["PropertyValue"].Value as string; }
			set { Attributes["PropertyValue"].Value = value; }
		}
	}
}
