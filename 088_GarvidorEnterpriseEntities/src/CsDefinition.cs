/*
 * The CsDefinition entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CSDEFI", "LEGACY_NET")]
	public class CsDefinition : DocumentEntity
	{
		private CsDefinitionIsNull m_IsNull;
		public CsDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 0, typeof(System.String));
			AddAttributeInfo("Description", 0, typeof(System.String));
			AddAttributeInfo("System", 0, typeof(SystemEnum));
		}

		public CsDefinition()
		{
			InitialiseAttributes();
			m_IsNull = new CsDefinitionIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Code = "Code";
			public const string Description = "Description";
			public const string System = "System";
		}

		public System.String Code
		{
			get { return Attributes["Code"].Value as System.String; }
			set { Attributes["Code"].Value = value; }
		}

		public System.String Description
		{
			get { return Attributes["Description"].Value as System.String; }
			set { Attributes["Description"].Value = value; }
		}

		public SystemEnum System
		{
			get { return (SystemEnum)Attributes["System"].Value; }
			set { Attributes["System"].Value = value; }
		}
	}
}
