/*
 * Packs a Permission_Logo entity's identifier, icon image text, icon path and permission id into a
 * serializable object. The constructor copies the identifier always and the other three fields
 * only when they are not flagged null. CopyBack then writes all four into the target entity, with
 * the identifier going into its OID.
 */
using System;

using Garvidor.Common;
using Garvidor.Common.Log;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{

	#region Permission_LogoDataObject (serializable)
	[Serializable]
	public class Permission_LogoDataObject
	{ 	
		
		#region [ Constructors ]
		public Permission_LogoDataObject(Permission_Logo copyFrom)
		{ 
			m_OBID = copyFrom.OBID;                        			if (!(copyFrom.IsNull.IconImage)) m_IconImage = copyFrom.IconImage;		
			if (!(copyFrom.IsNull.IconPath)) m_IconPath = copyFrom.IconPath;		
			if (!(copyFrom.IsNull.PermissionId)) m_PermissionId = copyFrom.PermissionId;		
		} 		
			
		public Permission_LogoDataObject()
		{ } 		
		#endregion

		#region [ CopyBack ]
		public void CopyBack(Permission_Logo copyTo)
		{
		   copyTo.OID.OBID = m_OBID;   
		   // No null checks here: a string skipped by the constructor is written back as null, and
		   // a skipped PermissionId as Guid.Empty, the default of a Guid field.
		   copyTo.IconImage = m_IconImage;                 		   
		   copyTo.IconPath = m_IconPath;                 		   
		   copyTo.PermissionId = m_PermissionId;                 				
		}
		#endregion
		
		#region [ Properties ]

		public System.Guid OBID
		{
			get {return m_OBID; }
			set {m_OBID = value; }
		}		
		
		private System.Guid m_OBID = System.Guid.Empty;


        public string IconImage  
        {
            set { m_IconImage = value; } 
            get {  return m_IconImage; }
        }        
        private string m_IconImage;
    
        public string IconPath  
        {
            set { m_IconPath = value; } 
            get {  return m_IconPath; }
        }        
        private string m_IconPath;
    
        public System.Guid PermissionId  
        {
            set { m_PermissionId = value; } 
            get {  return m_PermissionId; }
        }        
        private System.Guid m_PermissionId;
    
		#endregion

	}
	#endregion
}
