/*
 * Moves a report element's identifier and sequence number between a stored ReportElement and a
 * serializable object: the constructor copies them in and CopyBack writes them out.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// DataObject designed to serialize ReportElement data.
	/// </summary>
	[Serializable]
	public class ReportElementDataObject
	{
		private Guid m_OBID = Guid.Empty;		
		private int m_SequenceNumber;

		/// <summary> Object identification value </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set {m_OBID = value;}
		}		
		/// <summary>
		/// Initialize a ReportElementDataObject by providing another extant object from which to copy property values.
		/// </summary>
		/// <param name="copyFrom">ReportElement object from which to copy member values into this ones.</param>
		public ReportElementDataObject(ReportElement copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// If the record's SequenceNumber is null, the field stays 0 and CopyBack later writes
			// 0, so a null source and a real zero end up the same.
			if(!copyFrom.IsNull.SequenceNumber) 
				m_SequenceNumber = copyFrom.SequenceNumber;
		}
		/// <summary>
		/// Initialize a ReportElementDataObject with default values.
		/// </summary>
		public ReportElementDataObject()
		{
		}
		/// <summary>
		/// Copy member values from this object back to the provided ReportElement object
		/// </summary>
		/// <param name="copyTo">Copy this object's member values to this ReportElement object.</param>
		public void CopyBack(ReportElement copyTo)
		{
			// With the parameterless constructor this is Guid.Empty unless OBID was set first.
			copyTo.OID.OBID = m_OBID;
			copyTo.SequenceNumber = m_SequenceNumber;
		}
		// Property SequenceNumber
		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}
	}
}
