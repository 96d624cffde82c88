/*
 * Copies a salvage damage history entry, with its assessment key, created date and notes, from an
 * AoSlvgDamHist, and CopyBack writes it back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoSlvgDamHistDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Stays Guid.Empty when the source key is null.
		/// </summary>
		private Guid m_Assessment_FK;
		private DateTime m_CreatedDate;
		private string m_Notes;

		/// <summary>
		/// A null CreatedDate leaves DateTime.MinValue, and null Notes leave null.
		/// </summary>
		public AoSlvgDamHistDataObject(AoSlvgDamHist copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Assessment_FK) m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
		}
		public AoSlvgDamHistDataObject()
		{
		}

		/// <summary>
		/// Writes all three fields, so a missing key goes back as Guid.Empty.
		/// </summary>
		public void CopyBack(AoSlvgDamHist copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.Notes = m_Notes;
		}

		public Guid Assessment_FK
		{
			get { return m_Assessment_FK; }
			set { m_Assessment_FK = value; }
		}

		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}

		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}

	}
}
