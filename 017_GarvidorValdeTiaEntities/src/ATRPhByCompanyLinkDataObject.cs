/*
 * Serializable copy of an ATRPhByCompanyLink entity. It holds three Guid keys (AeeBusRole_FK,
 * Current_FK and Link_FK), an Enabled flag, and create and last-update timestamps. The entity
 * constructor copies the non-null fields, and CopyBack assigns every field to a target entity.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRPhByCompanyLinkDataObject
	{
		private System.Guid m_AeeBusRole_FK;
		private System.DateTime m_CreateDate;
		private System.Guid m_Current_FK;
		private bool m_Enabled;
		private System.DateTime m_LastUpdateDate;
		private System.Guid m_Link_FK;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRPhByCompanyLinkDataObject(ATRPhByCompanyLink copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusRole_FK) m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;
			// A null date stays DateTime.MinValue. For example, an entity with no LastUpdateDate
			// gives LastUpdateDate == DateTime.MinValue here, and CopyBack later writes that value
			// to the entity.
			if (!copyFrom.IsNull.CreateDate) m_CreateDate = copyFrom.CreateDate;
			if (!copyFrom.IsNull.Current_FK) m_Current_FK = copyFrom.Current_FK;
			if (!copyFrom.IsNull.Enabled) m_Enabled = copyFrom.Enabled;
			if (!copyFrom.IsNull.LastUpdateDate) m_LastUpdateDate = copyFrom.LastUpdateDate;
			if (!copyFrom.IsNull.Link_FK) m_Link_FK = copyFrom.Link_FK;
		}

		public ATRPhByCompanyLinkDataObject()
		{
		}

		public void CopyBack(ATRPhByCompanyLink copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRole_FK = m_AeeBusRole_FK;
			// Dates pass through unchanged; nothing here sets CreateDate or LastUpdateDate to the
			// current time.
			copyTo.CreateDate = m_CreateDate;
			copyTo.Current_FK = m_Current_FK;
			copyTo.Enabled = m_Enabled;
			copyTo.LastUpdateDate = m_LastUpdateDate;
			copyTo.Link_FK = m_Link_FK;
		}


		public System.Guid AeeBusRole_FK
		{
			get{ return m_AeeBusRole_FK; }
			set{ m_AeeBusRole_FK = value;}
		}

		public System.DateTime CreateDate
		{
			get{ return m_CreateDate; }
			set{ m_CreateDate = value;}
		}

		public System.Guid Current_FK
		{
			get{ return m_Current_FK; }
			set{ m_Current_FK = value;}
		}

		public bool Enabled
		{
			get{ return m_Enabled; }
			set{ m_Enabled = value;}
		}

		public System.DateTime LastUpdateDate
		{
			get{ return m_LastUpdateDate; }
			set{ m_LastUpdateDate = value;}
		}

		public System.Guid Link_FK
		{
			get{ return m_Link_FK; }
			set{ m_Link_FK = value;}
		}

	}
}
