/*
 * The Extra entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EXTRAX", "LEGACY_NET")]
	public class Extra : DocumentEntity
	{
		private ExtraIsNull m_IsNull;
		public ExtraIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("LabourText", 0, typeof(string));
			AddAttributeInfo("Amount", 0, typeof(Currency));
			AddAttributeInfo("AmountIndicator", 0, typeof(string));
			AddAttributeInfo("DescriptionText", 0, typeof(string));
			AddAttributeInfo("GuideNumber", 0, typeof(int));
			AddAttributeInfo("ReferenceSequence", 0, typeof(int));
			AddAttributeInfo("RepairMethod", 0, typeof(RepairMethodEnum));
		}

		public Extra()
		{
			InitialiseAttributes();
			m_IsNull = new ExtraIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string LabourText = "LabourText";
			public const string Amount = "Amount";
			public const string AmountIndicator = "AmountIndicator";
			public const string DescriptionText = "DescriptionText";
			public const string GuideNumber = "GuideNumber";
			public const string ReferenceSequence = "ReferenceSequence";
			public const string RepairMethod = "RepairMethod";
		}

		public string LabourText
		{
			get { return Attributes["LabourText"].Value as string; }
			set { Attributes["LabourText"].Value = value; }
		}

		public Currency Amount
		{
			get { return (Currency)Attributes["Amount"].Value; }
			set { Attributes["Amount"].Value = value; }
		}

		public string AmountIndicator
		{
			get { return Attributes["AmountIndicator"].Value as string; }
			set { Attributes["AmountIndicator"].Value = value; }
		}

		public string DescriptionText
		{
			get { return Attributes["DescriptionText"].Value as string; }
			set { Attributes["DescriptionText"].Value = value; }
		}

		public int GuideNumber
		{
			get { return (int)Attributes["GuideNumber"].Value; }
			set { Attributes["GuideNumber"].Value = value; }
		}

		public int ReferenceSequence
		{
			get { return (int)Attributes["ReferenceSequence"].Value; }
			set { Attributes["ReferenceSequence"].Value = value; }
		}

		public RepairMethodEnum RepairMethod
		{
			get { return (RepairMethodEnum)Attributes["RepairMethod"].Value; }
			set { Attributes["RepairMethod"].Value = value; }
		}
	}
}
