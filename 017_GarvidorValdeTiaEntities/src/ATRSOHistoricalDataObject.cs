/*
 * Serializable copy of an ATRSOHistorical entity, a history entry with a business-role key, an
 * event-type key, notes and a registration date. The entity constructor copies the non-null
 * fields, and CopyBack writes all of them to a target entity.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOHistoricalDataObject
	{
		private System.Guid m_AeeBusRole_FK;
		private System.Guid m_EventType_FK;
		private string m_Notes;
		private System.DateTime m_RegisteredDate;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOHistoricalDataObject(ATRSOHistorical copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusRole_FK) m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;
			if (!copyFrom.IsNull.EventType_FK) m_EventType_FK = copyFrom.EventType_FK;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			// A null RegisteredDate leaves DateTime.MinValue, and null Notes leave null.
			if (!copyFrom.IsNull.RegisteredDate) m_RegisteredDate = copyFrom.RegisteredDate;
		}

		public ATRSOHistoricalDataObject()
		{
		}

		/// <summary>
		/// Writes RegisteredDate as held; this object never stamps it with the current time, so the
		/// caller must set it before saving a new entry.
		/// </summary>
		public void CopyBack(ATRSOHistorical copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRole_FK = m_AeeBusRole_FK;
			copyTo.EventType_FK = m_EventType_FK;
			copyTo.Notes = m_Notes;
			copyTo.RegisteredDate = m_RegisteredDate;
		}


		public System.Guid AeeBusRole_FK
		{
			get{ return m_AeeBusRole_FK; }
			set{ m_AeeBusRole_FK = value;}
		}

		public System.Guid EventType_FK
		{
			get{ return m_EventType_FK; }
			set{ m_EventType_FK = value;}
		}

		public string Notes
		{
			get{ return m_Notes; }
			set{ m_Notes = value;}
		}

		public System.DateTime RegisteredDate
		{
			get{ return m_RegisteredDate; }
			set{ m_RegisteredDate = value;}
		}

	}
}
