using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// A DataObject class for LoginData.
  /// </summary>
  [Serializable()]
  public class LoginDataDataObject
  {
    /// <summary>
    /// Create a (deep) copy of an LoginData into a new dataObject.
    /// </summary>
    public LoginDataDataObject(LoginData copyFrom)
    {
      this.m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.TerminalID) this.m_TerminalID = copyFrom.TerminalID;
      if (!copyFrom.IsNull.UserHasEmail) this.m_UserHasEmail = copyFrom.UserHasEmail;
    }
    
    /// <summary>
    /// Create a dataObject while ignoring all values.
    /// </summary>
    public LoginDataDataObject()
    {
    }
    
    /// <summary>
    /// Copy the dataObject into an existing LoginData (copyTo). 
    /// </summary>
    public void CopyBack(LoginData copyTo)
    {
        copyTo.OID.OBID = this.m_OBID;
        copyTo.TerminalID = this.m_TerminalID;
        copyTo.UserHasEmail = this.m_UserHasEmail;
    }
    
    public System.Guid OBID 
    {
      get { return m_OBID; }
      set { m_OBID = value; }
    }
    private System.Guid m_OBID = System.Guid.Empty;

    public string TerminalID 
    {
      get { return m_TerminalID; }
      set { m_TerminalID = value; }
    }
    private string m_TerminalID;

    public bool UserHasEmail 
    {
      get { return m_UserHasEmail; }
      set { m_UserHasEmail = value; }
    }
    private bool m_UserHasEmail;

  }
}
