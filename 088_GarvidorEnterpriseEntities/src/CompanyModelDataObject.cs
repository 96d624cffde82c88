using System;
using Garvidor.Enterprise.Entities;
	
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// A data object class used to store an entries data values. This class can be extended to provide extra functionality.
	/// </summary>
	[Serializable]
	public class CompanyModelDataObject
	{
	

		#region System Members


		/// <summary>
		/// The member variable that stores the value for OBID which is accessed throug <see cref="OBID"/>			
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Property accesses member variable m_OBID
		/// </summary>
		public Guid OBID{
			get{ return m_OBID; }
			set{ m_OBID = value; }
		}
		#endregion


   
#region Custom Constructors
		
		/// <summary>
		/// Custom constructor that copies from the data object entity into this instance
		/// </summary>
		/// <param name="copyFrom">Data object entity being copied</param>
	    public CompanyModelDataObject(CompanyModel copyFrom) {
	    		m_OBID = copyFrom.OBID;
	    		

			if (!copyFrom.IsNull.ActivationDate)
				m_ActivationDate = copyFrom.ActivationDate;

			if (!copyFrom.IsNull.AssessmentPrefix)
				m_AssessmentPrefix = copyFrom.AssessmentPrefix;

			if (!copyFrom.IsNull.CompanyCode)
				m_CompanyCode = copyFrom.CompanyCode;

			if (!copyFrom.IsNull.CompanyName)
				m_CompanyName = copyFrom.CompanyName;

			if (!copyFrom.IsNull.CompanyOBID)
				m_CompanyOBID = copyFrom.CompanyOBID;

			if (!copyFrom.IsNull.CompanyPrefix)
				m_CompanyPrefix = copyFrom.CompanyPrefix;

			if (!copyFrom.IsNull.CompanyType)
				m_CompanyType = copyFrom.CompanyType;

			if (!copyFrom.IsNull.CompanyTypeDesc)
				m_CompanyTypeDesc = copyFrom.CompanyTypeDesc;

			if (!copyFrom.IsNull.DefaultCurrency)
				m_DefaultCurrency = copyFrom.DefaultCurrency;

			if (!copyFrom.IsNull.DefaultTimeZone)
				m_DefaultTimeZone = copyFrom.DefaultTimeZone;

			if (!copyFrom.IsNull.DefaultTimeZoneDesc)
				m_DefaultTimeZoneDesc = copyFrom.DefaultTimeZoneDesc;

			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;

			if (!copyFrom.IsNull.ExternalCode)
				m_ExternalCode = copyFrom.ExternalCode;

			if (!copyFrom.IsNull.GroupCreation)
				m_GroupCreation = copyFrom.GroupCreation;

			if (!copyFrom.IsNull.InsurerGroupName)
				m_InsurerGroupName = copyFrom.InsurerGroupName;

			if (!copyFrom.IsNull.IsRelatedToInsurer)
				m_IsRelatedToInsurer = copyFrom.IsRelatedToInsurer;

			if (!copyFrom.IsNull.LegalCertificate1)
				m_LegalCertificate1 = copyFrom.LegalCertificate1;

			if (!copyFrom.IsNull.LegalCertificate2)
				m_LegalCertificate2 = copyFrom.LegalCertificate2;

			if (!copyFrom.IsNull.MaximumLoginAttempts)
				m_MaximumLoginAttempts = copyFrom.MaximumLoginAttempts;

			if (!copyFrom.IsNull.PasswordExpiry)
				m_PasswordExpiry = copyFrom.PasswordExpiry;

			if (!copyFrom.IsNull.PasswordValidity)
				m_PasswordValidity = copyFrom.PasswordValidity;

			if (!copyFrom.IsNull.RepairerModelCode)
				m_RepairerModelCode = copyFrom.RepairerModelCode;

			if (!copyFrom.IsNull.RepairerType)
				m_RepairerType = copyFrom.RepairerType;

			if (!copyFrom.IsNull.Status)
				m_Status = copyFrom.Status;
	    		
	    }
#endregion

#region Custom Default Constructors
	    public CompanyModelDataObject() {
	    }
#endregion
		
		/// <summary>
		/// Copies the data that is stored in this data object back onto a data object entity.
		/// </summary>
		/// <param name="copyTo">Data object to copy this data object data back onto</param>
	    public void CopyBack(CompanyModel copyTo) {
	    	copyTo.OID.OBID = m_OBID;
		copyTo.ActivationDate = m_ActivationDate;
		copyTo.AssessmentPrefix = m_AssessmentPrefix;
		copyTo.CompanyCode = m_CompanyCode;
		copyTo.CompanyName = m_CompanyName;
		copyTo.CompanyOBID = m_CompanyOBID;
		copyTo.CompanyPrefix = m_CompanyPrefix;
		copyTo.CompanyType = m_CompanyType;
		copyTo.CompanyTypeDesc = m_CompanyTypeDesc;
		copyTo.DefaultCurrency = m_DefaultCurrency;
		copyTo.DefaultTimeZone = m_DefaultTimeZone;
		copyTo.DefaultTimeZoneDesc = m_DefaultTimeZoneDesc;
		copyTo.Description = m_Description;
		copyTo.ExternalCode = m_ExternalCode;
		copyTo.GroupCreation = m_GroupCreation;
		copyTo.InsurerGroupName = m_InsurerGroupName;
		copyTo.IsRelatedToInsurer = m_IsRelatedToInsurer;
		copyTo.LegalCertificate1 = m_LegalCertificate1;
		copyTo.LegalCertificate2 = m_LegalCertificate2;
		copyTo.MaximumLoginAttempts = m_MaximumLoginAttempts;
		copyTo.PasswordExpiry = m_PasswordExpiry;
		copyTo.PasswordValidity = m_PasswordValidity;
		copyTo.RepairerModelCode = m_RepairerModelCode;
		copyTo.RepairerType = m_RepairerType;
		copyTo.Status = m_Status;
	    	
	    }
	    
		   /// <summary>
		   /// Member variable for mapping the ActivationDate web service field
		   /// </summary>
		   private DateTime m_ActivationDate; 

		   /// <summary>
		   /// Gets or sets the ActivationDate
		   /// </summary>
		   public DateTime ActivationDate{
		   		get{ return m_ActivationDate; }
		   		set{ m_ActivationDate = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the AssessmentPrefix web service field
		   /// </summary>
		   private string m_AssessmentPrefix; 

		   /// <summary>
		   /// Gets or sets the AssessmentPrefix
		   /// </summary>
		   public string AssessmentPrefix{
		   		get{ return m_AssessmentPrefix; }
		   		set{ m_AssessmentPrefix = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the CompanyCode web service field
		   /// </summary>
		   private string m_CompanyCode; 

		   /// <summary>
		   /// Gets or sets the CompanyCode
		   /// </summary>
		   public string CompanyCode{
		   		get{ return m_CompanyCode; }
		   		set{ m_CompanyCode = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the CompanyName web service field
		   /// </summary>
		   private string m_CompanyName; 

		   /// <summary>
		   /// Gets or sets the CompanyName
		   /// </summary>
		   public string CompanyName{
		   		get{ return m_CompanyName; }
		   		set{ m_CompanyName = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the CompanyOBID web service field
		   /// </summary>
		   private Guid m_CompanyOBID; 

		   /// <summary>
		   /// Gets or sets the CompanyOBID
		   /// </summary>
		   public Guid CompanyOBID{
		   		get{ return m_CompanyOBID; }
		   		set{ m_CompanyOBID = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the CompanyPrefix web service field
		   /// </summary>
		   private string m_CompanyPrefix; 

		   /// <summary>
		   /// Gets or sets the CompanyPrefix
		   /// </summary>
		   public string CompanyPrefix{
		   		get{ return m_CompanyPrefix; }
		   		set{ m_CompanyPrefix = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the CompanyType web service field
		   /// </summary>
		   private int m_CompanyType; 

		   /// <summary>
		   /// Gets or sets the CompanyType
		   /// </summary>
		   public int CompanyType{
		   		get{ return m_CompanyType; }
		   		set{ m_CompanyType = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the CompanyTypeDesc web service field
		   /// </summary>
		   private string m_CompanyTypeDesc; 

		   /// <summary>
		   /// Gets or sets the CompanyTypeDesc
		   /// </summary>
		   public string CompanyTypeDesc{
		   		get{ return m_CompanyTypeDesc; }
		   		set{ m_CompanyTypeDesc = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the DefaultCurrency web service field
		   /// </summary>
		   private string m_DefaultCurrency; 

		   /// <summary>
		   /// Gets or sets the DefaultCurrency
		   /// </summary>
		   public string DefaultCurrency{
		   		get{ return m_DefaultCurrency; }
		   		set{ m_DefaultCurrency = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the DefaultTimeZone web service field
		   /// </summary>
		   private string m_DefaultTimeZone; 

		   /// <summary>
		   /// Gets or sets the DefaultTimeZone
		   /// </summary>
		   public string DefaultTimeZone{
		   		get{ return m_DefaultTimeZone; }
		   		set{ m_DefaultTimeZone = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the DefaultTimeZoneDesc web service field
		   /// </summary>
		   private string m_DefaultTimeZoneDesc; 

		   /// <summary>
		   /// Gets or sets the DefaultTimeZoneDesc
		   /// </summary>
		   public string DefaultTimeZoneDesc{
		   		get{ return m_DefaultTimeZoneDesc; }
		   		set{ m_DefaultTimeZoneDesc = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the Description web service field
		   /// </summary>
		   private string m_Description; 

		   /// <summary>
		   /// Gets or sets the Description
		   /// </summary>
		   public string Description{
		   		get{ return m_Description; }
		   		set{ m_Description = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the ExternalCode web service field
		   /// </summary>
		   private string m_ExternalCode; 

		   /// <summary>
		   /// Gets or sets the ExternalCode
		   /// </summary>
		   public string ExternalCode{
		   		get{ return m_ExternalCode; }
		   		set{ m_ExternalCode = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the GroupCreation web service field
		   /// </summary>
		   private bool m_GroupCreation; 

		   /// <summary>
		   /// Gets or sets the GroupCreation
		   /// </summary>
		   public bool GroupCreation{
		   		get{ return m_GroupCreation; }
		   		set{ m_GroupCreation = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the InsurerGroupName web service field
		   /// </summary>
		   private string m_InsurerGroupName; 

		   /// <summary>
		   /// Gets or sets the InsurerGroupName
		   /// </summary>
		   public string InsurerGroupName{
		   		get{ return m_InsurerGroupName; }
		   		set{ m_InsurerGroupName = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the IsRelatedToInsurer web service field
		   /// </summary>
		   private bool m_IsRelatedToInsurer; 

		   /// <summary>
		   /// Gets or sets the IsRelatedToInsurer
		   /// </summary>
		   public bool IsRelatedToInsurer{
		   		get{ return m_IsRelatedToInsurer; }
		   		set{ m_IsRelatedToInsurer = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the LegalCertificate1 web service field
		   /// </summary>
		   private string m_LegalCertificate1; 

		   /// <summary>
		   /// Gets or sets the LegalCertificate1
		   /// </summary>
		   public string LegalCertificate1{
		   		get{ return m_LegalCertificate1; }
		   		set{ m_LegalCertificate1 = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the LegalCertificate2 web service field
		   /// </summary>
		   private string m_LegalCertificate2; 

		   /// <summary>
		   /// Gets or sets the LegalCertificate2
		   /// </summary>
		   public string LegalCertificate2{
		   		get{ return m_LegalCertificate2; }
		   		set{ m_LegalCertificate2 = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the MaximumLoginAttempts web service field
		   /// </summary>
		   private int m_MaximumLoginAttempts; 

		   /// <summary>
		   /// Gets or sets the MaximumLoginAttempts
		   /// </summary>
		   public int MaximumLoginAttempts{
		   		get{ return m_MaximumLoginAttempts; }
		   		set{ m_MaximumLoginAttempts = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the PasswordExpiry web service field
		   /// </summary>
		   private int m_PasswordExpiry; 

		   /// <summary>
		   /// Gets or sets the PasswordExpiry
		   /// </summary>
		   public int PasswordExpiry{
		   		get{ return m_PasswordExpiry; }
		   		set{ m_PasswordExpiry = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the PasswordValidity web service field
		   /// </summary>
		   private int m_PasswordValidity; 

		   /// <summary>
		   /// Gets or sets the PasswordValidity
		   /// </summary>
		   public int PasswordValidity{
		   		get{ return m_PasswordValidity; }
		   		set{ m_PasswordValidity = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the RepairerModelCode web service field
		   /// </summary>
		   private string m_RepairerModelCode; 

		   /// <summary>
		   /// Gets or sets the RepairerModelCode
		   /// </summary>
		   public string RepairerModelCode{
		   		get{ return m_RepairerModelCode; }
		   		set{ m_RepairerModelCode = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the RepairerType web service field
		   /// </summary>
		   private int m_RepairerType; 

		   /// <summary>
		   /// Gets or sets the RepairerType
		   /// </summary>
		   public int RepairerType{
		   		get{ return m_RepairerType; }
		   		set{ m_RepairerType = value; }
		   }

		   /// <summary>
		   /// Member variable for mapping the Status web service field
		   /// </summary>
		   private AeeBusRoleStatusEnum m_Status; 

		   /// <summary>
		   /// Gets or sets the Status
		   /// The enumeration used is <see cref="AeeBusRoleStatusEnum"/>
		   /// </summary>
		   public AeeBusRoleStatusEnum Status{
		   		get{ return m_Status; }
		   		set{ m_Status = value; }
		   }
			

		
	}
}
