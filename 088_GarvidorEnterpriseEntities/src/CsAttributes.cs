/*
 * The CsAttributes entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CSATTR", "LEGACY_NET")]
	[Association("CsElement", "CsElement", 1, AggregationType.Aggregation, true)]
	[Association("Permission", "Permission", 1, AggregationType.Aggregation, true)]
	[Association("Entities_Permission", "Entities_Permission", 1, AggregationType.Aggregation, true)]
	public class CsAttributes : DocumentEntity
	{
		private CsAttributesIsNull m_IsNull;
		public CsAttributesIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AttributeName", 0, typeof(System.String));
			AddAttributeInfo("AttributeValue", 0, typeof(System.String));
			AddAttributeInfo("Condition", 0, typeof(System.String));
		}

		public CsAttributes()
		{
			InitialiseAttributes();
			m_IsNull = new CsAttributesIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string AttributeName = "AttributeName";
			public const string AttributeValue = "AttributeValue";
			public const string Condition = "Condition";
		}

		public System.String AttributeName
		{
			get { return Attributes["AttributeName"].Value as System.String; }
			set { Attributes["AttributeName"].Value = value; }
		}

		public System.String AttributeValue
		{
			get { return Attributes["AttributeValue"].Value as System.String; }
			set { Attributes["AttributeValue"].Value = value; }
		}

		public System.String Condition
		{
			get { return Attributes["Condition"].Value as System.String; }
			set { Attributes["Condition"].Value = value; }
		}

		public CsElement CsElement
		{
			get { return (CsElement)Associated["CsElement"].AsObject; }
			set { Associated["CsElement"].AsList.Replace(value); }
		}
	}
}
