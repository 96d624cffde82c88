/*
 * Holds a Labour entity's values in a serializable object, together with its identifier. These are
 * the class, the code and description text, the work counts, the amount and its indicator, the
 * guide number, the reference sequence and the repair method. The constructor copies each value
 * only when the entity's IsNull flag for it is clear, while CopyBack writes every one onto the
 * target. Skipped values come back as their defaults: 0 for the integers and doubles, null for the
 * strings, and the enum's zero value for RepairMethod. Amount gets whatever default Currency has.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class LabourDataObject
	{
		#region Declare Variables
		private int m_LabourClass;
		private string m_CodeText;
		/// <summary>
		/// WHCount and WUCount are doubles, so fractional counts such as 1.5 pass through
		/// unchanged. A null source value also leaves 0.0.
		/// </summary>
		private double m_WHCount;
		private double m_WUCount;
		private string m_WUIndicator;
		/// <summary>
		/// Currency is copied by plain assignment, so whether the value is shared or duplicated
		/// depends on Currency's own definition.
		/// </summary>
		private Currency m_Amount;
		private string m_AmountIndicator;
		private string m_DescriptionText;
		private int m_GuideNumber;
		private int m_ReferenceSequence;
		private RepairMethodEnum m_RepairMethod;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// Throws NullReferenceException when copyFrom is null, at the first OBID read.
		/// </summary>
		public LabourDataObject(Labour copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.LabourClass)
				m_LabourClass = copyFrom.LabourClass;
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.CodeText)
				m_CodeText = copyFrom.CodeText;
			if (!copyFrom.IsNull.WHCount)
				m_WHCount = copyFrom.WHCount;
			if (!copyFrom.IsNull.WUCount)
				m_WUCount = copyFrom.WUCount;
			if (!copyFrom.IsNull.WUIndicator)
				m_WUIndicator = copyFrom.WUIndicator;
			m_OBID = copyFrom.OBID;

			// Amount and AmountIndicator are guarded separately, so one can be copied while the
			// other stays at its default.
			if (!copyFrom.IsNull.Amount)
				m_Amount = copyFrom.Amount;
			if (!copyFrom.IsNull.AmountIndicator)
				m_AmountIndicator = copyFrom.AmountIndicator;
			if (!copyFrom.IsNull.DescriptionText)
				m_DescriptionText = copyFrom.DescriptionText;
			if (!copyFrom.IsNull.GuideNumber)
				m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.ReferenceSequence)
				m_ReferenceSequence = copyFrom.ReferenceSequence;
			// When RepairMethod is null in the source, the field keeps RepairMethodEnum's zero
			// value.
			if (!copyFrom.IsNull.RepairMethod)
				m_RepairMethod = copyFrom.RepairMethod;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and all values at their defaults.
		/// </summary>
		public LabourDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// No value is checked, so defaults left by skipped source values overwrite the target's
		/// data.
		/// </summary>
		public void CopyBack(Labour copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.LabourClass = m_LabourClass;
			copyTo.OID.OBID = m_OBID;
			copyTo.CodeText = m_CodeText;
			copyTo.WHCount = m_WHCount;
			copyTo.WUCount = m_WUCount;
			copyTo.WUIndicator = m_WUIndicator;
			copyTo.OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.AmountIndicator = m_AmountIndicator;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.RepairMethod = m_RepairMethod;
		}
		#endregion

		#region Properties
		public int LabourClass
		{
			get { return m_LabourClass; }
			set { m_LabourClass = value; }
		}

		public string CodeText
		{
			get { return m_CodeText; }
			set { m_CodeText = value; }
		}

		public double WHCount
		{
			get { return m_WHCount; }
			set { m_WHCount = value; }
		}

		public double WUCount
		{
			get { return m_WUCount; }
			set { m_WUCount = value; }
		}

		public string WUIndicator
		{
			get { return m_WUIndicator; }
			set { m_WUIndicator = value; }
		}

		public Currency Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		public string AmountIndicator
		{
			get { return m_AmountIndicator; }
			set { m_AmountIndicator = value; }
		}

		public string DescriptionText
		{
			get { return m_DescriptionText; }
			set { m_DescriptionText = value; }
		}

		public int GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		public int ReferenceSequence
		{
			get { return m_ReferenceSequence; }
			set { m_ReferenceSequence = value; }
		}

		public RepairMethodEnum RepairMethod
		{
			get { return m_RepairMethod; }
			set { m_RepairMethod = value; }
		}
		#endregion
	}
}
