/*
 * Serializable copy of an ATRSOPhaseItem entity: a Closed flag, a current percentage, an end date,
 * the ImageAmount and ImagesAdded counts, and a last-update date. The entity constructor copies
 * OBID and each field that the entity does not flag as null. CopyBack writes every field to a
 * target entity.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOPhaseItemDataObject
	{
		private bool m_Closed;
		/// <summary>
		/// CurrentPct is a plain int, and nothing here keeps it within 0 to 100.
		/// </summary>
		private int m_CurrentPct;
		private System.DateTime m_EndDate;
		private int m_ImageAmount;
		private int m_ImagesAdded;
		private System.DateTime m_LastUpdateDate;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOPhaseItemDataObject(ATRSOPhaseItem copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Closed) m_Closed = copyFrom.Closed;
			if (!copyFrom.IsNull.CurrentPct) m_CurrentPct = copyFrom.CurrentPct;
			// A null EndDate stays DateTime.MinValue, so a loaded item without an end date reports
			// EndDate == DateTime.MinValue.
			if (!copyFrom.IsNull.EndDate) m_EndDate = copyFrom.EndDate;
			if (!copyFrom.IsNull.ImageAmount) m_ImageAmount = copyFrom.ImageAmount;
			if (!copyFrom.IsNull.LastUpdateDate) m_LastUpdateDate = copyFrom.LastUpdateDate;
			if (!copyFrom.IsNull.ImagesAdded) m_ImagesAdded = copyFrom.ImagesAdded;
			if (!copyFrom.IsNull.CurrentPct) m_CurrentPct = copyFrom.CurrentPct;
		}

		public ATRSOPhaseItemDataObject()
		{
		}

		public void CopyBack(ATRSOPhaseItem copyTo)
		{
			// Nothing here compares ImagesAdded with ImageAmount or ties Closed to CurrentPct;
			// every value is written as held.
			copyTo.OID.OBID = m_OBID;
			copyTo.Closed = m_Closed;
			copyTo.CurrentPct = m_CurrentPct;
			copyTo.EndDate = m_EndDate;
			copyTo.ImageAmount = m_ImageAmount;
			copyTo.LastUpdateDate = m_LastUpdateDate;
			copyTo.ImagesAdded = m_ImagesAdded;
			copyTo.CurrentPct = m_CurrentPct;
		}


		public bool Closed
		{
			get{ return m_Closed; }
			set{ m_Closed = value;}
		}

		public int CurrentPct
		{
			get{ return m_CurrentPct; }
			set{ m_CurrentPct = value;}
		}

		public System.DateTime EndDate
		{
			get{ return m_EndDate; }
			set{ m_EndDate = value;}
		}

		public int ImageAmount
		{
			get{ return m_ImageAmount; }
			set{ m_ImageAmount = value;}
		}

		public int ImagesAdded
		{
			get{ return m_ImagesAdded; }
			set{ m_ImagesAdded = value;}
		}

		public System.DateTime LastUpdateDate
		{
			get{ return m_LastUpdateDate; }
			set{ m_LastUpdateDate = value;}
		}

	}
}
