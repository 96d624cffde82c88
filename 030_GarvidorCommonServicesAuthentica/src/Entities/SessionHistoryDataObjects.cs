/*
 * Plain serializable copies of session history entities, in a basic form with module and start
 * time and an extended form that adds end time and last-accessed time. Each object is built from
 * its entity, taking only the fields the entity's IsNull flags mark as set, and writes every field
 * back through CopyBack. Fields skipped on the way in keep their type defaults, so a round trip
 * writes those defaults into the target entity.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region SessionHistoryDataObject	
	[Serializable]
	public class SessionHistoryDataObject
	{
		private ModuleEnum m_Module;
		private DateTime m_StartTime;
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// OBID is copied unconditionally and the other fields only when not flagged null. For a
		/// history with no StartTime set, m_StartTime stays DateTime.MinValue.
		/// </summary>
		public SessionHistoryDataObject(SessionHistory copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (copyFrom.IsNull.Module == false)				m_Module = copyFrom.Module;
			if (copyFrom.IsNull.StartTime == false)				m_StartTime = copyFrom.StartTime;
		}
	
		public SessionHistoryDataObject()
		{
		}
		
		/// <summary>
		/// Writes the identifier into the target's OID rather than its OBID property, then
		/// overwrites every field without checking IsNull.
		/// </summary>
		public void CopyBack(SessionHistory copyTo)										
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Module = m_Module;
			copyTo.StartTime = m_StartTime;
		}
		
		public ModuleEnum Module
		{
			get { return m_Module; }
			set { m_Module = value; }
		}
		
		public DateTime StartTime
		{
			get { return m_StartTime; }
			set { m_StartTime = value; }
		}
	}
	#endregion
	
	#region SessionHistoryExtendedDataObject
	[Serializable]
	public class SessionHistoryExtendedDataObject
	{
		private DateTime m_EndTime;
		private DateTime m_LastAccessed;
		private ModuleEnum m_Module;
		private DateTime m_StartTime;
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Same rule as the basic form, applied to four fields.
		/// </summary>
		public SessionHistoryExtendedDataObject(SessionHistoryExtended copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (copyFrom.IsNull.EndTime == false)				m_EndTime = copyFrom.EndTime;
			if (copyFrom.IsNull.LastAccessed == false)				m_LastAccessed = copyFrom.LastAccessed;
			if (copyFrom.IsNull.Module == false)				m_Module = copyFrom.Module;
			if (copyFrom.IsNull.StartTime == false)				m_StartTime = copyFrom.StartTime;
		}
	
		public SessionHistoryExtendedDataObject()
		{
		}
		
		public void CopyBack(SessionHistoryExtended copyTo)										
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.EndTime = m_EndTime;
			copyTo.LastAccessed = m_LastAccessed;
			copyTo.Module = m_Module;
			copyTo.StartTime = m_StartTime;
		}
		
		public DateTime EndTime
		{
			get { return m_EndTime; }
			set { m_EndTime = value; }
		}
		
		public DateTime LastAccessed
		{
			get { return m_LastAccessed; }
			set { m_LastAccessed = value; }
		}
		
		public ModuleEnum Module
		{
			get { return m_Module; }
			set { m_Module = value; }
		}
		
		public DateTime StartTime
		{
			get { return m_StartTime; }
			set { m_StartTime = value; }
		}
	}
	#endregion
}
