/*
 * Carries a serializable copy of a VCRepairTypeTotals entity's identifier, part type and total
 * cost. The copy constructor fills it from an entity, and CopyBack writes the same three values
 * back.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.EntityManagement;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object class for entity VCRepairTypeTotals
	/// </summary> 
	[Serializable]
	public class VCRepairTypeTotalsDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// PartType and TotalCost are taken only when not flagged null; otherwise they stay at
		/// their defaults.
		/// </summary>
		public VCRepairTypeTotalsDataObject(VCRepairTypeTotals copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.PartType) m_PartType = copyFrom.PartType;
			if (!copyFrom.IsNull.TotalCost) m_TotalCost = copyFrom.TotalCost;
		}

		public VCRepairTypeTotalsDataObject() 
		{
		}

		/// <summary>
		/// Writes all three values unconditionally, with the identifier set through copyTo.OID.
		/// </summary>
		public void CopyBack(VCRepairTypeTotals copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PartType = m_PartType;
			copyTo.TotalCost = m_TotalCost;
		}

		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		private PartTypeEnum m_PartType;
		private Currency m_TotalCost;

		public PartTypeEnum PartType { get { return m_PartType; } set { m_PartType = value; } }
		public Currency TotalCost { get { return m_TotalCost; } set { m_TotalCost = value; } }
	}
}
