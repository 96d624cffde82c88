/*
 * Serializable copy of a CompanyCFGWizard. The constructor takes OBID plus Closed, LastUpdate and
 * WzdStep, skipping any that are flagged null. CopyBack writes all of them to the entity's OID and
 * properties.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  public class CompanyCFGWizardDataObject
  {
		public Guid OBID 
    { 
      get { return m_OBID; } 
      set { m_OBID = value; } 
    } private Guid m_OBID = Guid.Empty; 
    /// <summary>
    /// Closed is an int, left at 0 when the source flags it as null.
    /// </summary>
    private int m_Closed;
    private DateTime m_LastUpdate;
    private WzdTypeEnum m_WzdStep;

    public CompanyCFGWizardDataObject(CompanyCFGWizard copyFrom)
		{
      m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.Closed) m_Closed = copyFrom.Closed;
      if (!copyFrom.IsNull.LastUpdate) m_LastUpdate = copyFrom.LastUpdate;
      if (!copyFrom.IsNull.WzdStep) m_WzdStep = copyFrom.WzdStep;
    }

    public CompanyCFGWizardDataObject()
    {
    }

    /// <summary>
    /// A skipped LastUpdate comes back as DateTime.MinValue and a skipped WzdStep as the enum's
    /// zero value.
    /// </summary>
    public void CopyBack(CompanyCFGWizard copyTo)
    {
      copyTo.OID.OBID = m_OBID;
      copyTo.Closed = m_Closed;
      copyTo.LastUpdate = m_LastUpdate;
      copyTo.WzdStep = m_WzdStep;
    }

    public int Closed { get { return m_Closed; } set { m_Closed = value; }}
    public DateTime LastUpdate { get { return m_LastUpdate; } set { m_LastUpdate = value; }}
    public WzdTypeEnum WzdStep { get { return m_WzdStep; } set { m_WzdStep = value; }}
  }
}
