/*
 * Serializable copy of a CompanyImageType holding OBID and the IsActive and IsDefault flags. Its
 * constructor fills it from an entity, and CopyBack writes it back.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  public class CompanyImageTypeDataObject
  {
		public Guid OBID 
    { 
      get { return m_OBID; } 
      set { m_OBID = value; } 
    } private Guid m_OBID = Guid.Empty; 
    private bool m_IsActive;
    private bool m_IsDefault;

    /// <summary>
    /// A flag marked null stays false, so CopyBack sends false for it, and null and false cannot be
    /// told apart afterwards.
    /// </summary>
    public CompanyImageTypeDataObject(CompanyImageType copyFrom)
		{
      m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
      if (!copyFrom.IsNull.IsDefault) m_IsDefault = copyFrom.IsDefault;
    }

    public CompanyImageTypeDataObject()
    {
    }

    public void CopyBack(CompanyImageType copyTo)
    {
      copyTo.OID.OBID = m_OBID;
      copyTo.IsActive = m_IsActive;
      copyTo.IsDefault = m_IsDefault;
    }

    public bool IsActive { get { return m_IsActive; } set { m_IsActive = value; }}
    public bool IsDefault { get { return m_IsDefault; } set { m_IsDefault = value; }}
  }
}
