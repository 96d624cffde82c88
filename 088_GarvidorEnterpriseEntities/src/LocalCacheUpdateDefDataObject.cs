using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// A DataObject class for LocalCacheUpdateDef.
  /// </summary>
  [Serializable()]
  public class LocalCacheUpdateDefDataObject
  {
    /// <summary>
    /// Create a (deep) copy of an LocalCacheUpdateDef into a new dataObject.
    /// </summary>
    public LocalCacheUpdateDefDataObject(LocalCacheUpdateDef copyFrom)
    {
      this.m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.FileData) this.m_FileData = copyFrom.FileData;
    }
    
    /// <summary>
    /// Create a dataObject while ignoring all values.
    /// </summary>
    public LocalCacheUpdateDefDataObject()
    {
    }
    
    /// <summary>
    /// Copy the dataObject into an existing LocalCacheUpdateDef (copyTo). 
    /// </summary>
    public void CopyBack(LocalCacheUpdateDef copyTo)
    {
        copyTo.OID.OBID = this.m_OBID;
        copyTo.FileData = this.m_FileData;
    }
    
    public System.Guid OBID 
    {
      get { return m_OBID; }
      set { m_OBID = value; }
    }
    private System.Guid m_OBID = System.Guid.Empty;

    public byte[] FileData 
    {
      get { return m_FileData; }
      set { m_FileData = value; }
    }
    private byte[] m_FileData;

  }
}
