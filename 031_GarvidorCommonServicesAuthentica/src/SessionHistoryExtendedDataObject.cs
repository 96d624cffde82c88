/*
 * Carries a SessionHistoryExtended entity's identifier and module together with its start, end and
 * last-accessed times, in serializable form. The copying constructor copies each value that is not
 * null, the properties expose the values, and CopyBack assigns all five to an entity.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class SessionHistoryExtendedDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// The three DateTime fields stay DateTime.MinValue when the entity value is null, and in
		/// that case CopyBack writes MinValue rather than a null.
		/// </summary>
		private DateTime m_EndTime;

		private DateTime m_LastAccessed;

		/// <summary>
		/// This holds the zero value of ModuleEnum when the entity's Module is null.
		/// </summary>
		private ModuleEnum m_Module;

		private DateTime m_StartTime;

		public SessionHistoryExtendedDataObject(SessionHistoryExtended copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.EndTime)) m_EndTime = copyFrom.EndTime;
			if (!(copyFrom.IsNull.LastAccessed)) m_LastAccessed = copyFrom.LastAccessed;
			if (!(copyFrom.IsNull.Module)) m_Module = copyFrom.Module;
			if (!(copyFrom.IsNull.StartTime)) m_StartTime = copyFrom.StartTime;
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

		// Property 'OBID'
		public System.Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}

		// Property 'EndTime'
		public DateTime EndTime
		{
			get
			{
				return m_EndTime;
			}
			set
			{
				m_EndTime = value;
			}
		}

		// Property 'LastAccessed'
		public DateTime LastAccessed
		{
			get
			{
				return m_LastAccessed;
			}
			set
			{
				m_LastAccessed = value;
			}
		}

		// Property 'Module'
		public ModuleEnum Module
		{
			get
			{
				return m_Module;
			}
			set
			{
				m_Module = value;
			}
		}

		// Property 'StartTime'
		public DateTime StartTime
		{
			get
			{
				return m_StartTime;
			}
			set
			{
				m_StartTime = value;
			}
		}
	}
}
