/*
 * Serializable transfer copy of a log entry: the constructor takes EntryDate and Details from a
 * DREPG_LOG only where they are set, and CopyBack writes both plus the OBID back, so an unset
 * EntryDate returns as DateTime.MinValue and unset Details as null.
 */
using System;

namespace Garvidor.Architectural.DREPGEntities
{
	[Serializable]
	public class DREPG_LOGDataObject
	{
		private DateTime	m_EntryDate	;
		private string	m_Details	;
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		public DREPG_LOGDataObject(DREPG_LOG copyFrom)
		{			
			m_OBID = copyFrom.OBID;
			
			if (!copyFrom.IsNull.EntryDate) m_EntryDate = copyFrom.EntryDate;
			if (!copyFrom.IsNull.Details) m_Details = copyFrom.Details;
			
		}
		public DREPG_LOGDataObject() 
		{
	
		}
		public void CopyBack(DREPG_LOG copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.EntryDate = m_EntryDate;
			copyTo.Details = m_Details;
			
		}
		public DateTime EntryDate
		{
			get{return m_EntryDate;}
			set{m_EntryDate = value;}
		}
		public string Details
		{
			get{return m_Details;}
			set{m_Details = value;}
		}
	}
}
