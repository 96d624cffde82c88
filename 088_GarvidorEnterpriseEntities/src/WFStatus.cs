/*
 * Holds one workflow status: a three-character code, a description, a sequence number and a
 * SystemEnum value. All nine association entries are flagged false and none has a property here.
 * Two of them, SourceStatus and TargetStatus, carry the names WFRules uses for its two links to
 * this class.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for WFStatus

	[Serializable, PersistenceInfo("OBID", "WFSTAT", "WorkFlowPackage")]
	[Association("WFStatus", "AoAssessment", 1, AggregationType.Composition, false)]
	[Association("WFStatus", "EventTypeTranslation", 1, AggregationType.Composition, false)]
	[Association("WFStatus", "INP_ITEM", 1, AggregationType.Composition, false)]
	[Association("WFStatus", "INP_ORDER", 1, AggregationType.Composition, false)]
	[Association("SourceStatus", "WFRules", 1, AggregationType.Composition, false)]
	[Association("WFStatus", "Authorisation", 1, AggregationType.Composition, false)]
	[Association("WFStatus", "WFStatusTransLation", 1, AggregationType.Composition, false)]
	[Association("WFStatus", "SnapshotAssessmentSummary", 1, AggregationType.Composition, false)]
	[Association("TargetStatus", "WFRules", 1, AggregationType.Composition, false)]
	public class WFStatus : DocumentEntity
	{
		// properties
		private WFStatusIsNull	m_IsNull;
		public WFStatusIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 3, typeof(string));

			AddAttributeInfo("Description", 80, typeof(string));

			AddAttributeInfo("SequenceStatus", 0, typeof(int));

			// The property for this field is named System, so inside this class the simple name
			// System binds to that member rather than the namespace; a type written as System.X
			// here needs global::System.X.
			AddAttributeInfo("System", 0, typeof(SystemEnum));
		}

		// constructor
		public WFStatus()
		{
			InitialiseAttributes();
			m_IsNull		= new WFStatusIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			public const string Code = "Code";

			public const string Description = "Description";

			public const string SequenceStatus = "SequenceStatus";

			/// <summary>
			/// This const, named System, likewise shadows the namespace inside the nested Attribute
			/// class.
			/// </summary>
			public const string System = "System";
		}

		public string Code
		{
			get { return Attributes[Attribute.Code].Value as string; }
			set	{ Attributes[Attribute.Code].Value = value; }
		}

		public string Description
		{
			get { return Attributes[Attribute.Description].Value as string; }
			set	{ Attributes[Attribute.Description].Value = value; }
		}

		public int SequenceStatus
		{
			// Unboxes to int, so an unset SequenceStatus throws; check IsNull where a status may
			// lack it.
			get { return (int)Attributes[Attribute.SequenceStatus].Value; }
			set	{ Attributes[Attribute.SequenceStatus].Value = value; }
		}

		public SystemEnum System
		{
			get { return (SystemEnum)Attributes[Attribute.System].Value; }
			set	{ Attributes[Attribute.System].Value = value; }
		}
	}
}
