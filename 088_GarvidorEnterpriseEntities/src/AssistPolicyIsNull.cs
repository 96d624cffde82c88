using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AssistPolicyIsNull : IsNullHelper
	{
		/// <summary>
		/// Adds nothing to the base call, so every flag below depends entirely on the table the
		/// base class keeps.
		/// </summary>
		public AssistPolicyIsNull(AttributeHashtable attributes) : base(attributes) {}

    #region Properties

    /// <summary>
    /// True when the key entry holds null; a stored key of 0 is non-null and gives false.
    /// </summary>
    public bool Company_FK 
    {
      get {return ((m_Attributes["Company_FK"].Value == null) ? true : false);}
    }

    public bool Email 
    {
      get {return ((m_Attributes["Email"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Looked up apart from Email, so each address can be null independently, and a set Email2 says
    /// nothing about Email.
    /// </summary>
    public bool Email2 
    {
      get {return ((m_Attributes["Email2"].Value == null) ? true : false);}
    }
    
    public bool InsuredAddress 
    {
      get {return ((m_Attributes["InsuredAddress"].Value == null) ? true : false);}
    }
    
    public bool InsuredFirstname 
    {
      get {return ((m_Attributes["InsuredFirstname"].Value == null) ? true : false);}
    }

    public bool InsuredIDNumber 
    {
      get {return ((m_Attributes["InsuredIDNumber"].Value == null) ? true : false);}
    }
    
    public bool InsuredLastname 
    {
      get {return ((m_Attributes["InsuredLastname"].Value == null) ? true : false);}
    }

    public bool InsuredPhone 
    {
      get {return ((m_Attributes["InsuredPhone"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Shows whether the flag holds any value, not whether it is active: a stored false also gives
    /// false here.
    /// </summary>
    public bool IsActive 
    {
      get {return ((m_Attributes["IsActive"].Value == null) ? true : false);}
    }

    public bool LastUpdatedDate 
    {
      get {return ((m_Attributes["LastUpdatedDate"].Value == null) ? true : false);}
    }

    public bool PolicyCertNumber 
    {
      get {return ((m_Attributes["PolicyCertNumber"].Value == null) ? true : false);}
    }

    public bool PolicyCover 
    {
      get {return ((m_Attributes["PolicyCover"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Any stored date, including one already past, is non-null and gives false; telling whether it
    /// has expired needs the date itself.
    /// </summary>
    public bool PolicyExpiryDate 
    {
      get {return ((m_Attributes["PolicyExpiryDate"].Value == null) ? true : false);}
    }

    public bool PolicyExternalID 
    {
      get {return ((m_Attributes["PolicyExternalID"].Value == null) ? true : false);}
    }

    public bool PolicyInternalCode 
    {
      get {return ((m_Attributes["PolicyInternalCode"].Value == null) ? true : false);}
    }

    public bool PolicyIssuedDate 
    {
      get {return ((m_Attributes["PolicyIssuedDate"].Value == null) ? true : false);}
    }

    public bool PolicyNumber 
    {
      get {return ((m_Attributes["PolicyNumber"].Value == null) ? true : false);}
    }

    public bool PolicyOwner 
    {
      get {return ((m_Attributes["PolicyOwner"].Value == null) ? true : false);}
    }

    /// <summary>
    /// As with IsActive, a stored false is a value, so this reports false for it.
    /// </summary>
    public bool PolicyTransferred 
    {
      get {return ((m_Attributes["PolicyTransferred"].Value == null) ? true : false);}
    }

    public bool PolicyType 
    {
      get {return ((m_Attributes["PolicyType"].Value == null) ? true : false);}
    }

    public bool PolicyUsedType 
    {
      get {return ((m_Attributes["PolicyUsedType"].Value == null) ? true : false);}
    }

    public bool PolicyYear 
    {
      get {return ((m_Attributes["PolicyYear"].Value == null) ? true : false);}
    }

    public bool VehicleColor 
    {
      get {return ((m_Attributes["VehicleColor"].Value == null) ? true : false);}
    }

    public bool VehicleEngineNumber 
    {
      get {return ((m_Attributes["VehicleEngineNumber"].Value == null) ? true : false);}
    }

    public bool VehiclelYear 
    {
      get {return ((m_Attributes["VehiclelYear"].Value == null) ? true : false);}
    }

    public bool VehicleManufacturerCode 
    {
      get {return ((m_Attributes["VehicleManufacturerCode"].Value == null) ? true : false);}
    }

    public bool VehicleManufacturerDesc 
    {
      get {return ((m_Attributes["VehicleManufacturerDesc"].Value == null) ? true : false);}
    }

    public bool VehicleModelCode 
    {
      get {return ((m_Attributes["VehicleModelCode"].Value == null) ? true : false);}
    }

    public bool VehicleModelDesc 
    {
      get {return ((m_Attributes["VehicleModelDesc"].Value == null) ? true : false);}
    }

    public bool VehicleRegistration 
    {
      get {return ((m_Attributes["VehicleRegistration"].Value == null) ? true : false);}
    }
    
    public bool VehicleTypeDesc 
    {
      get {return ((m_Attributes["VehicleTypeDesc"].Value == null) ? true : false);}
    }

    /// <summary>
    /// Checks only its own key; VehicleVIN2 is separate, so both, one or neither may be null.
    /// </summary>
    public bool VehicleVIN 
    {
      get {return ((m_Attributes["VehicleVIN"].Value == null) ? true : false);}
    }

    public bool VehicleVIN2 
    {
      get {return ((m_Attributes["VehicleVIN2"].Value == null) ? true : false);}
    }

    /// <summary>
    /// A weight of 0 is stored data and gives false.
    /// </summary>
    public bool VehicleWeight 
    {
      get {return ((m_Attributes["VehicleWeight"].Value == null) ? true : false);}
    }
    #endregion
	}
}
