/*
 * Exposes a company's settings as one record: names, codes and prefixes, default currency and time
 * zone, legal certificate fields, login and password limits, repairer details and a status. Each
 * property is a typed view over an entry in the inherited Attributes collection, keyed by the same
 * name that InitialiseAttributes registers, so the constructor runs that registration before any
 * property is touched. The only linked record it exposes is a read-only WorkProviderModel taken
 * from Associated.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The CompanyModel association to UserModel has no property or Association constant in this
	/// class; only WorkProviderModel is exposed.
	/// </summary>
	[AssociationAttribute("CompanyModel", "UserModel", 1, AggregationType.Shared)]
	[AssociationAttribute("WorkProviderModel", "WorkProviderModel", 1, AggregationType.Shared, true)]
	[Serializable]
	public class CompanyModel : DocumentEntity 
	{
		private CompanyModelIsNull m_IsNull;
		public CompanyModelIsNull IsNull
		{
			get { return m_IsNull;}
		}

		/// <summary>
		/// Registers every field with its type; string fields pass 255 as the number and value-type
		/// fields pass 0. Adding a field takes a line here, a matching Attribute constant and a
		/// property that uses the same name, since all three must name one entry.
		/// </summary>
		private void InitialiseAttributes()
		{
		    AddAttributeInfo("ActivationDate", 0, typeof(DateTime));
		    AddAttributeInfo("AssessmentPrefix", 255, typeof(string));
		    AddAttributeInfo("CompanyCode", 255, typeof(string));
		    AddAttributeInfo("CompanyName", 255, typeof(string));
		    AddAttributeInfo("CompanyOBID", 0, typeof(Guid));
		    AddAttributeInfo("CompanyPrefix", 255, typeof(string));
		    AddAttributeInfo("CompanyType", 0, typeof(int));
		    AddAttributeInfo("CompanyTypeDesc", 255, typeof(string));
		    AddAttributeInfo("DefaultCurrency", 255, typeof(string));
		    AddAttributeInfo("DefaultTimeZone", 255, typeof(string));
		    AddAttributeInfo("DefaultTimeZoneDesc", 255, typeof(string));
		    AddAttributeInfo("Description", 255, typeof(string));
		    AddAttributeInfo("ExternalCode", 255, typeof(string));
		    AddAttributeInfo("GroupCreation", 0, typeof(bool));
		    AddAttributeInfo("InsurerGroupName", 255, typeof(string));
		    AddAttributeInfo("IsRelatedToInsurer", 0, typeof(bool));
		    AddAttributeInfo("LegalCertificate1", 255, typeof(string));
		    AddAttributeInfo("LegalCertificate2", 255, typeof(string));
		    AddAttributeInfo("MaximumLoginAttempts", 0, typeof(int));
		    AddAttributeInfo("PasswordExpiry", 0, typeof(int));
		    AddAttributeInfo("PasswordValidity", 0, typeof(int));
		    AddAttributeInfo("RepairerModelCode", 255, typeof(string));
		    AddAttributeInfo("RepairerType", 0, typeof(int));
		    // Status is registered with the AeeBusRoleStatusEnum type, and the Status property
		    // casts the stored value back to that enum.
		    AddAttributeInfo("Status", 0, typeof(AeeBusRoleStatusEnum));
		}

        /// <summary>
        /// Holds only WorkProviderModel, the one association this class reads.
        /// </summary>
        public static class Association
        {
            public const string WorkProviderModel = "WorkProviderModel";
        }
        /// <summary>
        /// Each constant equals a key registered in InitialiseAttributes, so callers can name a
        /// field without repeating the literal.
        /// </summary>
        public static class Attribute
        {
            public const string ActivationDate = "ActivationDate";
            public const string AssessmentPrefix = "AssessmentPrefix";
            public const string CompanyCode = "CompanyCode";
            public const string CompanyName = "CompanyName";
            public const string CompanyOBID = "CompanyOBID";
            public const string CompanyPrefix = "CompanyPrefix";
            public const string CompanyType = "CompanyType";
            public const string CompanyTypeDesc = "CompanyTypeDesc";
            public const string DefaultCurrency = "DefaultCurrency";
            public const string DefaultTimeZone = "DefaultTimeZone";
            public const string DefaultTimeZoneDesc = "DefaultTimeZoneDesc";
            public const string Description = "Description";
            public const string ExternalCode = "ExternalCode";
            public const string GroupCreation = "GroupCreation";
            public const string InsurerGroupName = "InsurerGroupName";
            public const string IsRelatedToInsurer = "IsRelatedToInsurer";
            public const string LegalCertificate1 = "LegalCertificate1";
            public const string LegalCertificate2 = "LegalCertificate2";
            public const string MaximumLoginAttempts = "MaximumLoginAttempts";
            public const string PasswordExpiry = "PasswordExpiry";
            public const string PasswordValidity = "PasswordValidity";
            public const string RepairerModelCode = "RepairerModelCode";
            public const string RepairerType = "RepairerType";
            public const string Status = "Status";
        }
		public CompanyModel()
		{
			// Registration comes first so that IsNull is built over the Attributes collection
			// after all 24 fields have been added.
			InitialiseAttributes();
			m_IsNull = new CompanyModelIsNull(Attributes);
		}

		public DateTime ActivationDate
		{
			// A cast unboxes the stored value, so reading ActivationDate throws while its entry
			// holds null; the string properties use as and yield null instead.
			get { return (DateTime) Attributes["ActivationDate"].Value; }
			set { Attributes["ActivationDate"].Value = value; }
		}
		
		public string AssessmentPrefix
		{
			// The as operator returns null both for a null entry and for a stored value of another
			// type, so no exception is raised here.
			get { return Attributes["AssessmentPrefix"].Value as string; }
			set { Attributes["AssessmentPrefix"].Value = value; }
		}
		
		public string CompanyCode
		{
			get { return Attributes["CompanyCode"].Value as string; }
			set { Attributes["CompanyCode"].Value = value; }
		}
		
		public string CompanyName
		{
			get { return Attributes["CompanyName"].Value as string; }
			set { Attributes["CompanyName"].Value = value; }
		}
		
		public Guid CompanyOBID
		{
			get { return (Guid) Attributes["CompanyOBID"].Value; }
			set { Attributes["CompanyOBID"].Value = value; }
		}
		
		public string CompanyPrefix
		{
			get { return Attributes["CompanyPrefix"].Value as string; }
			set { Attributes["CompanyPrefix"].Value = value; }
		}
		
		public int CompanyType
		{
			get { return (int) Attributes["CompanyType"].Value; }
			set { Attributes["CompanyType"].Value = value; }
		}
		
		public string CompanyTypeDesc
		{
			get { return Attributes["CompanyTypeDesc"].Value as string; }
			set { Attributes["CompanyTypeDesc"].Value = value; }
		}
		
		public string DefaultCurrency
		{
			get { return Attributes["DefaultCurrency"].Value as string; }
			set { Attributes["DefaultCurrency"].Value = value; }
		}
		
		public string DefaultTimeZone
		{
			get { return Attributes["DefaultTimeZone"].Value as string; }
			set { Attributes["DefaultTimeZone"].Value = value; }
		}
		
		public string DefaultTimeZoneDesc
		{
			get { return Attributes["DefaultTimeZoneDesc"].Value as string; }
			set { Attributes["DefaultTimeZoneDesc"].Value = value; }
		}
		
		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}
		
		public string ExternalCode
		{
			get { return Attributes["ExternalCode"].Value as string; }
			set { Attributes["ExternalCode"].Value = value; }
		}
		
		public bool GroupCreation
		{
			get { return (bool) Attributes["GroupCreation"].Value; }
			set { Attributes["GroupCreation"].Value = value; }
		}
		
		public string InsurerGroupName
		{
			get { return Attributes["InsurerGroupName"].Value as string; }
			set { Attributes["InsurerGroupName"].Value = value; }
		}
		
		public bool IsRelatedToInsurer
		{
			get { return (bool) Attributes["IsRelatedToInsurer"].Value; }
			set { Attributes["IsRelatedToInsurer"].Value = value; }
		}
		
		public string LegalCertificate1
		{
			get { return Attributes["LegalCertificate1"].Value as string; }
			set { Attributes["LegalCertificate1"].Value = value; }
		}
		
		public string LegalCertificate2
		{
			get { return Attributes["LegalCertificate2"].Value as string; }
			set { Attributes["LegalCertificate2"].Value = value; }
		}
		
		/// <summary>
		/// MaximumLoginAttempts, PasswordExpiry and PasswordValidity are plain ints; nothing in
		/// this class checks their range, so zero or negative values are stored as given.
		/// </summary>
		public int MaximumLoginAttempts
		{
			get { return (int) Attributes["MaximumLoginAttempts"].Value; }
			set { Attributes["MaximumLoginAttempts"].Value = value; }
		}
		
		public int PasswordExpiry
		{
			get { return (int) Attributes["PasswordExpiry"].Value; }
			set { Attributes["PasswordExpiry"].Value = value; }
		}
		
		public int PasswordValidity
		{
			get { return (int) Attributes["PasswordValidity"].Value; }
			set { Attributes["PasswordValidity"].Value = value; }
		}
		
		public string RepairerModelCode
		{
			get { return Attributes["RepairerModelCode"].Value as string; }
			set { Attributes["RepairerModelCode"].Value = value; }
		}
		
		public int RepairerType
		{
			get { return (int) Attributes["RepairerType"].Value; }
			set { Attributes["RepairerType"].Value = value; }
		}
		
		public AeeBusRoleStatusEnum Status
		{
			get { return (AeeBusRoleStatusEnum) Attributes["Status"].Value; }
			set { Attributes["Status"].Value = value; }
		}
		/// <summary>
		/// Read-only: unlike the linked records in the other company classes there is no setter,
		/// and the value is the object cast from the WorkProviderModel entry in Associated.
		/// </summary>
		public WorkProviderModel WorkProviderModel
		{
			get { return (WorkProviderModel) Associated["WorkProviderModel"].AsObject; }
		}

	}
}
