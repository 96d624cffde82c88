using System;
using Garvidor.Common.Contracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// New Manual In Part -  Body Shop details
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "INPBDY", "Inpart")]
    [Association("INP_BODYSHOP", "INP_ORDER", 1, AggregationType.None, false)]
  public class INP_BODYSHOP : DocumentEntity
  {
    #region fields

    private INP_BODYSHOPIsNull m_IsNull;

    /// <summary>
    /// Returns an object containing information on whether or not a property value is Null
    /// </summary>
    public INP_BODYSHOPIsNull IsNull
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
      this.AddAttributeInfo(Attribute.City, 30, typeof(System.String));
      this.AddAttributeInfo(Attribute.Email, 50, typeof(System.String));
      this.AddAttributeInfo(Attribute.Imgi_Code, 10, typeof(System.String));
      this.AddAttributeInfo(Attribute.Imgi_Name, 50, typeof(System.String));
      this.AddAttributeInfo(Attribute.Name, 50, typeof(System.String));
      this.AddAttributeInfo(Attribute.Neighborhoof, 50, typeof(System.String));
      this.AddAttributeInfo(Attribute.Received, 20, typeof(System.String));
      this.AddAttributeInfo(Attribute.RFC, 20, typeof(System.String));
      this.AddAttributeInfo(Attribute.State, 30, typeof(System.String));
      this.AddAttributeInfo(Attribute.Zipcode, 5, typeof(System.String));

    }

    /// <summary>
    /// Default constructor for New Manual In Part -  Body Shop details
    /// </summary>
    public INP_BODYSHOP()
    {
      InitialiseAttributes();
      m_IsNull = new INP_BODYSHOPIsNull(this.Attributes);
		}


    // note: a multi-attribute constructor is not provided because required-ness, defaulting and validation constraints cannot
    // be met

    #endregion

    /// <summary>
    /// City
    /// </summary>
    public string City
    {
      get { return Attributes[Attribute.City].Value as string; }
      set { Attributes[Attribute.City].Value = value; }
    }
 
    /// <summary>
    /// Email
    /// </summary>
    public string Email
    {
      get { return Attributes[Attribute.Email].Value as string; }
      set { Attributes[Attribute.Email].Value = value; }
    }
 
    /// <summary>
    /// Imgi_Code
    /// </summary>
    public string Imgi_Code
    {
      get { return Attributes[Attribute.Imgi_Code].Value as string; }
      set { Attributes[Attribute.Imgi_Code].Value = value; }
    }
 
    /// <summary>
    /// Imgi_Name
    /// </summary>
    public string Imgi_Name
    {
      get { return Attributes[Attribute.Imgi_Name].Value as string; }
      set { Attributes[Attribute.Imgi_Name].Value = value; }
    }
 
    /// <summary>
    /// Name
    /// </summary>
    public string Name
    {
      get { return Attributes[Attribute.Name].Value as string; }
      set { Attributes[Attribute.Name].Value = value; }
    }
 
    /// <summary>
    /// Neighborhoof
    /// </summary>
    public string Neighborhoof
    {
      get { return Attributes[Attribute.Neighborhoof].Value as string; }
      set { Attributes[Attribute.Neighborhoof].Value = value; }
    }
 
    /// <summary>
    /// Received
    /// </summary>
    public string Received
    {
      get { return Attributes[Attribute.Received].Value as string; }
      set { Attributes[Attribute.Received].Value = value; }
    }
 
    /// <summary>
    /// RFC
    /// </summary>
    public string RFC
    {
      get { return Attributes[Attribute.RFC].Value as string; }
      set { Attributes[Attribute.RFC].Value = value; }
    }
 
    /// <summary>
    /// State
    /// </summary>
    public string State
    {
      get { return Attributes[Attribute.State].Value as string; }
      set { Attributes[Attribute.State].Value = value; }
    }
 
    /// <summary>
    /// Zipcode
    /// </summary>
    public string Zipcode
    {
      get { return Attributes[Attribute.Zipcode].Value as string; }
      set { Attributes[Attribute.Zipcode].Value = value; }
    }
 
		#region PersistenceInfo

    #region Attribute Constants
    /// <summary>
    /// Names of the attributes for New Manual In Part -  Body Shop details
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// City
      /// </summary>
      public const string City = "City";
      /// <summary>
      /// Email
      /// </summary>
      public const string Email = "Email";
      /// <summary>
      /// Imgi_Code
      /// </summary>
      public const string Imgi_Code = "Imgi_Code";
      /// <summary>
      /// Imgi_Name
      /// </summary>
      public const string Imgi_Name = "Imgi_Name";
      /// <summary>
      /// Name
      /// </summary>
      public const string Name = "Name";
      /// <summary>
      /// Neighborhoof
      /// </summary>
      public const string Neighborhoof = "Neighborhoof";
      /// <summary>
      /// Received
      /// </summary>
      public const string Received = "Received";
      /// <summary>
      /// RFC
      /// </summary>
      public const string RFC = "RFC";
      /// <summary>
      /// State
      /// </summary>
      public const string State = "State";
      /// <summary>
      /// Zipcode
      /// </summary>
      public const string Zipcode = "Zipcode";
    }
    #endregion

		#endregion
    
  }
}
