/*
 * Holds a serializable copy of a POC entity's identifier and contact type, filled from a POC by
 * the copy constructor and written back into one by CopyBack, so the values can travel without the
 * entity itself.
 */
using System;

using Garvidor.Common;
using Garvidor.Common.Log;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{

	#region POCDataObject (serializable)
	[Serializable]
	public class POCDataObject
	{ 	
		
		#region [ Constructors ]
		public POCDataObject(POC copyFrom)
		{ 
			m_OBID = copyFrom.OBID;                        			if (!(copyFrom.IsNull.ContactType)) m_ContactType = copyFrom.ContactType;		
		} 		
			
		public POCDataObject()
		{ } 		
		#endregion

		#region [ CopyBack ]
		public void CopyBack(POC copyTo)
		{
		   copyTo.OID.OBID = m_OBID;   
		   // An Uninitialised contact type is skipped, so the target keeps its own value instead
		   // of being overwritten with an unset one.
		   if (m_ContactType != ContactTypeEnum.Uninitialised) copyTo.ContactType = m_ContactType;                 				
		}
		#endregion
		
		#region [ Properties ]

		public System.Guid OBID
		{
			get {return m_OBID; }
			set {m_OBID = value; }
		}		
		
		private System.Guid m_OBID = System.Guid.Empty;


        public ContactTypeEnum ContactType  
        {
            set { m_ContactType = value; } 
            get {  return m_ContactType; }
        }        
        private ContactTypeEnum m_ContactType;
    
		#endregion

	}
	#endregion
}
