/*
 * Carries one miscellaneous-totals row, keyed by a Guid: a part number, a Currency price and two
 * flags. The constructor skips values marked null on the record, and CopyBack writes all four
 * values and the identifier back.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class TTSMiscTotalsDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		private bool m_IsGenerated;
		private bool m_IsOpinion;
		private string m_PartNumber;
		private Garvidor.Common.BaseEntities.Currency m_Price;


		public TTSMiscTotalsDataObject(TTSMiscTotals copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null IsGenerated or IsOpinion leaves the flag false, so after CopyBack a flag that
			// was null on the source reads as false on the target.
			if (!copyFrom.IsNull.IsGenerated) this.m_IsGenerated = copyFrom.IsGenerated;
			if (!copyFrom.IsNull.IsOpinion) this.m_IsOpinion = copyFrom.IsOpinion;
			if (!copyFrom.IsNull.PartNumber) this.m_PartNumber = copyFrom.PartNumber;
			if (!copyFrom.IsNull.Price) this.m_Price = copyFrom.Price;
		}

		public TTSMiscTotalsDataObject() { }

		public void CopyBack(TTSMiscTotals copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.IsGenerated = this.m_IsGenerated;
			copyTo.IsOpinion = this.m_IsOpinion;
			copyTo.PartNumber = this.m_PartNumber;
			copyTo.Price = this.m_Price;
		}

		public bool IsGenerated { get { return m_IsGenerated; } set { m_IsGenerated = value; } }
		public bool IsOpinion { get { return m_IsOpinion; } set { m_IsOpinion = value; } }
		public string PartNumber { get { return m_PartNumber; } set { m_PartNumber = value; } }
		public Garvidor.Common.BaseEntities.Currency Price { get { return m_Price; } set { m_Price = value; } }

	}
}
