/*
 * Holds a serializable copy of a Permission entity's identifier, application name and permission
 * name. Fill it from an entity with the copying constructor, adjust it through the setters, and
 * apply it to an entity with CopyBack.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class PermissionDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_ApplicationName;

		private string m_Name;

		public PermissionDataObject(Permission copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.ApplicationName)) m_ApplicationName = copyFrom.ApplicationName;
			if (!(copyFrom.IsNull.Name)) m_Name = copyFrom.Name;
		}

		public PermissionDataObject()
		{
		}

		public void CopyBack(Permission copyTo)
		{
			// The identifier is written to copyTo.OID.OBID, while the constructor reads it from
			// copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.ApplicationName = m_ApplicationName;
			copyTo.Name = m_Name;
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

		// Property 'ApplicationName'
		public string ApplicationName
		{
			get
			{
				return m_ApplicationName;
			}
			set
			{
				m_ApplicationName = value;
			}
		}

		// Property 'Name'
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
	}
}
