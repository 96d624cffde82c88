/*
 * Carries one labour-totals row: authorised, calculated, opinion and overlap figures as doubles, a
 * Currency cost, an opinion flag and an integer WrkRef, all keyed by a Guid. The constructor
 * copies only the values that are not null on the record, and CopyBack writes all seven back.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class TTSLabourTotalsDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		private double m_Authorised;
		private double m_Calculated;
		private Garvidor.Common.BaseEntities.Currency m_Cost;
		private bool m_IsOpinion;
		private double m_Opinion;
		private double m_Overlap;
		private int m_WrkRef;


		/// <summary>
		/// If IsNull.IsOpinion is true, the flag stays false, and any null double or WrkRef stays
		/// 0. A row whose values are all null therefore comes back through CopyBack as zeros and
		/// false.
		/// </summary>
		public TTSLabourTotalsDataObject(TTSLabourTotals copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Authorised) this.m_Authorised = copyFrom.Authorised;
			if (!copyFrom.IsNull.Calculated) this.m_Calculated = copyFrom.Calculated;
			if (!copyFrom.IsNull.Cost) this.m_Cost = copyFrom.Cost;
			if (!copyFrom.IsNull.IsOpinion) this.m_IsOpinion = copyFrom.IsOpinion;
			if (!copyFrom.IsNull.Opinion) this.m_Opinion = copyFrom.Opinion;
			if (!copyFrom.IsNull.Overlap) this.m_Overlap = copyFrom.Overlap;
			if (!copyFrom.IsNull.WrkRef) this.m_WrkRef = copyFrom.WrkRef;
		}

		public TTSLabourTotalsDataObject() { }

		/// <summary>
		/// Sets the identifier through copyTo.OID.OBID rather than a direct OBID property, then
		/// assigns the seven values in declaration order.
		/// </summary>
		public void CopyBack(TTSLabourTotals copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Authorised = this.m_Authorised;
			copyTo.Calculated = this.m_Calculated;
			copyTo.Cost = this.m_Cost;
			copyTo.IsOpinion = this.m_IsOpinion;
			copyTo.Opinion = this.m_Opinion;
			copyTo.Overlap = this.m_Overlap;
			copyTo.WrkRef = this.m_WrkRef;
		}

		public double Authorised { get { return m_Authorised; } set { m_Authorised = value; } }
		public double Calculated { get { return m_Calculated; } set { m_Calculated = value; } }
		public Garvidor.Common.BaseEntities.Currency Cost { get { return m_Cost; } set { m_Cost = value; } }
		public bool IsOpinion { get { return m_IsOpinion; } set { m_IsOpinion = value; } }
		public double Opinion { get { return m_Opinion; } set { m_Opinion = value; } }
		public double Overlap { get { return m_Overlap; } set { m_Overlap = value; } }
		public int WrkRef { get { return m_WrkRef; } set { m_WrkRef = value; } }

	}
}
