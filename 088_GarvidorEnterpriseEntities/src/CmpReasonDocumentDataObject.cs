/*
 * Carries just the OBID of a CmpReasonDocument, read from the entity's OBID on construction and
 * written to the target's OID.OBID by CopyBack.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  public class CmpReasonDocumentDataObject
  {
		public Guid OBID 
    { 
      get { return m_OBID; } 
      set { m_OBID = value; } 
    } private Guid m_OBID = Guid.Empty; 
    
    public CmpReasonDocumentDataObject(CmpReasonDocument copyFrom)
		{
      m_OBID = copyFrom.OBID; 
    }

    /// <summary>
    /// Leaves OBID at Guid.Empty until the setter assigns it.
    /// </summary>
    public CmpReasonDocumentDataObject()
    {
    }

    public void CopyBack(CmpReasonDocument copyTo)
    {
      copyTo.OID.OBID = m_OBID;
    }  
  }
}
