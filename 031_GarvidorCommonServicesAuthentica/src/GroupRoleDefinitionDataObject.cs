/*
 * Keeps a serializable copy of a GroupRoleDefinition's identifier and four fields, filled by the
 * copying constructor and written back by CopyBack.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	public class GroupRoleDefinitionDataObject
	{


 
		/// <summary>
		/// Stays Guid.Empty after the parameterless constructor until OBID is set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		
		public Guid OBID
		{
		    get { return m_OBID; }
		    set { m_OBID = value; }
		} 
	
		public GroupRoleDefinitionDataObject() { }


		public GroupRoleDefinitionDataObject(GroupRoleDefinition copyFrom)
		{		
			m_OBID = copyFrom.OBID;

			// Copies a field only when its IsNull flag is false; otherwise the field keeps its
			// default, null for strings or false for the flag.
			if(!copyFrom.IsNull.ApplicationName)
				m_ApplicationName = copyFrom.ApplicationName;
			
			if(!copyFrom.IsNull.CascadeRolePermissions)
				m_CascadeRolePermissions = copyFrom.CascadeRolePermissions;
			
			if(!copyFrom.IsNull.CompanyCode)
				m_CompanyCode = copyFrom.CompanyCode;
			
			if(!copyFrom.IsNull.RoleName)
				m_RoleName = copyFrom.RoleName;
		}


		/// <summary>
		/// Writes every field unconditionally, so one skipped as null on the way in goes back as
		/// null or false; the identifier goes to copyTo.OID.OBID.
		/// </summary>
		public void CopyBack(GroupRoleDefinition copyTo)
		{		
			copyTo.OID.OBID = m_OBID;

			copyTo.ApplicationName = m_ApplicationName;
			
			copyTo.CascadeRolePermissions = m_CascadeRolePermissions;
			
			copyTo.CompanyCode = m_CompanyCode;
			
			copyTo.RoleName = m_RoleName;
			
		}

 			
		private string m_ApplicationName;
		public string ApplicationName
		{
		    get { return m_ApplicationName; }
		    set { m_ApplicationName = value; }
		} 

 			
		private bool m_CascadeRolePermissions;
		public bool CascadeRolePermissions
		{
		    get { return m_CascadeRolePermissions; }
		    set { m_CascadeRolePermissions = value; }
		} 

 			
		private string m_CompanyCode;
		public string CompanyCode
		{
		    get { return m_CompanyCode; }
		    set { m_CompanyCode = value; }
		} 

 			
		private string m_RoleName;
		public string RoleName
		{
		    get { return m_RoleName; }
		    set { m_RoleName = value; }
		} 
	
	
	}
}
