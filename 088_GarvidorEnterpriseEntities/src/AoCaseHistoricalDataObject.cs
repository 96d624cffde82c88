/*
 * Carries an AoCaseHistorical record's notes, original value and registration date with its OBID
 * as a serializable snapshot. The data constructor copies each value the record does not flag
 * null, and CopyBack writes all of them back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoCaseHistoricalDataObject
	{
		private string m_Notes;
		/// <summary>
		/// OriginalValue is kept as a string and passed through without parsing.
		/// </summary>
		private string m_OriginalValue;
		/// <summary>
		/// RegisteredDate holds DateTime.MinValue when not copied, and CopyBack writes that value
		/// to the entity.
		/// </summary>
		private DateTime m_RegisteredDate;
		
		/// <summary>
		/// Static Identity.
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// Data constructor.
		/// </summary>
		/// <param name="copyFrom">Entity to create this data object from.</param>
		public AoCaseHistoricalDataObject(AoCaseHistorical copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			if (!copyFrom.IsNull.OriginalValue) m_OriginalValue = copyFrom.OriginalValue;
			if (!copyFrom.IsNull.RegisteredDate) m_RegisteredDate = copyFrom.RegisteredDate;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoCaseHistoricalDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoCaseHistorical copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Notes = m_Notes;
			copyTo.OriginalValue = m_OriginalValue;
			copyTo.RegisteredDate = m_RegisteredDate;
		}
		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}
		public string OriginalValue
		{
			get { return m_OriginalValue; }
			set { m_OriginalValue = value; }
		}
		public DateTime RegisteredDate
		{
			get { return m_RegisteredDate; }
			set { m_RegisteredDate = value; }
		}
	}
}
