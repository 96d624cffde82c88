/*
 * Defines a paint work item that registers no attributes of its own, only setting
 * VCCalculationItem as its root type and building its IsNull companion.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VCPAIN")]
	public class VCPaint : VCWorkItem
	{
		private VCPaintIsNull m_IsNull;
		public VCPaintIsNull IsNull { get { return m_IsNull; } }
		
		private void InitialiseAttributes()
		{
			SetRootEntityType(typeof(VCCalculationItem));
		}
	
		public VCPaint():base()
		{
			// InitialiseAttributes runs before IsNull is built, the same order every entity here
			// uses.
			InitialiseAttributes();
			m_IsNull = new VCPaintIsNull(Attributes);
		}
		
		/// <summary>
		/// None of these twelve names is registered in this class, and it declares no property for
		/// any of them.
		/// </summary>
		public static class Attribute
		{
			public const string CodeText = "CodeText";
			public const string WUCount = "WUCount";
			public const string WUIndicator = "WUIndicator";
			public const string Amount = "Amount";
			public const string AmountIndicator = "AmountIndicator";
			public const string DescriptionText = "DescriptionText";
			public const string GuideNumber = "GuideNumber";
			public const string ReferenceSequence = "ReferenceSequence";
			public const string RegNum = "RegNum";
			public const string RegOrder = "RegOrder";
			public const string RepairMethod = "RepairMethod";
			public const string VCStatus = "VCStatus";
		}
	}
}
