/*
 * Holds an INP_BODYSHOP record as a serializable snapshot of ten string fields plus an id. The
 * constructor copies only the fields whose IsNull flag is clear, and CopyBack assigns every field
 * back without checks. Data and flow are the same as for the injured-person snapshot, so a round
 * trip can turn an unset field into an explicit null.
 */
namespace Garvidor.Enterprise.Entities
{
  using System;
  using Garvidor.Common;
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.BaseContracts;

  #region DataObject
  /// <summary>
  /// Contains all the data of an instance of the INP_BODYSHOP class.
  /// </summary>
  [Serializable()]
  public class INP_BODYSHOPDataObject
  {
    #region Fields

    /// <summary>
    /// Every string starts as null and keeps null when the matching source field is flagged null.
    /// </summary>
    private string m_City = default(string);
    private string m_Email = default(string);
    private string m_Imgi_Code = default(string);
    private string m_Imgi_Name = default(string);
    private string m_Name = default(string);
    private string m_Neighborhoof = default(string);
    private string m_Received = default(string);
    private string m_RFC = default(string);
    private string m_State = default(string);
    private string m_Zipcode = default(string);

    /// <summary>Object identification</summary>
    public Guid OBID
    {
      get { return m_OBID; }
      set { m_OBID = value; }
    }
    /// <summary>
    /// Guid.Empty until set from an entity or through the OBID setter.
    /// </summary>
    private Guid             m_OBID = Guid.Empty;
    #endregion

    #region Constructor
    /// <summary>
    /// Reads the identity from copyFrom.OBID, then copies each field only if it is not flagged
    /// null; a null copyFrom throws NullReferenceException.
    /// </summary>
    public INP_BODYSHOPDataObject(INP_BODYSHOP copyFrom)
    {
      m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.City) m_City = copyFrom.City;
      if (!copyFrom.IsNull.Email) m_Email = copyFrom.Email;
      if (!copyFrom.IsNull.Imgi_Code) m_Imgi_Code = copyFrom.Imgi_Code;
      if (!copyFrom.IsNull.Imgi_Name) m_Imgi_Name = copyFrom.Imgi_Name;
      if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
      if (!copyFrom.IsNull.Neighborhoof) m_Neighborhoof = copyFrom.Neighborhoof;
      if (!copyFrom.IsNull.Received) m_Received = copyFrom.Received;
      if (!copyFrom.IsNull.RFC) m_RFC = copyFrom.RFC;
      if (!copyFrom.IsNull.State) m_State = copyFrom.State;
      if (!copyFrom.IsNull.Zipcode) m_Zipcode = copyFrom.Zipcode;
    }
    /// <summary>
    /// Creates an object with all fields null and OBID at Guid.Empty.
    /// </summary>
    public INP_BODYSHOPDataObject()
    {
    }
    #endregion

    #region CopyBack
    /// <summary>
    /// Overwrites every field on copyTo, including ones the constructor skipped, which are then
    /// assigned null.
    /// </summary>
    public void CopyBack(INP_BODYSHOP copyTo)
    {
      // The identity goes through copyTo.OID, the reverse of how the constructor read it.
      copyTo.OID.OBID = m_OBID;
      copyTo.City = m_City;
      copyTo.Email = m_Email;
      copyTo.Imgi_Code = m_Imgi_Code;
      copyTo.Imgi_Name = m_Imgi_Name;
      copyTo.Name = m_Name;
      copyTo.Neighborhoof = m_Neighborhoof;
      copyTo.Received = m_Received;
      copyTo.RFC = m_RFC;
      copyTo.State = m_State;
      copyTo.Zipcode = m_Zipcode;
    }
    #endregion

    #region Properties
    public          string                    City
    {
      get { return m_City; }
      set { m_City = value; }
    }
    public          string                    Email
    {
      get { return m_Email; }
      set { m_Email = value; }
    }
    public          string                    Imgi_Code
    {
      get { return m_Imgi_Code; }
      set { m_Imgi_Code = value; }
    }
    public          string                    Imgi_Name
    {
      get { return m_Imgi_Name; }
      set { m_Imgi_Name = value; }
    }
    public          string                    Name
    {
      get { return m_Name; }
      set { m_Name = value; }
    }
    public          string                    Neighborhoof
    {
      get { return m_Neighborhoof; }
      set { m_Neighborhoof = value; }
    }
    public          string                    Received
    {
      get { return m_Received; }
      set { m_Received = value; }
    }
    public          string                    RFC
    {
      get { return m_RFC; }
      set { m_RFC = value; }
    }
    public          string                    State
    {
      get { return m_State; }
      set { m_State = value; }
    }
    public          string                    Zipcode
    {
      get { return m_Zipcode; }
      set { m_Zipcode = value; }
    }
    #endregion

  } 
  #endregion
  
}
