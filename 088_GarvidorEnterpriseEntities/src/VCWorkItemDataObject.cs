/*
 * Holds a serializable snapshot of a VCWorkItem. It carries the identifier, code text, WU count
 * and indicator, amount, amount indicator and description, plus the six fields GuideNumber through
 * VCStatus also found in VCPartDataObject. Values enter through the copy constructor, sit in
 * private fields behind plain properties, and leave through CopyBack onto a target entity. No
 * conversion, rounding or validation happens in either direction.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.EntityManagement;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object class for entity VCWorkItem
	/// </summary> 
	[Serializable]
	public class VCWorkItemDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// OBID is read without a check, and every other field is taken only when copyFrom reports
		/// it as not null. Otherwise the field keeps its default, so a null WUCount leaves
		/// m_WUCount at 0.0 and a null CodeText leaves it null.
		/// </summary>
		public VCWorkItemDataObject(VCWorkItem copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CodeText) m_CodeText = copyFrom.CodeText;
			if (!copyFrom.IsNull.WUCount) m_WUCount = copyFrom.WUCount;
			if (!copyFrom.IsNull.WUIndicator) m_WUIndicator = copyFrom.WUIndicator;
			m_OBID = copyFrom.OBID;
			// This group covers the amount, the texts and the shared part fields under the same
			// null-flag rule.
			if (!copyFrom.IsNull.Amount) m_Amount = copyFrom.Amount;
			if (!copyFrom.IsNull.AmountIndicator) m_AmountIndicator = copyFrom.AmountIndicator;
			if (!copyFrom.IsNull.DescriptionText) m_DescriptionText = copyFrom.DescriptionText;
			if (!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
			if (!copyFrom.IsNull.RegNum) m_RegNum = copyFrom.RegNum;
			if (!copyFrom.IsNull.RegOrder) m_RegOrder = copyFrom.RegOrder;
			if (!copyFrom.IsNull.RepairMethod) m_RepairMethod = copyFrom.RepairMethod;
			if (!copyFrom.IsNull.VCStatus) m_VCStatus = copyFrom.VCStatus;
		}

		/// <summary>
		/// Yields OBID Guid.Empty and every field at its default, for filling through the
		/// properties.
		/// </summary>
		public VCWorkItemDataObject() 
		{
		}

		/// <summary>
		/// Assigns the identifier and all twelve stored fields without null checks, with the
		/// identifier set through copyTo.OID.OBID. A field skipped on the way in is therefore
		/// written as its default.
		/// </summary>
		public void CopyBack(VCWorkItem copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CodeText = m_CodeText;
			copyTo.WUCount = m_WUCount;
			copyTo.WUIndicator = m_WUIndicator;
			copyTo.OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.AmountIndicator = m_AmountIndicator;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.RegNum = m_RegNum;
			copyTo.RegOrder = m_RegOrder;
			copyTo.RepairMethod = m_RepairMethod;
			copyTo.VCStatus = m_VCStatus;
		}

		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		private string m_CodeText;
		/// <summary>
		/// WUCount is a double, so a fractional count such as 1.5 passes through both copies
		/// unchanged.
		/// </summary>
		private double m_WUCount;
		private string m_WUIndicator;
		private Currency m_Amount;
		private string m_AmountIndicator;
		private string m_DescriptionText;
		private int m_GuideNumber;
		private int m_ReferenceSequence;
		private int m_RegNum;
		private int m_RegOrder;
		private RepairMethodEnum m_RepairMethod;
		private VCStatusEnum m_VCStatus;

		public string CodeText { get { return m_CodeText; } set { m_CodeText = value; } }
		public double WUCount { get { return m_WUCount; } set { m_WUCount = value; } }
		public string WUIndicator { get { return m_WUIndicator; } set { m_WUIndicator = value; } }
		public Currency Amount { get { return m_Amount; } set { m_Amount = value; } }
		public string AmountIndicator { get { return m_AmountIndicator; } set { m_AmountIndicator = value; } }
		public string DescriptionText { get { return m_DescriptionText; } set { m_DescriptionText = value; } }
		public int GuideNumber { get { return m_GuideNumber; } set { m_GuideNumber = value; } }
		public int ReferenceSequence { get { return m_ReferenceSequence; } set { m_ReferenceSequence = value; } }
		public int RegNum { get { return m_RegNum; } set { m_RegNum = value; } }
		public int RegOrder { get { return m_RegOrder; } set { m_RegOrder = value; } }
		public RepairMethodEnum RepairMethod { get { return m_RepairMethod; } set { m_RepairMethod = value; } }
		public VCStatusEnum VCStatus { get { return m_VCStatus; } set { m_VCStatus = value; } }
	}
}
