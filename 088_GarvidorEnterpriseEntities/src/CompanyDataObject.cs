/*
 * Serializable copy of a Company with OBID, Company_Key and Company_Name. The entity constructor
 * copies each name field only when its IsNull flag is false, and CopyBack writes all three back.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  public class CompanyDataObject
  {
		public Guid OBID 
    { 
      get { return m_OBID; } 
      set { m_OBID = value; } 
    } private Guid m_OBID = Guid.Empty; 
    private string m_Company_Key;
    private string m_Company_Name;

    public CompanyDataObject(Company copyFrom)
		{
      m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.Company_Key) m_Company_Key = copyFrom.Company_Key;
      if (!copyFrom.IsNull.Company_Name) m_Company_Name = copyFrom.Company_Name;
    }

    public CompanyDataObject()
    {
    }

    /// <summary>
    /// Writes unconditionally, so a key skipped as null reaches the entity as null. copyTo and its
    /// OID must be non-null.
    /// </summary>
    public void CopyBack(Company copyTo)
    {
      copyTo.OID.OBID = m_OBID;
      copyTo.Company_Key = m_Company_Key;
      copyTo.Company_Name = m_Company_Name;
    }

    public string Company_Key { get { return m_Company_Key; } set { m_Company_Key = value; }}
    public string Company_Name { get { return m_Company_Name; } set { m_Company_Name = value; }}
  }
}
