/*
 * Serializable copy of a definition record with Code, Description and a SystemEnum value. The
 * constructor copies set fields only, and CopyBack writes all of them, plus the identifier, into a
 * target record.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CsDefinitionDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		private System.String m_Code;
		private System.String m_Description;
		/// <summary>
		/// When the source leaves it unset, this holds the enum's zero value, which CopyBack then
		/// writes to the target as if it had been chosen.
		/// </summary>
		private SystemEnum m_System;
		
		/// <summary>
		/// Strings the source leaves unset stay null here.
		/// </summary>
		public CsDefinitionDataObject(CsDefinition copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
            if (!copyFrom.IsNull.System) m_System = copyFrom.System;
		}
		
		public CsDefinitionDataObject()
		{
			
		}
		
		/// <summary>
		/// The identifier goes to copyTo.OID.OBID, while it was read from copyFrom.OBID.
		/// </summary>
		public void CopyBack(CsDefinition copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.Code = m_Code;
            copyTo.Description = m_Description;
            copyTo.System = m_System;
		}
		

		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}
		
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		
		public SystemEnum System
		{
			get { return m_System; }
			set { m_System = value; }
		}
		

     }
}
