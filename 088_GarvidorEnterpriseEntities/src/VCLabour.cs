/*
 * Adds a single integer LabourClass to VCWorkItem, stored by name in the Attributes collection,
 * and records VCCalculationItem as its root entity type.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VCLABO")]
	public class VCLabour : VCWorkItem
	{
		private VCLabourIsNull m_IsNull;
		public VCLabourIsNull IsNull { get { return m_IsNull; } }
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("LabourClass", PersistenceAttributes.None, typeof(int));
	
			// The root type is VCCalculationItem rather than the direct base VCWorkItem, the same
			// choice VCPaint makes.
			SetRootEntityType(typeof(VCCalculationItem));
		}
	
		public VCLabour():base()
		{
			InitialiseAttributes();
			m_IsNull = new VCLabourIsNull(Attributes);
		}
		
		public int LabourClass
		{
			get
			{
				// Unboxing throws if LabourClass holds null or a non-int value.
				return (int)Attributes["LabourClass"].Value;
			}
			set
			{
				Attributes["LabourClass"].Value = value;
			}
		}
		
		public static class Attribute
		{
			/// <summary>
			/// Only LabourClass is registered here; the other twelve names are not registered in
			/// this class.
			/// </summary>
			public const string LabourClass = "LabourClass";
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
