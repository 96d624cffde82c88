/*
 * Holds an injured person's record as a serializable snapshot. The converting constructor reads an
 * Injured entity and copies only the fields whose IsNull flag is clear. CopyBack then writes every
 * stored value onto a target entity. The snapshot keeps no link to its source, so later changes on
 * either side are not seen by the other.
 */
namespace Garvidor.Enterprise.Entities
{
  using System;
  using Garvidor.Common;
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.BaseContracts;

  #region DataObject
  /// <summary>
  /// Contains all the data of an instance of the Injured class.
  /// </summary>
  [Serializable()]
  public class InjuredDataObject
  {
    #region Fields

    /// <summary>
    /// String fields start as null and stay null when the source flags them as null.
    /// </summary>
    private string m_Address = default(string);
    /// <summary>
    /// Stays DateTime.MinValue when the source BirthDate is flagged null, which looks the same as a
    /// real birth date of that value; likewise ContactType keeps the enum's zero value.
    /// </summary>
    private DateTime m_BirthDate = default(DateTime);
    private ContactTypeEnum m_ContactType = default(ContactTypeEnum);
    private string m_Description = default(string);
    private string m_FirstName = default(string);
    private string m_LastName = default(string);
    private string m_LegalCertificate = default(string);
    private string m_TelBusiness = default(string);
    private string m_TelHome = default(string);
    private string m_TelMobile = default(string);

    /// <summary>Object identification</summary>
    public Guid OBID
    {
      get { return m_OBID; }
      set { m_OBID = value; }
    }
    /// <summary>
    /// Guid.Empty until a source entity or the setter supplies an id.
    /// </summary>
    private Guid             m_OBID = Guid.Empty;
    #endregion

    #region Constructor
    /// <summary>
    /// Takes the identity from copyFrom.OBID, then copies each field only if its IsNull check is
    /// clear; a null copyFrom throws NullReferenceException on the first line.
    /// </summary>
    public InjuredDataObject(Injured copyFrom)
    {
      m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.FirstName) m_FirstName = copyFrom.FirstName;
      if (!copyFrom.IsNull.LastName) m_LastName = copyFrom.LastName;
      if (!copyFrom.IsNull.LegalCertificate) m_LegalCertificate = copyFrom.LegalCertificate;
      if (!copyFrom.IsNull.BirthDate) m_BirthDate = copyFrom.BirthDate;
      if (!copyFrom.IsNull.Address) m_Address = copyFrom.Address;
      if (!copyFrom.IsNull.TelHome) m_TelHome = copyFrom.TelHome;
      if (!copyFrom.IsNull.TelMobile) m_TelMobile = copyFrom.TelMobile;
      if (!copyFrom.IsNull.TelBusiness) m_TelBusiness = copyFrom.TelBusiness;
      if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
      if (!copyFrom.IsNull.ContactType) m_ContactType = copyFrom.ContactType;
    }
    /// <summary>
    /// Leaves every field at its default, so copying such an object back clears the entity's
    /// values.
    /// </summary>
    public InjuredDataObject()
    {
    }
    #endregion

    #region CopyBack
    /// <summary>
    /// Assigns all fields with no IsNull checks, so a field skipped by the constructor is written
    /// as its default (null, DateTime.MinValue or the zero enum value) instead of being left alone
    /// on copyTo.
    /// </summary>
    public void CopyBack(Injured copyTo)
    {
      // The identity is written through copyTo.OID, whereas the constructor read it from
      // copyFrom.OBID.
      copyTo.OID.OBID = m_OBID;
      copyTo.FirstName = m_FirstName;
      copyTo.LastName = m_LastName;
      copyTo.LegalCertificate = m_LegalCertificate;
      copyTo.BirthDate = m_BirthDate;
      copyTo.Address = m_Address;
      copyTo.TelHome = m_TelHome;
      copyTo.TelMobile = m_TelMobile;
      copyTo.TelBusiness = m_TelBusiness;
      copyTo.Description = m_Description;
      copyTo.ContactType = m_ContactType;
    }
    #endregion

    #region Properties
    public          string                    Address
    {
      get { return m_Address; }
      set { m_Address = value; }
    }
    public          DateTime                  BirthDate
    {
      get { return m_BirthDate; }
      set { m_BirthDate = value; }
    }
    public          ContactTypeEnum           ContactType
    {
      get { return m_ContactType; }
      set { m_ContactType = value; }
    }
    public          string                    Description
    {
      get { return m_Description; }
      set { m_Description = value; }
    }
    public          string                    FirstName
    {
      get { return m_FirstName; }
      set { m_FirstName = value; }
    }
    public          string                    LastName
    {
      get { return m_LastName; }
      set { m_LastName = value; }
    }
    public          string                    LegalCertificate
    {
      get { return m_LegalCertificate; }
      set { m_LegalCertificate = value; }
    }
    public          string                    TelBusiness
    {
      get { return m_TelBusiness; }
      set { m_TelBusiness = value; }
    }
    public          string                    TelHome
    {
      get { return m_TelHome; }
      set { m_TelHome = value; }
    }
    public          string                    TelMobile
    {
      get { return m_TelMobile; }
      set { m_TelMobile = value; }
    }
    #endregion

  } 
  #endregion
  
}
