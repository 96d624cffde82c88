/*
 * Serializable copy of a record pairing a PropertyName with its CurrentValue, both strings. The
 * constructor copies in the fields that are set, and CopyBack writes both fields plus the
 * identifier back.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CtrlDefValuesByGrpDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		private System.String m_CurrentValue;
		private System.String m_PropertyName;
		
		public CtrlDefValuesByGrpDataObject(CtrlDefValuesByGrp copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.CurrentValue) m_CurrentValue = copyFrom.CurrentValue;
            if (!copyFrom.IsNull.PropertyName) m_PropertyName = copyFrom.PropertyName;
		}
		
		public CtrlDefValuesByGrpDataObject()
		{
			
		}
		
		/// <summary>
		/// Both fields are assigned even when null, so any value set on the target before this call
		/// is replaced.
		/// </summary>
		public void CopyBack(CtrlDefValuesByGrp copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.CurrentValue = m_CurrentValue;
            copyTo.PropertyName = m_PropertyName;
		}
		

		public string CurrentValue
		{
			get { return m_CurrentValue; }
			set { m_CurrentValue = value; }
		}
		
		public string PropertyName
		{
			get { return m_PropertyName; }
			set { m_PropertyName = value; }
		}
		

     }
}
