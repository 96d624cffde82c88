using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// A DataObject class for LocalNote.
  /// </summary>
  [Serializable()]
  public class LocalNoteDataObject
  {
    /// <summary>
    /// Create a (deep) copy of an LocalNote into a new dataObject.
    /// </summary>
    public LocalNoteDataObject(LocalNote copyFrom)
    {
      this.m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.DateCreated) this.m_DateCreated = copyFrom.DateCreated;
      if (!copyFrom.IsNull.Header) this.m_Header = copyFrom.Header;
      if (!copyFrom.IsNull.Text) this.m_Text = copyFrom.Text;
    }
    
    /// <summary>
    /// Create a dataObject while ignoring all values.
    /// </summary>
    public LocalNoteDataObject()
    {
    }
    
    /// <summary>
    /// Copy the dataObject into an existing LocalNote (copyTo). 
    /// </summary>
    public void CopyBack(LocalNote copyTo)
    {
        copyTo.OID.OBID = this.m_OBID;
        copyTo.DateCreated = this.m_DateCreated;
        copyTo.Header = this.m_Header;
        copyTo.Text = this.m_Text;
    }
    
    public System.Guid OBID 
    {
      get { return m_OBID; }
      set { m_OBID = value; }
    }
    private System.Guid m_OBID = System.Guid.Empty;

    public System.DateTime DateCreated 
    {
      get { return m_DateCreated; }
      set { m_DateCreated = value; }
    }
    private System.DateTime m_DateCreated;

    public string Header 
    {
      get { return m_Header; }
      set { m_Header = value; }
    }
    private string m_Header;

    public string Text 
    {
      get { return m_Text; }
      set { m_Text = value; }
    }
    private string m_Text;

  }
}
