/*
 * The CurrencyDefinition entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CURDEF", "LEGACY_NET")]
	public partial class CurrencyDefinition : DocumentEntity
	{
		private CurrencyDefinitionIsNull m_IsNull;
		public CurrencyDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 0, typeof(System.String));
			AddAttributeInfo("DecimalDigits", 0, typeof(System.Int32));
			AddAttributeInfo("DecimalSeparator", 0, typeof(System.String));
			AddAttributeInfo("GroupSeparator", 0, typeof(System.String));
			AddAttributeInfo("GroupSizes", 0, typeof(System.String));
			AddAttributeInfo("NegativePattern", 0, typeof(System.Int32));
			AddAttributeInfo("PositivePattern", 0, typeof(System.Int32));
			AddAttributeInfo("Symbol", 0, typeof(System.String));
		}

		public CurrencyDefinition()
		{
			InitialiseAttributes();
			m_IsNull = new CurrencyDefinitionIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Code = "Code";
			public const string DecimalDigits = "DecimalDigits";
			public const string DecimalSeparator = "DecimalSeparator";
			public const string GroupSeparator = "GroupSeparator";
			public const string GroupSizes = "GroupSizes";
			public const string NegativePattern = "NegativePattern";
			public const string PositivePattern = "PositivePattern";
			public const string Symbol = "Symbol";
		}

		public System.String Code
		{
			get { return Attributes["Code"].Value as System.String; }
			set { Attributes["Code"].Value = value; }
		}

		public System.Int32 DecimalDigits
		{
			get { return (System.Int32)Attributes["DecimalDigits"].Value; }
			set { Attributes["DecimalDigits"].Value = value; }
		}

		public System.String DecimalSeparator
		{
			get { return Attributes["DecimalSeparator"].Value as System.String; }
			set { Attributes["DecimalSeparator"].Value = value; }
		}

		public System.String GroupSeparator
		{
			get { return Attributes["GroupSeparator"].Value as System.String; }
			set { Attributes["GroupSeparator"].Value = value; }
		}

		public System.String GroupSizes
		{
			get { return Attributes["GroupSizes"].Value as System.String; }
			set { Attributes["GroupSizes"].Value = value; }
		}

		public System.Int32 NegativePattern
		{
			get { return (System.Int32)Attributes["NegativePattern"].Value; }
			set { Attributes["NegativePattern"].Value = value; }
		}

		public System.Int32 PositivePattern
		{
			get { return (System.Int32)Attributes["PositivePattern"].Value; }
			set { Attributes["PositivePattern"].Value = value; }
		}

		public System.String Symbol
		{
			get { return Attributes["Symbol"].Value as System.String; }
			set { Attributes["Symbol"].Value = value; }
		}
	}
}
