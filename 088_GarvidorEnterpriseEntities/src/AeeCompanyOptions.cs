/*
 * Holds a company's option set: identifying strings, status, type and category enums, archive,
 * attachment, offline and password limits held as ints, and many on/off flags. All values sit in
 * the attribute collection inherited from DocumentEntity; they are registered once in
 * InitialiseAttributes and then read and written by the properties under the same string keys. Six
 * links are declared by the class-level Association attributes. Four of them have typed properties
 * and name constants, while the AECOMP and AeeCompanyOptions links have neither here.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    /// <summary>Defines the Company Options</summary>
    [Serializable]
    [PersistenceInfo("OBID", "AECOPT", "ADMIN_NET")]
    [Association("WFDefinition", "WFDefinition", 
        1, AggregationType.Aggregation, true)]
    [Association("AECOMP", "INP_ORDER", 
        0, AggregationType.Aggregation, false)]
    [Association("DefaultCurrency", "CurrencyDefinition", 
        1, AggregationType.Aggregation, true)]
    [Association("Company", "AeeBusRole", 
        1, AggregationType.Aggregation, true)]
    [Association("StandardFilterset", "AeeBusRole", 
        1, AggregationType.Aggregation, true)]
    [Association("AeeCompanyOptions", "LogonData", 
        1, AggregationType.Aggregation, false)]
    public class AeeCompanyOptions : DocumentEntity
	{
        #region Null Checker class.
        /// <summary>
        /// This field is set only in the constructor and has no setter, so IsNull stays bound to
        /// the checker built over this instance's attribute collection.
        /// </summary>
        private AeeCompanyOptionsIsNull m_IsNull;
        /// <summary>Null-checking class for this entity.</summary>
        public AeeCompanyOptionsIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion
		/// <summary>InitialiseAttributes</summary>
        private void InitialiseAttributes()
        {
            // Thirty-six attributes are registered here. Each name must be spelled exactly as in
            // its property accessors and in the nested Attribute class, because all three places
            // look up the same entry by string.
            this.AddAttributeInfo("ActivationDate", 0, typeof(DateTime));
            this.AddAttributeInfo("AllMailNonAxAvailable", 0, typeof(bool));
            // ArchiveAfter and ArchiveOnlyCompleted are both typed int, so code writing either
            // through Attributes by name must store an int; a boxed bool would later fail the int
            // unboxing in the getter.
            this.AddAttributeInfo("ArchiveAfter", 0, typeof(int));
            this.AddAttributeInfo("ArchiveOnlyCompleted", 0, typeof(int));
            this.AddAttributeInfo("AttachmentMaxCount", 0, typeof(int));
            this.AddAttributeInfo("AttachmentMaxSize", 0, typeof(int));
            this.AddAttributeInfo("BridgeEmailEnabled", 0, typeof(bool));
            this.AddAttributeInfo("BridgeEmailReplyTo", 0, typeof(bool));
            this.AddAttributeInfo("BusCategory", 0, typeof(BusCategoryEnum));
            // CompanyCode, CompanyName and CompanyPrefix are strings read with as string, so any
            // of them can come back null when unset; callers should check for null before calling
            // string methods on them.
            this.AddAttributeInfo("CompanyCode", 12, typeof(string));
            this.AddAttributeInfo("CompanyName", 255, typeof(string));
            this.AddAttributeInfo("CompanyPrefix", 6, typeof(string));
            this.AddAttributeInfo("CompanyType", 0, typeof(CompanyTypeEnum));
            this.AddAttributeInfo("DefaultValuationGuide", 0, typeof(ValuationGuideEnum));
            this.AddAttributeInfo("DisableExpressArchiveAccess", 0, typeof(bool));
            this.AddAttributeInfo("DisableReceiveParking", 0, typeof(bool));
            this.AddAttributeInfo("EnableCopybackForAuth", 0, typeof(bool));
            this.AddAttributeInfo("EnableCopybackForTotLoss", 0, typeof(bool));
            this.AddAttributeInfo("EnableValuationRef", 0, typeof(bool));
            this.AddAttributeInfo("ExternalCode", 255, typeof(string));
            this.AddAttributeInfo("GroupCreation", 0, typeof(bool));
            this.AddAttributeInfo("LegalCertificate", 20, typeof(string));
            // The offline, login retry and password limits are all int attributes whose getters
            // unbox, so an unset value throws rather than reading as zero.
            this.AddAttributeInfo("MaxCalculationOffline", 0, typeof(int));
            this.AddAttributeInfo("MaxDaysOffline", 0, typeof(int));
            this.AddAttributeInfo("MaxLoginRetryAttempts", 0, typeof(int));
            this.AddAttributeInfo("PasswordExpiryNotification", 0, typeof(int));
            this.AddAttributeInfo("PasswordValidity", 0, typeof(int));
            this.AddAttributeInfo("ReassignAction", 0, typeof(ReassignActionEnum));
            this.AddAttributeInfo("Status", 0, typeof(AeeBusRoleStatusEnum));
            this.AddAttributeInfo("TmisSubscriber", 0, typeof(bool));
            this.AddAttributeInfo("UseZendarexVINRegSearch", 0, typeof(bool));
            this.AddAttributeInfo("UseCompanyOnAuthorityNote", 0, typeof(bool));
            this.AddAttributeInfo("UseInternalSend", 0, typeof(bool));
            this.AddAttributeInfo("UseSoftwareUpdates", 0, typeof(bool));
            // WorkProviderCode is an int while WorkProviderName is a string, so the pair behaves
            // differently on a null stored value: the code getter throws and the name getter
            // returns null.
            this.AddAttributeInfo("WorkProviderCode", 0, typeof(int));
            this.AddAttributeInfo("WorkProviderName", 50, typeof(string));
        }
		/// <summary>Constructor.</summary>
		public AeeCompanyOptions()
		{
            // Registration runs before the null checker is built, so the collection passed to it
            // already holds all thirty-six entries.
            this.InitialiseAttributes();
            m_IsNull = new AeeCompanyOptionsIsNull(this.Attributes);
		}
        #region EntityProperties
        /// <summary>Activation Date</summary>
        public DateTime ActivationDate
        {
            // This unboxes the stored value, so a null throws NullReferenceException and
            // ActivationDate must be assigned or loaded before it is read.
            get{ return (DateTime)this.Attributes["ActivationDate"].Value; }
            // The DateTime is boxed into the attribute exactly as given; its Kind and time of day
            // are not converted here.
            set{ this.Attributes["ActivationDate"].Value = value; }
        }
        /// <summary>Company accepts All Mail non AX</summary>
        public bool AllMailNonAxAvailable
        {
            // Every bool getter in this class works the same way: the stored object must be a
            // boxed bool, and a null or a boxed int such as 1 throws instead of converting.
            get{ return (bool)this.Attributes["AllMailNonAxAvailable"].Value; }
            set{ this.Attributes["AllMailNonAxAvailable"].Value = value; }
        }
        /// <summary>Number of days before vehicles are archived</summary>
        public int ArchiveAfter
        {
            // The int getters need a boxed Int32 exactly. A value stored as a boxed long 30L
            // throws InvalidCastException even though 30 would fit, while a boxed 30 returns 30.
            get{ return (int)this.Attributes["ArchiveAfter"].Value; }
            set{ this.Attributes["ArchiveAfter"].Value = value; }
        }
        /// <summary>Archive Only Completed</summary>
        public int ArchiveOnlyCompleted
        {
            // This unboxes as int like ArchiveAfter. A caller testing it as a flag must compare it
            // with a number, because C# has no implicit conversion from int to bool.
            get{ return (int)this.Attributes["ArchiveOnlyCompleted"].Value; }
            set{ this.Attributes["ArchiveOnlyCompleted"].Value = value; }
        }
        /// <summary>Attachment Maximum Number of Items</summary>
        public int AttachmentMaxCount
        {
            // AttachmentMaxCount and AttachmentMaxSize are separate int limits. Neither getter
            // checks the value, so zero or negative numbers pass through unchanged.
            get{ return (int)this.Attributes["AttachmentMaxCount"].Value; }
            set{ this.Attributes["AttachmentMaxCount"].Value = value; }
        }
        /// <summary>Attachment Maximum Size</summary>
        public int AttachmentMaxSize
        {
            // Being an int, AttachmentMaxSize can hold at most int.MaxValue, 2,147,483,647; a
            // larger number cannot be assigned through this property.
            get{ return (int)this.Attributes["AttachmentMaxSize"].Value; }
            set{ this.Attributes["AttachmentMaxSize"].Value = value; }
        }
        /// <summary>Bridge Email Enabled</summary>
        public bool BridgeEmailEnabled
        {
            get{ return (bool)this.Attributes["BridgeEmailEnabled"].Value; }
            set{ this.Attributes["BridgeEmailEnabled"].Value = value; }
        }
        /// <summary>Bridge Email Reply-To</summary>
        public bool BridgeEmailReplyTo
        {
            get{ return (bool)this.Attributes["BridgeEmailReplyTo"].Value; }
            set{ this.Attributes["BridgeEmailReplyTo"].Value = value; }
        }
        /// <summary>Business Category</summary>
        public BusCategoryEnum BusCategory
        {
            // The enum getters unbox into their enum type. A boxed value of the enum's exact
            // underlying type also unboxes, but a value of another integral type or a string
            // throws InvalidCastException.
            get{ return (BusCategoryEnum)this.Attributes["BusCategory"].Value; }
            set{ this.Attributes["BusCategory"].Value = value; }
        }
        /// <summary>Company code</summary>
        public string CompanyCode
        {
            // This returns null instead of throwing when no string is stored. The setter passes on
            // whatever string it gets, including null, with no trimming or validation of its own.
            get{ return this.Attributes["CompanyCode"].Value as string; }
            set{ this.Attributes["CompanyCode"].Value = value; }
        }
        /// <summary>Name</summary>
        public string CompanyName
        {
            get{ return this.Attributes["CompanyName"].Value as string; }
            set{ this.Attributes["CompanyName"].Value = value; }
        }
        /// <summary>Company Prefix</summary>
        public string CompanyPrefix
        {
            get{ return this.Attributes["CompanyPrefix"].Value as string; }
            set{ this.Attributes["CompanyPrefix"].Value = value; }
        }
        /// <summary>Company Type</summary>
        public CompanyTypeEnum CompanyType
        {
            get{ return (CompanyTypeEnum)this.Attributes["CompanyType"].Value; }
            set{ this.Attributes["CompanyType"].Value = value; }
        }
        /// <summary>Default valuation guide</summary>
        public ValuationGuideEnum DefaultValuationGuide
        {
            get{ return (ValuationGuideEnum)this.Attributes["DefaultValuationGuide"].Value; }
            set{ this.Attributes["DefaultValuationGuide"].Value = value; }
        }
        /// <summary>Disable Express Archive Access</summary>
        public bool DisableExpressArchiveAccess
        {
            get{ return (bool)this.Attributes["DisableExpressArchiveAccess"].Value; }
            set{ this.Attributes["DisableExpressArchiveAccess"].Value = value; }
        }
        /// <summary>Disable Receive Parking</summary>
        public bool DisableReceiveParking
        {
            get{ return (bool)this.Attributes["DisableReceiveParking"].Value; }
            set{ this.Attributes["DisableReceiveParking"].Value = value; }
        }
        /// <summary>Enable Copyback For Authorities</summary>
        public bool EnableCopybackForAuth
        {
            get{ return (bool)this.Attributes["EnableCopybackForAuth"].Value; }
            set{ this.Attributes["EnableCopybackForAuth"].Value = value; }
        }
        /// <summary>Enable Copyback For Total Losses</summary>
        public bool EnableCopybackForTotLoss
        {
            get{ return (bool)this.Attributes["EnableCopybackForTotLoss"].Value; }
            set{ this.Attributes["EnableCopybackForTotLoss"].Value = value; }
        }
        /// <summary>Enable Valuation Reference Number</summary>
        public bool EnableValuationRef
        {
            get{ return (bool)this.Attributes["EnableValuationRef"].Value; }
            set{ this.Attributes["EnableValuationRef"].Value = value; }
        }
        /// <summary>External code</summary>
        public string ExternalCode
        {
            // ExternalCode and LegalCertificate follow the same pattern, so both may be null when
            // read.
            get{ return this.Attributes["ExternalCode"].Value as string; }
            set{ this.Attributes["ExternalCode"].Value = value; }
        }
        /// <summary>Group Creation</summary>
        public bool GroupCreation
        {
            get{ return (bool)this.Attributes["GroupCreation"].Value; }
            set{ this.Attributes["GroupCreation"].Value = value; }
        }
        /// <summary>Legal Certificate</summary>
        public string LegalCertificate
        {
            get{ return this.Attributes["LegalCertificate"].Value as string; }
            set{ this.Attributes["LegalCertificate"].Value = value; }
        }
        /// <summary>Maximum Calculation Offline</summary>
        public int MaxCalculationOffline
        {
            // MaxCalculationOffline and MaxDaysOffline are plain ints; nothing here relates them
            // to each other or bounds either one.
            get{ return (int)this.Attributes["MaxCalculationOffline"].Value; }
            set{ this.Attributes["MaxCalculationOffline"].Value = value; }
        }
        /// <summary>Maximum number of days which can be worked offline</summary>
        public int MaxDaysOffline
        {
            get{ return (int)this.Attributes["MaxDaysOffline"].Value; }
            set{ this.Attributes["MaxDaysOffline"].Value = value; }
        }
        /// <summary>Maximum Log-On Retry Attempts</summary>
        public int MaxLoginRetryAttempts
        {
            // No range is enforced here, so a MaxLoginRetryAttempts of 0 or a negative number is
            // stored and returned as given.
            get{ return (int)this.Attributes["MaxLoginRetryAttempts"].Value; }
            set{ this.Attributes["MaxLoginRetryAttempts"].Value = value; }
        }
        /// <summary>Password Expiry Notification</summary>
        public int PasswordExpiryNotification
        {
            get{ return (int)this.Attributes["PasswordExpiryNotification"].Value; }
            set{ this.Attributes["PasswordExpiryNotification"].Value = value; }
        }
        /// <summary>Password Validity</summary>
        public int PasswordValidity
        {
            // PasswordValidity and PasswordExpiryNotification are independent ints, and nothing
            // here keeps the notification value below the validity value.
            get{ return (int)this.Attributes["PasswordValidity"].Value; }
            set{ this.Attributes["PasswordValidity"].Value = value; }
        }
        /// <summary>Reassign Action.</summary>
        public ReassignActionEnum ReassignAction
        {
            get{ return (ReassignActionEnum)this.Attributes["ReassignAction"].Value; }
            set{ this.Attributes["ReassignAction"].Value = value; }
        }
        /// <summary>Company Status</summary>
        public AeeBusRoleStatusEnum Status
        {
            // Status is typed AeeBusRoleStatusEnum, so only values of that enum or of its exact
            // underlying type can be read back without an InvalidCastException.
            get{ return (AeeBusRoleStatusEnum)this.Attributes["Status"].Value; }
            set{ this.Attributes["Status"].Value = value; }
        }
        /// <summary>Indicates business as a TMIS Subscriber</summary>
        public bool TmisSubscriber
        {
            get{ return (bool)this.Attributes["TmisSubscriber"].Value; }
            set{ this.Attributes["TmisSubscriber"].Value = value; }
        }
        /// <summary>Use ZendarexVIN and Reg Search</summary>
        public bool UseZendarexVINRegSearch
        {
            get{ return (bool)this.Attributes["UseZendarexVINRegSearch"].Value; }
            set{ this.Attributes["UseZendarexVINRegSearch"].Value = value; }
        }
        /// <summary>Use Company on Authority Note</summary>
        public bool UseCompanyOnAuthorityNote
        {
            get{ return (bool)this.Attributes["UseCompanyOnAuthorityNote"].Value; }
            set{ this.Attributes["UseCompanyOnAuthorityNote"].Value = value; }
        }
        /// <summary>Use Internal Send</summary>
        public bool UseInternalSend
        {
            get{ return (bool)this.Attributes["UseInternalSend"].Value; }
            set{ this.Attributes["UseInternalSend"].Value = value; }
        }
        /// <summary>Use Software Updates</summary>
        public bool UseSoftwareUpdates
        {
            get{ return (bool)this.Attributes["UseSoftwareUpdates"].Value; }
            set{ this.Attributes["UseSoftwareUpdates"].Value = value; }
        }
        /// <summary>Work Provider Code</summary>
        public int WorkProviderCode
        {
            // Same exact Int32 unboxing as the other int getters, so a null stored value throws
            // NullReferenceException.
            get{ return (int)this.Attributes["WorkProviderCode"].Value; }
            set{ this.Attributes["WorkProviderCode"].Value = value; }
        }
        /// <summary>Work Provider Name</summary>
        public string WorkProviderName
        {
            get{ return this.Attributes["WorkProviderName"].Value as string; }
            set{ this.Attributes["WorkProviderName"].Value = value; }
        }
        #endregion
        #region Associations
        /// <summary>WFDefinition</summary>
        public WFDefinition WFDefinition
        {
            // The getter reads the WFDefinition slot as one object and casts it, while the setter
            // replaces the slot's content through its list view. Here the property and its type
            // share the name WFDefinition, which C# allows because the property's type has that
            // same name.
            get { return (WFDefinition)this.Associated["WFDefinition"].AsObject; }
            set { this.Associated["WFDefinition"].AsList.Replace(value); }
        }
        /// <summary>DefaultCurrency</summary>
        public CurrencyDefinition DefaultCurrency
        {
            // DefaultCurrency uses the same single-object pattern, and the explicit cast throws
            // InvalidCastException if the slot holds an object that is not a CurrencyDefinition.
            get { return (CurrencyDefinition)this.Associated["DefaultCurrency"].AsObject; }
            set { this.Associated["DefaultCurrency"].AsList.Replace(value); }
        }
        /// <summary>Company</summary>
        public AeeBusRole Company
        {
            // Company and StandardFilterset both refer to AeeBusRole entities but live in separate
            // named slots, so assigning one leaves the other unchanged.
            get { return (AeeBusRole)this.Associated["Company"].AsObject; }
            set { this.Associated["Company"].AsList.Replace(value); }
        }
        /// <summary>StandardFilterset</summary>
        public AeeBusRole StandardFilterset
        {
            get { return (AeeBusRole)this.Associated["StandardFilterset"].AsObject; }
            set { this.Associated["StandardFilterset"].AsList.Replace(value); }
        }
        #endregion
        #region Associations - string names
        /// <summary>Association string names</summary>
        public static class Association
        {
            /// <summary>WFDefinition</summary>
            public const string WFDefinition = "WFDefinition";
            /// <summary>DefaultCurrency</summary>
            public const string DefaultCurrency = "DefaultCurrency";
            /// <summary>Company</summary>
            public const string Company = "Company";
            /// <summary>StandardFilterset</summary>
            public const string StandardFilterset = "StandardFilterset";
        }
        #endregion
        #region Attributes - string names
        /// <summary>Attribute string names</summary>
        public static class Attribute
        {
            /// <summary>ActivationDate</summary>
            public const string ActivationDate = "ActivationDate";
            /// <summary>AllMailNonAxAvailable</summary>
            public const string AllMailNonAxAvailable = "AllMailNonAxAvailable";
            /// <summary>ArchiveAfter</summary>
            public const string ArchiveAfter = "ArchiveAfter";
            /// <summary>ArchiveOnlyCompleted</summary>
            public const string ArchiveOnlyCompleted = "ArchiveOnlyCompleted";
            /// <summary>AttachmentMaxCount</summary>
            public const string AttachmentMaxCount = "AttachmentMaxCount";
            /// <summary>AttachmentMaxSize</summary>
            public const string AttachmentMaxSize = "AttachmentMaxSize";
            /// <summary>BridgeEmailEnabled</summary>
            public const string BridgeEmailEnabled = "BridgeEmailEnabled";
            /// <summary>BridgeEmailReplyTo</summary>
            public const string BridgeEmailReplyTo = "BridgeEmailReplyTo";
            /// <summary>BusCategory</summary>
            public const string BusCategory = "BusCategory";
            /// <summary>CompanyCode</summary>
            public const string CompanyCode = "CompanyCode";
            /// <summary>CompanyName</summary>
            public const string CompanyName = "CompanyName";
            /// <summary>CompanyPrefix</summary>
            public const string CompanyPrefix = "CompanyPrefix";
            /// <summary>CompanyType</summary>
            public const string CompanyType = "CompanyType";
            /// <summary>DefaultValuationGuide</summary>
            public const string DefaultValuationGuide = "DefaultValuationGuide";
            /// <summary>DisableExpressArchiveAccess</summary>
            public const string DisableExpressArchiveAccess = "DisableExpressArchiveAccess";
            /// <summary>DisableReceiveParking</summary>
            public const string DisableReceiveParking = "DisableReceiveParking";
            /// <summary>EnableCopybackForAuth</summary>
            public const string EnableCopybackForAuth = "EnableCopybackForAuth";
            /// <summary>EnableCopybackForTotLoss</summary>
            public const string EnableCopybackForTotLoss = "EnableCopybackForTotLoss";
            /// <summary>EnableValuationRef</summary>
            public const string EnableValuationRef = "EnableValuationRef";
            /// <summary>ExternalCode</summary>
            public const string ExternalCode = "ExternalCode";
            /// <summary>GroupCreation</summary>
            public const string GroupCreation = "GroupCreation";
            /// <summary>LegalCertificate</summary>
            public const string LegalCertificate = "LegalCertificate";
            /// <summary>MaxCalculationOffline</summary>
            public const string MaxCalculationOffline = "MaxCalculationOffline";
            /// <summary>MaxDaysOffline</summary>
            public const string MaxDaysOffline = "MaxDaysOffline";
            /// <summary>MaxLoginRetryAttempts</summary>
            public const string MaxLoginRetryAttempts = "MaxLoginRetryAttempts";
            /// <summary>PasswordExpiryNotification</summary>
            public const string PasswordExpiryNotification = "PasswordExpiryNotification";
            /// <summary>PasswordValidity</summary>
            public const string PasswordValidity = "PasswordValidity";
            /// <summary>ReassignAction</summary>
            public const string ReassignAction = "ReassignAction";
            /// <summary>Status</summary>
            public const string Status = "Status";
            /// <summary>TmisSubscriber</summary>
            public const string TmisSubscriber = "TmisSubscriber";
            /// <summary>UseZendarexVINRegSearch</summary>
            public const string UseZendarexVINRegSearch = "UseZendarexVINRegSearch";
            /// <summary>UseCompanyOnAuthorityNote</summary>
            public const string UseCompanyOnAuthorityNote = "UseCompanyOnAuthorityNote";
            /// <summary>UseInternalSend</summary>
            public const string UseInternalSend = "UseInternalSend";
            /// <summary>UseSoftwareUpdates</summary>
            public const string UseSoftwareUpdates = "UseSoftwareUpdates";
            /// <summary>WorkProviderCode</summary>
            public const string WorkProviderCode = "WorkProviderCode";
            /// <summary>WorkProviderName</summary>
            public const string WorkProviderName = "WorkProviderName";
        }
        #endregion
	}
}
