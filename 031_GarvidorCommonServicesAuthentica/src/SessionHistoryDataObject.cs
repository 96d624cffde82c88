/*
 * Carries a SessionHistory entity's identifier, module and start time as a serializable object.
 * Fill it with the copying constructor, read or change it through the properties, and write it to
 * an entity with CopyBack.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class SessionHistoryDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// A null Module on the entity leaves this at the enum's zero value, which CopyBack then
		/// assigns.
		/// </summary>
		private ModuleEnum m_Module;

		private DateTime m_StartTime;

		public SessionHistoryDataObject(SessionHistory copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.Module)) m_Module = copyFrom.Module;
			if (!(copyFrom.IsNull.StartTime)) m_StartTime = copyFrom.StartTime;
		}

		public SessionHistoryDataObject()
		{
		}

		public void CopyBack(SessionHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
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
