/*
 * Serializable copy of a screen-element record: element type, label, parent URL, selector and
 * system. The copying constructor skips any field whose IsNull flag is set, which leaves null
 * strings and zero-valued enums. CopyBack writes every field and the identifier into a target
 * record.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CsElementDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		/// <summary>
		/// Both enum fields default to their zero value when the source leaves them unset.
		/// </summary>
		private CsElementTypeEnum m_ElementType;
		private System.String m_Label;
		private System.String m_ParentUrl;
		/// <summary>
		/// ParentUrl and Selector are kept as plain strings; nothing here checks or parses them.
		/// </summary>
		private System.String m_Selector;
		private SystemEnum m_System;
		
		public CsElementDataObject(CsElement copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.ElementType) m_ElementType = copyFrom.ElementType;
            if (!copyFrom.IsNull.Label) m_Label = copyFrom.Label;
            if (!copyFrom.IsNull.ParentUrl) m_ParentUrl = copyFrom.ParentUrl;
            if (!copyFrom.IsNull.Selector) m_Selector = copyFrom.Selector;
            if (!copyFrom.IsNull.System) m_System = copyFrom.System;
		}
		
		public CsElementDataObject()
		{
			
		}
		
		/// <summary>
		/// Overwrites all five target fields, so unset source fields arrive as null or as the enum
		/// zero value.
		/// </summary>
		public void CopyBack(CsElement copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.ElementType = m_ElementType;
            copyTo.Label = m_Label;
            copyTo.ParentUrl = m_ParentUrl;
            copyTo.Selector = m_Selector;
            copyTo.System = m_System;
		}
		

		public CsElementTypeEnum ElementType
		{
			get { return m_ElementType; }
			set { m_ElementType = value; }
		}
		
		public string Label
		{
			get { return m_Label; }
			set { m_Label = value; }
		}
		
		public string ParentUrl
		{
			get { return m_ParentUrl; }
			set { m_ParentUrl = value; }
		}
		
		public string Selector
		{
			get { return m_Selector; }
			set { m_Selector = value; }
		}
		
		public SystemEnum System
		{
			get { return m_System; }
			set { m_System = value; }
		}
		

     }
}
