/*
 * Serializable copy of an ATRSOLog entity, which records one change: the field name, its old and
 * new values as strings, the parent view, the log date and the business-role key. The entity
 * constructor takes the non-null fields from an entity, and CopyBack assigns every field to a
 * target entity.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOLogDataObject
	{
		private System.Guid m_AeeBusRole_FK;
		private string m_FieldName;
		private System.DateTime m_LogDate;
		private string m_NewValue;
		private string m_OldValue;
		private string m_ParentView;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOLogDataObject(ATRSOLog copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusRole_FK) m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;
			if (!copyFrom.IsNull.FieldName) m_FieldName = copyFrom.FieldName;
			if (!copyFrom.IsNull.LogDate) m_LogDate = copyFrom.LogDate;
			// Values are kept as the strings the entity holds, and a null NewValue or OldValue
			// stays null.
			if (!copyFrom.IsNull.NewValue) m_NewValue = copyFrom.NewValue;
			if (!copyFrom.IsNull.OldValue) m_OldValue = copyFrom.OldValue;
			if (!copyFrom.IsNull.ParentView) m_ParentView = copyFrom.ParentView;
		}

		public ATRSOLogDataObject()
		{
		}

		public void CopyBack(ATRSOLog copyTo)
		{
			// LogDate is copied as held; it is DateTime.MinValue if it was null on load, and
			// nothing here fills in the current time.
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRole_FK = m_AeeBusRole_FK;
			copyTo.FieldName = m_FieldName;
			copyTo.LogDate = m_LogDate;
			copyTo.NewValue = m_NewValue;
			copyTo.OldValue = m_OldValue;
			copyTo.ParentView = m_ParentView;
		}


		public System.Guid AeeBusRole_FK
		{
			get{ return m_AeeBusRole_FK; }
			set{ m_AeeBusRole_FK = value;}
		}

		public string FieldName
		{
			get{ return m_FieldName; }
			set{ m_FieldName = value;}
		}

		public System.DateTime LogDate
		{
			get{ return m_LogDate; }
			set{ m_LogDate = value;}
		}

		public string NewValue
		{
			get{ return m_NewValue; }
			set{ m_NewValue = value;}
		}

		public string OldValue
		{
			get{ return m_OldValue; }
			set{ m_OldValue = value;}
		}

		public string ParentView
		{
			get{ return m_ParentView; }
			set{ m_ParentView = value;}
		}

	}
}
