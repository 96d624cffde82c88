/*
 * The Extra entity: a calculation item (CalculationItem names it as a subclass) that adds LabourText,
 * the one column its DataObject and IsNull twins carry beyond CalculationItem's.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EXTRAX", "LEGACY_NET")]
	public class Extra : CalculationItem
	{
		private ExtraIsNull m_IsNull;
		public new ExtraIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("LabourText", 0, typeof(string));
			SetRootEntityType(typeof(CalculationItem));
		}

		public Extra()
		{
			InitialiseAttributes();
			m_IsNull = new ExtraIsNull(Attributes);
		}

		public new static class Attribute
		{
			public const string LabourText = "LabourText";
		}

		public string LabourText
		{
			get { return Attributes["LabourText"].Value as string; }
			set { Attributes["LabourText"].Value = value; }
		}
	}
}
