/*
 * Holds a serializable copy of a RoleDefinition entity: its identifier, application name, company
 * code and role name. Values come in through the copying constructor or the setters and go back to
 * an entity through CopyBack, which assigns all four.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class RoleDefinitionDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_ApplicationName;

		private string m_CompanyCode;

		private string m_RoleName;

		/// <summary>
		/// Each string is copied only when the entity reports it as not null, and otherwise the
		/// field stays null.
		/// </summary>
		public RoleDefinitionDataObject(RoleDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.ApplicationName)) m_ApplicationName = copyFrom.ApplicationName;
			if (!(copyFrom.IsNull.CompanyCode)) m_CompanyCode = copyFrom.CompanyCode;
			if (!(copyFrom.IsNull.RoleName)) m_RoleName = copyFrom.RoleName;
		}

		public RoleDefinitionDataObject()
		{
		}

		public void CopyBack(RoleDefinition copyTo)
		{
			// This assigns the identifier through the OID member before the three strings.
			copyTo.OID.OBID = m_OBID;
			copyTo.ApplicationName = m_ApplicationName;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.RoleName = m_RoleName;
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

		// Property 'CompanyCode'
		public string CompanyCode
		{
			get
			{
				return m_CompanyCode;
			}
			set
			{
				m_CompanyCode = value;
			}
		}

		// Property 'RoleName'
		public string RoleName
		{
			get
			{
				return m_RoleName;
			}
			set
			{
				m_RoleName = value;
			}
		}
	}
}
