/*
 * The CsElement entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CSELEM", "LEGACY_NET")]
	public class CsElement : DocumentEntity
	{
		private CsElementIsNull m_IsNull;
		public CsElementIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("ElementType", 0, typeof(CsElementTypeEnum));
			AddAttributeInfo("Label", 0, typeof(System.String));
			AddAttributeInfo("ParentUrl", 0, typeof(System.String));
			AddAttributeInfo("Selector", 0, typeof(System.String));
			AddAttributeInfo("System", 0, typeof(SystemEnum));
		}

		public CsElement()
		{
			InitialiseAttributes();
			m_IsNull = new CsElementIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string ElementType = "ElementType";
			public const string Label = "Label";
			public const string ParentUrl = "ParentUrl";
			public const string Selector = "Selector";
			public const string System = "System";
		}

		public CsElementTypeEnum ElementType
		{
			get { return (CsElementTypeEnum)Attributes["ElementType"].Value; }
			set { Attributes["ElementType"].Value = value; }
		}

		public System.String Label
		{
			get { return Attributes["Label"].Value as System.String; }
			set { Attributes["Label"].Value = value; }
		}

		public System.String ParentUrl
		{
			get { return Attributes["ParentUrl"].Value as System.String; }
			set { Attributes["ParentUrl"].Value = value; }
		}

		public System.String Selector
		{
			get { return Attributes["Selector"].Value as System.String; }
			set { Attributes["Selector"].Value = value; }
		}

		public SystemEnum System
		{
			get { return (SystemEnum)Attributes["System"].Value; }
			set { Attributes["System"].Value = value; }
		}
	}
}
