/*
 * Carries a PermissionType entity's identifier, business role type, system-access flag, permission
 * and system as a serializable object. The copy constructor takes the identifier always and each
 * other field only when the entity's IsNull flags mark it as set. CopyBack writes every field back
 * into a target entity, placing the identifier in its OID.
 */
using System;

using Garvidor.Common;
using Garvidor.Common.Log;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{

	#region PermissionTypeDataObject (serializable)
	[Serializable]
	public class PermissionTypeDataObject
	{ 	
		
		#region [ Constructors ]
		public PermissionTypeDataObject(PermissionType copyFrom)
		{ 
			m_OBID = copyFrom.OBID;        			if (!(copyFrom.IsNull.BusRoleType)) m_BusRoleType = copyFrom.BusRoleType;		
			if (!(copyFrom.IsNull.IsSystemAccess)) m_IsSystemAccess = copyFrom.IsSystemAccess;		
			if (!(copyFrom.IsNull.Permission)) m_Permission = copyFrom.Permission;		
			if (!(copyFrom.IsNull.System)) m_System = copyFrom.System;		
		} 		
			
		public PermissionTypeDataObject()
		{ } 		
		#endregion

		#region [ CopyBack ]
		public void CopyBack(PermissionType copyTo)
		{
		   copyTo.OID.OBID = m_OBID;   
		   // These writes have no guards, so a field that was null in the source, and so skipped
		   // by the constructor, goes back as its default; IsSystemAccess, for example, arrives as
		   // false.
		   copyTo.BusRoleType = m_BusRoleType;                 		   
		   copyTo.IsSystemAccess = m_IsSystemAccess;                 		   
		   copyTo.Permission = m_Permission;                 		   
		   copyTo.System = m_System;                 				
		}
		#endregion
		
		#region [ Properties ]

		/// <summary>
		/// The global:: prefix is needed because inside this class the simple name System resolves
		/// to the System property below rather than to the namespace.
		/// </summary>
		public global::System.Guid OBID
		{
			get {return m_OBID; }
			set {m_OBID = value; }
		}		
		
		private global::System.Guid m_OBID = global::System.Guid.Empty;


        public AeeBusRoleTypeEnum BusRoleType  
        {
            set { m_BusRoleType = value; } 
            get {  return m_BusRoleType; }
        }        
        private AeeBusRoleTypeEnum m_BusRoleType;
    
        public bool IsSystemAccess  
        {
            set { m_IsSystemAccess = value; } 
            get {  return m_IsSystemAccess; }
        }        
        private bool m_IsSystemAccess;
    
        public PermissionTypeEnum Permission  
        {
            set { m_Permission = value; } 
            get {  return m_Permission; }
        }        
        private PermissionTypeEnum m_Permission;
    
        public SystemEnum System  
        {
            set { m_System = value; } 
            get {  return m_System; }
        }        
        private SystemEnum m_System;
    
		#endregion

	}
	#endregion
}
