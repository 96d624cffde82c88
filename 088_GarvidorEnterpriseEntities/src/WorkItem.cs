/*
 * Defines the abstract work item of a repair calculation. It stores code text, hour and unit
 * counts and a unit indicator in a named attribute collection, not in fields. Each property reads
 * and writes the entry of the same name. The constructor registers these attributes first and then
 * builds the null-state object over them.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[HasSubClass(typeof(Labour))]
	[HasSubClass(typeof(Paint))]
	[PersistenceInfo("OBID", "WRKITM")]
	[Versioned]
	public abstract class WorkItem : CalculationItem
	{
		/// <summary>
		/// Null-state view over this item's attributes, created once in the constructor and exposed
		/// read-only.
		/// </summary>
		private WorkItemIsNull m_IsNull;
		public WorkItemIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			{
				AddAttributeInfo("CodeText", 12, typeof (string));
			}
			{
				AddAttributeInfo("WHCount", 0, typeof (double));
			}
			{
				AddAttributeInfo("WUCount", 0, typeof (double));
			}
			{
				AddAttributeInfo("WUIndicator", 1, typeof (string));
			}
			// Ties this entity type to CalculationItem as its root type.
			SetRootEntityType(typeof(CalculationItem));
		}

		public WorkItem() : base()
		{
			InitialiseAttributes();
			// Must follow InitialiseAttributes so the null-state object is built over a collection
			// that already holds the four work-item attributes.
			m_IsNull = new WorkItemIsNull(Attributes);
		}

		public string CodeText
		{
			get { return Attributes["CodeText"].Value as string; }
			set { Attributes["CodeText"].Value = value; }
		}

		public double WHCount
		{
			// Unboxing cast: it throws if the stored value is null or is a boxed type other than
			// double, while the string getters use as and just return null.
			get { return (double) Attributes["WHCount"].Value; }
			set { Attributes["WHCount"].Value = value; }
		}

		public double WUCount
		{
			get { return (double) Attributes["WUCount"].Value; }
			set { Attributes["WUCount"].Value = value; }
		}

		public string WUIndicator
		{
			get { return Attributes["WUIndicator"].Value as string; }
			set { Attributes["WUIndicator"].Value = value; }
		}


        	/// <summary>
        	/// Key names for Attributes. The first four must match the names given to
        	/// AddAttributeInfo above, or lookups by these constants miss.
        	/// </summary>
        	public static class Attribute
		{
			public const string CodeText = "CodeText";
			public const string WHCount = "WHCount";
			public const string WUCount = "WUCount";
			public const string WUIndicator = "WUIndicator";
			public const string Amount = "Amount";
			public const string AmountIndicator = "AmountIndicator";
			public const string DescriptionText = "DescriptionText";
			public const string GuideNumber = "GuideNumber";
			public const string ReferenceSequence = "ReferenceSequence";
			public const string RepairMethod = "RepairMethod";
		}
    }
}
