/*
 * Serializable copy of a CofreSend holding OBID, SystemName and VIN. The constructor copies the
 * two strings only when their IsNull flags are false, and CopyBack writes all three back to an
 * entity.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  public class CofreSendDataObject
  {
		public Guid OBID 
    { 
      get { return m_OBID; } 
      set { m_OBID = value; } 
    } private Guid m_OBID = Guid.Empty; 
    private string m_SystemName;
    private string m_VIN;

    /// <summary>
    /// A null-flagged string stays null here, and CopyBack passes it back as null.
    /// </summary>
    public CofreSendDataObject(CofreSend copyFrom)
		{
      m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.SystemName) m_SystemName = copyFrom.SystemName;
      if (!copyFrom.IsNull.VIN) m_VIN = copyFrom.VIN;
    }

    public CofreSendDataObject()
    {
    }

    public void CopyBack(CofreSend copyTo)
    {
      copyTo.OID.OBID = m_OBID;
      copyTo.SystemName = m_SystemName;
      copyTo.VIN = m_VIN;
    }

    public string SystemName { get { return m_SystemName; } set { m_SystemName = value; }}
    public string VIN { get { return m_VIN; } set { m_VIN = value; }}
  }
}
