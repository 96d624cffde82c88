/*
 * Carries a serializable copy of a WELMELIOExclusions entity's OBID and three string fields. The
 * constructor copies each string only when its IsNull flag is false. CopyBack writes all four
 * values back with no checks.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class WELMELIOExclusionsDataObject
    {
        private Guid m_OBID = Guid.Empty;
        private string m_CompanyCode;
        private string m_Description;
        private string m_ExternalCode;
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
       
        /// <summary>
        /// copyFrom must not be null. A field flagged null in the source leaves its member null,
        /// while OBID is copied without any check.
        /// </summary>
        public WELMELIOExclusionsDataObject(WELMELIOExclusions copyFrom)
        {
          m_OBID = copyFrom.OBID;
          if(!copyFrom.IsNull.CompanyCode) m_CompanyCode = copyFrom.CompanyCode;
          if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
          if(!copyFrom.IsNull.ExternalCode) m_ExternalCode = copyFrom.ExternalCode;
        }
      
        public WELMELIOExclusionsDataObject()
        {
        }
        
        /// <summary>
        /// Writes the identity through copyTo.OID.OBID, so it goes back by a different path than it
        /// came in on. It also assigns every string, null ones included.
        /// </summary>
        public void CopyBack(WELMELIOExclusions copyTo) 
        {
          copyTo.OID.OBID = m_OBID;
          copyTo.CompanyCode = m_CompanyCode;
          copyTo.Description = m_Description;
          copyTo.ExternalCode = m_ExternalCode;
        }
        public string CompanyCode
        {
            get { return m_CompanyCode; }
            set {  m_CompanyCode = value; }
        }
        public string Description
        {
            get { return m_Description; }
            set {  m_Description = value; }
        }
        public string ExternalCode
        {
            get { return m_ExternalCode; }
            set {  m_ExternalCode = value; }
        }
    } 
}
