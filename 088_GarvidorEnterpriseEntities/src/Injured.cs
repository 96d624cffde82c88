using System;
using System.ComponentModel;
using Garvidor.Common.Contracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// A replica of the legacy India Injured Party.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "INJDET")]
    [Association("Injured", "Assessment", 1, AggregationType.None, false)]
  public class Injured : DocumentEntity
  {
    #region fields

    private InjuredIsNull m_IsNull;

    /// <summary>
    /// Returns an object containing information on whether or not a property value is Null
    /// </summary>
    public InjuredIsNull IsNull
    {
      get { return m_IsNull; }
    }

 
    #endregion

    #region construction/initialization

    /// <summary>
    /// Initialises the attribute metadata
    /// </summary>
    private void InitialiseAttributes()
    {
      this.AddAttributeInfo(Attribute.Address, 500, typeof(System.String));
      this.AddAttributeInfo(Attribute.BirthDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.ContactType, 0, typeof(Garvidor.Enterprise.Entities.ContactTypeEnum));
      this.AddAttributeInfo(Attribute.Description, 2000, typeof(System.String));
      this.AddAttributeInfo(Attribute.FirstName, 45, typeof(System.String));
      this.AddAttributeInfo(Attribute.LastName, 45, typeof(System.String));
      this.AddAttributeInfo(Attribute.LegalCertificate, 20, typeof(System.String));
      this.AddAttributeInfo(Attribute.TelBusiness, 18, typeof(System.String));
      this.AddAttributeInfo(Attribute.TelHome, 18, typeof(System.String));
      this.AddAttributeInfo(Attribute.TelMobile, 18, typeof(System.String));

    }

    /// <summary>
    /// Default constructor for Injured Party
    /// </summary>
    public Injured()
    {
      InitialiseAttributes();
      m_IsNull = new InjuredIsNull(this.Attributes);
		}


    // note: a multi-attribute constructor is not provided because required-ness, defaulting and validation constraints cannot
    // be met

    #endregion

    /// <summary>
    /// Address
    /// </summary>
    public string Address
    {
      get { return Attributes[Attribute.Address].Value as string; }
      set { Attributes[Attribute.Address].Value = value; }
    }
 
    /// <summary>
    /// Birth Date
    /// </summary>
    public System.DateTime BirthDate
    {
      get { return (System.DateTime)Attributes[Attribute.BirthDate].Value; }
      set { Attributes[Attribute.BirthDate].Value = value; }
    }
 
    /// <summary>
    /// Contact Type
    /// </summary>
    public Garvidor.Enterprise.Entities.ContactTypeEnum ContactType
    {
      get { return (Garvidor.Enterprise.Entities.ContactTypeEnum)Attributes[Attribute.ContactType].Value; }
      set { Attributes[Attribute.ContactType].Value = value; }
    }
 
    /// <summary>
    /// Description
    /// </summary>
    public string Description
    {
      get { return Attributes[Attribute.Description].Value as string; }
      set { Attributes[Attribute.Description].Value = value; }
    }
 
    /// <summary>
    /// First Name
    /// </summary>
    public string FirstName
    {
      get { return Attributes[Attribute.FirstName].Value as string; }
      set { Attributes[Attribute.FirstName].Value = value; }
    }
 
    /// <summary>
    /// Last Name
    /// </summary>
    public string LastName
    {
      get { return Attributes[Attribute.LastName].Value as string; }
      set { Attributes[Attribute.LastName].Value = value; }
    }
 
    /// <summary>
    /// Legal Certificate
    /// </summary>
    public string LegalCertificate
    {
      get { return Attributes[Attribute.LegalCertificate].Value as string; }
      set { Attributes[Attribute.LegalCertificate].Value = value; }
    }
 
    /// <summary>
    /// Tel Business
    /// </summary>
    public string TelBusiness
    {
      get { return Attributes[Attribute.TelBusiness].Value as string; }
      set { Attributes[Attribute.TelBusiness].Value = value; }
    }
 
    /// <summary>
    /// Tel Home
    /// </summary>
    public string TelHome
    {
      get { return Attributes[Attribute.TelHome].Value as string; }
      set { Attributes[Attribute.TelHome].Value = value; }
    }
 
    /// <summary>
    /// Tel Mobile
    /// </summary>
    public string TelMobile
    {
      get { return Attributes[Attribute.TelMobile].Value as string; }
      set { Attributes[Attribute.TelMobile].Value = value; }
    }
 
		#region PersistenceInfo

    #region Attribute Constants
    /// <summary>
    /// Names of the attributes for Injured Party
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Address
      /// </summary>
      public const string Address = "Address";
      /// <summary>
      /// Birth Date
      /// </summary>
      public const string BirthDate = "BirthDate";
      /// <summary>
      /// Contact Type
      /// </summary>
      public const string ContactType = "ContactType";
      /// <summary>
      /// Description
      /// </summary>
      public const string Description = "Description";
      /// <summary>
      /// First Name
      /// </summary>
      public const string FirstName = "FirstName";
      /// <summary>
      /// Last Name
      /// </summary>
      public const string LastName = "LastName";
      /// <summary>
      /// Legal Certificate
      /// </summary>
      public const string LegalCertificate = "LegalCertificate";
      /// <summary>
      /// Tel Business
      /// </summary>
      public const string TelBusiness = "TelBusiness";
      /// <summary>
      /// Tel Home
      /// </summary>
      public const string TelHome = "TelHome";
      /// <summary>
      /// Tel Mobile
      /// </summary>
      public const string TelMobile = "TelMobile";
    }
    #endregion

		#endregion
    
  }
}
