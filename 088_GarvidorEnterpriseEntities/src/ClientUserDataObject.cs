/*
 * Carries only a client user's OBID: the ClientUser constructor reads it from the entity's OBID,
 * and CopyBack writes it into the target's OID.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  public class ClientUserDataObject
  {
		public Guid OBID 
    { 
      get { return m_OBID; } 
      set { m_OBID = value; } 
    } private Guid m_OBID = Guid.Empty; 
    
    public ClientUserDataObject(ClientUser copyFrom)
		{
      m_OBID = copyFrom.OBID; 
    }

    public ClientUserDataObject()
    {
    }

    /// <summary>
    /// Needs a non-null copyTo, and sets nothing but the identifier.
    /// </summary>
    public void CopyBack(ClientUser copyTo)
    {
      copyTo.OID.OBID = m_OBID;
    }  
  }
}
