/*
 * Holds a serializable snapshot of a VCValidPart. It carries the identifier, ten part-specific
 * amounts, texts and flags, and the six fields GuideNumber through VCStatus that VCPartDataObject
 * also carries. The copy constructor pulls values from an entity into the private fields, and
 * CopyBack pushes them onto a target entity, so an entity can be turned into this object and back.
 * Nothing here validates or converts a value, and each property is a plain pass-through to its
 * field.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.EntityManagement;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object class for entity VCValidPart
	/// </summary> 
	[Serializable]
	public class VCValidPartDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// OBID is copied without a check, and each of the sixteen other fields is copied only when
		/// its IsNull flag on copyFrom is false. A skipped field keeps its type default: null for
		/// the strings, false for IsCalmeZa and 0 for the ints. For example, a null
		/// BettermentDeductionPcnt reads as 0 here.
		/// </summary>
		public VCValidPartDataObject(VCValidPart copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Amount) m_Amount = copyFrom.Amount;
			if (!copyFrom.IsNull.AmountBINP) m_AmountBINP = copyFrom.AmountBINP;
			if (!copyFrom.IsNull.AmountIndicator) m_AmountIndicator = copyFrom.AmountIndicator;
			if (!copyFrom.IsNull.BettermentDeductionPcnt) m_BettermentDeductionPcnt = copyFrom.BettermentDeductionPcnt;
			if (!copyFrom.IsNull.ChangeAmount) m_ChangeAmount = copyFrom.ChangeAmount;
			if (!copyFrom.IsNull.DescriptionText) m_DescriptionText = copyFrom.DescriptionText;
			if (!copyFrom.IsNull.IsCalmeZa) m_IsCalmeZa = copyFrom.IsCalmeZa;
			if (!copyFrom.IsNull.MaterialType) m_MaterialType = copyFrom.MaterialType;
			if (!copyFrom.IsNull.OemAmt) m_OemAmt = copyFrom.OemAmt;
			if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
			m_OBID = copyFrom.OBID;
			// The second group holds the fields shared with VCPartDataObject and follows the same
			// null-flag rule.
			if (!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
			if (!copyFrom.IsNull.RegNum) m_RegNum = copyFrom.RegNum;
			if (!copyFrom.IsNull.RegOrder) m_RegOrder = copyFrom.RegOrder;
			if (!copyFrom.IsNull.RepairMethod) m_RepairMethod = copyFrom.RepairMethod;
			if (!copyFrom.IsNull.VCStatus) m_VCStatus = copyFrom.VCStatus;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and all sixteen fields at their defaults until the properties
		/// are set.
		/// </summary>
		public VCValidPartDataObject() 
		{
		}

		/// <summary>
		/// Writes every field onto copyTo with no null checks, so values that were null in the
		/// source entity arrive as defaults. For example, a DescriptionText that was null is
		/// written as null, and an unset OemAmt is written as default(Currency).
		/// </summary>
		public void CopyBack(VCValidPart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.AmountBINP = m_AmountBINP;
			copyTo.AmountIndicator = m_AmountIndicator;
			copyTo.BettermentDeductionPcnt = m_BettermentDeductionPcnt;
			copyTo.ChangeAmount = m_ChangeAmount;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.IsCalmeZa = m_IsCalmeZa;
			copyTo.MaterialType = m_MaterialType;
			copyTo.OemAmt = m_OemAmt;
			copyTo.PartNumber = m_PartNumber;
			copyTo.OID.OBID = m_OBID;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.RegNum = m_RegNum;
			copyTo.RegOrder = m_RegOrder;
			copyTo.RepairMethod = m_RepairMethod;
			copyTo.VCStatus = m_VCStatus;
		}

		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		private Currency m_Amount;
		private Currency m_AmountBINP;
		private string m_AmountIndicator;
		/// <summary>
		/// Plain int with no range check, so any value passes unchanged through both copies.
		/// </summary>
		private int m_BettermentDeductionPcnt;
		private Currency m_ChangeAmount;
		private string m_DescriptionText;
		/// <summary>
		/// After a round trip a false value and a null one look the same here, since both leave
		/// this field false.
		/// </summary>
		private bool m_IsCalmeZa;
		private MaterialTypeEnum m_MaterialType;
		private Currency m_OemAmt;
		private string m_PartNumber;
		private int m_GuideNumber;
		private int m_ReferenceSequence;
		private int m_RegNum;
		private int m_RegOrder;
		private RepairMethodEnum m_RepairMethod;
		private VCStatusEnum m_VCStatus;

		public Currency Amount { get { return m_Amount; } set { m_Amount = value; } }
		public Currency AmountBINP { get { return m_AmountBINP; } set { m_AmountBINP = value; } }
		public string AmountIndicator { get { return m_AmountIndicator; } set { m_AmountIndicator = value; } }
		public int BettermentDeductionPcnt { get { return m_BettermentDeductionPcnt; } set { m_BettermentDeductionPcnt = value; } }
		public Currency ChangeAmount { get { return m_ChangeAmount; } set { m_ChangeAmount = value; } }
		public string DescriptionText { get { return m_DescriptionText; } set { m_DescriptionText = value; } }
		public bool IsCalmeZa { get { return m_IsCalmeZa; } set { m_IsCalmeZa = value; } }
		public MaterialTypeEnum MaterialType { get { return m_MaterialType; } set { m_MaterialType = value; } }
		public Currency OemAmt { get { return m_OemAmt; } set { m_OemAmt = value; } }
		public string PartNumber { get { return m_PartNumber; } set { m_PartNumber = value; } }
		public int GuideNumber { get { return m_GuideNumber; } set { m_GuideNumber = value; } }
		public int ReferenceSequence { get { return m_ReferenceSequence; } set { m_ReferenceSequence = value; } }
		public int RegNum { get { return m_RegNum; } set { m_RegNum = value; } }
		public int RegOrder { get { return m_RegOrder; } set { m_RegOrder = value; } }
		public RepairMethodEnum RepairMethod { get { return m_RepairMethod; } set { m_RepairMethod = value; } }
		public VCStatusEnum VCStatus { get { return m_VCStatus; } set { m_VCStatus = value; } }
	}
}
