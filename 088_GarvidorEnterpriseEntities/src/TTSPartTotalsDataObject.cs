/*
 * Carries one part-totals row, keyed by a Guid: calculated, discount, final and opinion amounts as
 * Currency, an opinion flag and an integer PartType. The constructor copies a value only when the
 * record's IsNull flag for it is false, and CopyBack writes all six values and the identifier
 * back.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class TTSPartTotalsDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		private Garvidor.Common.BaseEntities.Currency m_Calculated;
		private Garvidor.Common.BaseEntities.Currency m_Discount;
		private Garvidor.Common.BaseEntities.Currency m_FinalCost;
		private bool m_IsOpinion;
		private Garvidor.Common.BaseEntities.Currency m_Opinion;
		/// <summary>
		/// A plain int copied unchanged; a null PartType on the record leaves 0 here, the same as a
		/// stored 0.
		/// </summary>
		private int m_PartType;


		public TTSPartTotalsDataObject(TTSPartTotals copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Calculated) this.m_Calculated = copyFrom.Calculated;
			if (!copyFrom.IsNull.Discount) this.m_Discount = copyFrom.Discount;
			if (!copyFrom.IsNull.FinalCost) this.m_FinalCost = copyFrom.FinalCost;
			if (!copyFrom.IsNull.IsOpinion) this.m_IsOpinion = copyFrom.IsOpinion;
			if (!copyFrom.IsNull.Opinion) this.m_Opinion = copyFrom.Opinion;
			if (!copyFrom.IsNull.PartType) this.m_PartType = copyFrom.PartType;
		}

		public TTSPartTotalsDataObject() { }

		/// <summary>
		/// FinalCost is written exactly as held; nothing in this class recomputes it from
		/// Calculated and Discount.
		/// </summary>
		public void CopyBack(TTSPartTotals copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Calculated = this.m_Calculated;
			copyTo.Discount = this.m_Discount;
			copyTo.FinalCost = this.m_FinalCost;
			copyTo.IsOpinion = this.m_IsOpinion;
			copyTo.Opinion = this.m_Opinion;
			copyTo.PartType = this.m_PartType;
		}

		public Garvidor.Common.BaseEntities.Currency Calculated { get { return m_Calculated; } set { m_Calculated = value; } }
		public Garvidor.Common.BaseEntities.Currency Discount { get { return m_Discount; } set { m_Discount = value; } }
		public Garvidor.Common.BaseEntities.Currency FinalCost { get { return m_FinalCost; } set { m_FinalCost = value; } }
		public bool IsOpinion { get { return m_IsOpinion; } set { m_IsOpinion = value; } }
		public Garvidor.Common.BaseEntities.Currency Opinion { get { return m_Opinion; } set { m_Opinion = value; } }
		public int PartType { get { return m_PartType; } set { m_PartType = value; } }

	}
}
