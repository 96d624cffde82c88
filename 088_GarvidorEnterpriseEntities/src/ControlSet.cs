/*
 * The ControlSet entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CONTRO", "LEGACY_NET")]
	public class ControlSet : DocumentEntity
	{
		private ControlSetIsNull m_IsNull;
		public ControlSetIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AttributeName", 0, typeof(string));
			AddAttributeInfo("AttributeValue", 0, typeof(string));
			AddAttributeInfo("Condition", 0, typeof(string));
			AddAttributeInfo("ElementType", 0, typeof(CsElementTypeEnum));
			AddAttributeInfo("Label", 0, typeof(string));
			AddAttributeInfo("ParentUrl", 0, typeof(string));
			AddAttributeInfo("Selector", 0, typeof(string));
		}

		public ControlSet()
		{
			InitialiseAttributes();
			m_IsNull = new ControlSetIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string AttributeName = "AttributeName";
			public const string AttributeValue = "AttributeValue";
			public const string Condition = "Condition";
			public const string ElementType = "ElementType";
			public const string Label = "Label";
			public const string ParentUrl = "ParentUrl";
			public const string Selector = "Selector";
		}

		public string AttributeName
		{
			get { return Attributes["AttributeName"].Value as string; }
			set { Attributes["AttributeName"].Value = value; }
		}

		public string AttributeValue
		{
			get { return Attributes["AttributeValue"].Value as string; }
			set { Attributes["AttributeValue"].Value = value; }
		}

		public string Condition
		{
			get { return Attributes["Condition"].Value as string; }
			set { Attributes["Condition"].Value = value; }
		}

		public CsElementTypeEnum ElementType
		{
			get { return (CsElementTypeEnum)Attributes["ElementType"].Value; }
			set { Attributes["ElementType"].Value = value; }
		}

		public string Label
		{
			get { return Attributes["Label"].Value as string; }
			set { Attributes["Label"].Value = value; }
		}

		public string ParentUrl
		{
			get { return Attributes["ParentUrl"].Value as string; }
			set { Attributes["ParentUrl"].Value = value; }
		}

		public string Selector
		{
			get { return Attributes["Selector"].Value as string; }
			set { Attributes["Selector"].Value = value; }
		}
	}
}
