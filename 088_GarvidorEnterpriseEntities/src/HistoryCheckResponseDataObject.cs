/*
 * Carries a HistoryCheckResponse record as one serializable object. It holds vehicle
 * identification and description, claim, assessment, policy and work-provider references, the
 * insured name, data source, dates, mileage, repair costs with and without VAT, a salvage
 * category, and Guid links (Assessment, CompanyID, SnapshotID). The entity constructor copies OBID
 * unconditionally and every other member only when its IsNull flag is clear, leaving skipped
 * members at their defaults. CopyBack writes every member back in declaration order, with the
 * identity going through copyTo.OID.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity HistoryCheckResponse objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region HistoryCheckResponseDataObject Object
    /// <summary>
    /// Serializable; the runtime serializer stores all twenty-five private fields, so each field
    /// type, Currency included, must be serializable.
    /// </summary>
    [Serializable()]
    public class HistoryCheckResponseDataObject
    {

        /// <summary>
        /// Guid.Empty until set; the entity constructor always overwrites it.
        /// </summary>
        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// DateTime.MinValue by default; CreationDate and VersionDate start the same way.
        /// </summary>
        private System.DateTime					m_AccidentDate = new System.DateTime();
        /// <summary>
        /// new System.Guid() equals Guid.Empty. Assessment, CompanyID and SnapshotID all fall back
        /// to Guid.Empty when flagged null, so an empty link cannot be told apart from a missing
        /// one.
        /// </summary>
        private System.Guid						m_Assessment = new System.Guid();
        /// <summary>
        /// AssessmentChar is a string separate from AssessmentNumber and the Assessment Guid, and
        /// each is copied under its own IsNull flag.
        /// </summary>
        private string m_AssessmentChar;
        private string m_AssessmentNumber;
        private string m_ClaimReferenceNumber;
        private System.Guid						m_CompanyID = new System.Guid();
        /// <summary>
        /// DateTime.MinValue until copied; like AccidentDate, it is read from the entity only when
        /// not flagged null.
        /// </summary>
        private System.DateTime					m_CreationDate = new System.DateTime();
        private string m_DataSource;
        private string m_EngineNumber;
        private string m_InsuredName;
        private string m_Manufacturer;
        /// <summary>
        /// Starts at 0, as does m_WorkProviderCode; once copied, an int flagged null cannot be told
        /// apart from a recorded 0.
        /// </summary>
        private int					m_Mileage = new int();
        private string m_Model;
        private string m_Originator;
        private string m_PolicyNumber;
        private string m_Registration;
        /// <summary>
        /// No initializer: each cost holds the Currency type's default until copied from the entity
        /// or set.
        /// </summary>
        private Garvidor.Common.BaseEntities.Currency m_RepairCostExVAT;
        private Garvidor.Common.BaseEntities.Currency m_RepairCostIncVAT;
        /// <summary>
        /// new on an enum yields the value 0, whether or not SalvageCategoryEnum names a member for
        /// it.
        /// </summary>
        private Garvidor.Enterprise.Entities.SalvageCategoryEnum	m_SalvageCategory = new Garvidor.Enterprise.Entities.SalvageCategoryEnum();
        /// <summary>
        /// Guid.Empty by default, and also when the entity flags SnapshotID as null.
        /// </summary>
        private System.Guid						m_SnapshotID = new System.Guid();
        private System.DateTime					m_VersionDate = new System.DateTime();
        private string m_VIN;
        /// <summary>
        /// This int code is kept separate from the string WorkproviderReference below, and each has
        /// its own IsNull flag.
        /// </summary>
        private int					m_WorkProviderCode = new int();
        private string m_WorkproviderReference;

        #region Implementation of IHistoryCheckResponseProps
        
        public Guid                             OBID
        {
            get
            {
                return m_OBID;
            }
            set
            {
                m_OBID = value;
            }
        }

        // Accessors for Data members 

        // AccidentDate Accessors
        public System.DateTime AccidentDate
        {
            get
            {
                return m_AccidentDate;
            }
            set
            {
                m_AccidentDate = value;
            }
        }
        // Assessment Accessors
        public System.Guid Assessment
        {
            get
            {
                return m_Assessment;
            }
            set
            {
                m_Assessment = value;
            }
        }
        // AssessmentChar Accessors
        public string AssessmentChar
        {
            get
            {
                return m_AssessmentChar;
            }
            set
            {
                m_AssessmentChar = value;
            }
        }
        // AssessmentNumber Accessors
        public string AssessmentNumber
        {
            get
            {
                return m_AssessmentNumber;
            }
            set
            {
                m_AssessmentNumber = value;
            }
        }
        // ClaimReferenceNumber Accessors
        public string ClaimReferenceNumber
        {
            get
            {
                return m_ClaimReferenceNumber;
            }
            set
            {
                m_ClaimReferenceNumber = value;
            }
        }
        // CompanyID Accessors
        public System.Guid CompanyID
        {
            get
            {
                return m_CompanyID;
            }
            set
            {
                m_CompanyID = value;
            }
        }
        // CreationDate Accessors
        public System.DateTime CreationDate
        {
            get
            {
                return m_CreationDate;
            }
            set
            {
                m_CreationDate = value;
            }
        }
        // DataSource Accessors
        public string DataSource
        {
            get
            {
                return m_DataSource;
            }
            set
            {
                m_DataSource = value;
            }
        }
        // EngineNumber Accessors
        public string EngineNumber
        {
            get
            {
                return m_EngineNumber;
            }
            set
            {
                m_EngineNumber = value;
            }
        }
        // InsuredName Accessors
        public string InsuredName
        {
            get
            {
                return m_InsuredName;
            }
            set
            {
                m_InsuredName = value;
            }
        }
        // Manufacturer Accessors
        public string Manufacturer
        {
            get
            {
                return m_Manufacturer;
            }
            set
            {
                m_Manufacturer = value;
            }
        }
        // Mileage Accessors
        public int Mileage
        {
            get
            {
                return m_Mileage;
            }
            set
            {
                m_Mileage = value;
            }
        }
        // Model Accessors
        public string Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
            }
        }
        // Originator Accessors
        public string Originator
        {
            get
            {
                return m_Originator;
            }
            set
            {
                m_Originator = value;
            }
        }
        // PolicyNumber Accessors
        public string PolicyNumber
        {
            get
            {
                return m_PolicyNumber;
            }
            set
            {
                m_PolicyNumber = value;
            }
        }
        // Registration Accessors
        public string Registration
        {
            get
            {
                return m_Registration;
            }
            set
            {
                m_Registration = value;
            }
        }
        // RepairCostExVAT Accessors
        public Garvidor.Common.BaseEntities.Currency RepairCostExVAT
        {
            get
            {
                return m_RepairCostExVAT;
            }
            set
            {
                m_RepairCostExVAT = value;
            }
        }
        // RepairCostIncVAT Accessors
        public Garvidor.Common.BaseEntities.Currency RepairCostIncVAT
        {
            get
            {
                return m_RepairCostIncVAT;
            }
            set
            {
                m_RepairCostIncVAT = value;
            }
        }
        // SalvageCategory Accessors
        public Garvidor.Enterprise.Entities.SalvageCategoryEnum SalvageCategory
        {
            get
            {
                return m_SalvageCategory;
            }
            set
            {
                m_SalvageCategory = value;
            }
        }
        // SnapshotID Accessors
        public System.Guid SnapshotID
        {
            get
            {
                return m_SnapshotID;
            }
            set
            {
                m_SnapshotID = value;
            }
        }
        // VersionDate Accessors
        public System.DateTime VersionDate
        {
            get
            {
                return m_VersionDate;
            }
            set
            {
                m_VersionDate = value;
            }
        }
        // VIN Accessors
        public string VIN
        {
            get
            {
                return m_VIN;
            }
            set
            {
                m_VIN = value;
            }
        }
        // WorkProviderCode Accessors
        public int WorkProviderCode
        {
            get
            {
                return m_WorkProviderCode;
            }
            set
            {
                m_WorkProviderCode = value;
            }
        }
        // WorkproviderReference Accessors
        public string WorkproviderReference
        {
            get
            {
                return m_WorkproviderReference;
            }
            set
            {
                m_WorkproviderReference = value;
            }
        }

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public HistoryCheckResponseDataObject(HistoryCheckResponse copyFrom)
        {
        	
        	// OBID is taken without an IsNull test; a null copyFrom throws here before any other
        	// member is read.
        	m_OBID                 = copyFrom.OBID;
                // Every following member is guarded by its own flag and copied independently. For
                // example, a response with only VIN and Registration set leaves the dates at
                // DateTime.MinValue, the Guids at Guid.Empty, the ints at 0 and the other strings
                // null.
                if (!copyFrom.IsNull.AccidentDate)
                   m_AccidentDate              = copyFrom.AccidentDate;
                // An Assessment flagged null keeps Guid.Empty.
                if (!copyFrom.IsNull.Assessment)
                   m_Assessment              = copyFrom.Assessment;
                if (!copyFrom.IsNull.AssessmentChar)
                   m_AssessmentChar             = copyFrom.AssessmentChar;
                if (!copyFrom.IsNull.AssessmentNumber)
                   m_AssessmentNumber             = copyFrom.AssessmentNumber;
                if (!copyFrom.IsNull.ClaimReferenceNumber)
                   m_ClaimReferenceNumber             = copyFrom.ClaimReferenceNumber;
                // CompanyID, like Assessment and SnapshotID, stays Guid.Empty when flagged null.
                if (!copyFrom.IsNull.CompanyID)
                   m_CompanyID              = copyFrom.CompanyID;
                if (!copyFrom.IsNull.CreationDate)
                   m_CreationDate              = copyFrom.CreationDate;
                if (!copyFrom.IsNull.DataSource)
                   m_DataSource             = copyFrom.DataSource;
                if (!copyFrom.IsNull.EngineNumber)
                   m_EngineNumber             = copyFrom.EngineNumber;
                if (!copyFrom.IsNull.InsuredName)
                   m_InsuredName             = copyFrom.InsuredName;
                if (!copyFrom.IsNull.Manufacturer)
                   m_Manufacturer             = copyFrom.Manufacturer;
                // Mileage is read only when present; otherwise 0 remains.
                if (!copyFrom.IsNull.Mileage)
                   m_Mileage              = copyFrom.Mileage;
                if (!copyFrom.IsNull.Model)
                   m_Model             = copyFrom.Model;
                if (!copyFrom.IsNull.Originator)
                   m_Originator             = copyFrom.Originator;
                if (!copyFrom.IsNull.PolicyNumber)
                   m_PolicyNumber             = copyFrom.PolicyNumber;
                if (!copyFrom.IsNull.Registration)
                   m_Registration             = copyFrom.Registration;
                // The two cost values are checked separately, so one can be copied while the other
                // keeps the Currency default.
                if (!copyFrom.IsNull.RepairCostExVAT)
                   m_RepairCostExVAT              = copyFrom.RepairCostExVAT;
                if (!copyFrom.IsNull.RepairCostIncVAT)
                   m_RepairCostIncVAT              = copyFrom.RepairCostIncVAT;
                // A SalvageCategory flagged null leaves the enum at 0.
                if (!copyFrom.IsNull.SalvageCategory)
                   m_SalvageCategory              = copyFrom.SalvageCategory;
                if (!copyFrom.IsNull.SnapshotID)
                   m_SnapshotID              = copyFrom.SnapshotID;
                if (!copyFrom.IsNull.VersionDate)
                   m_VersionDate              = copyFrom.VersionDate;
                if (!copyFrom.IsNull.VIN)
                   m_VIN             = copyFrom.VIN;
                // WorkProviderCode keeps 0 unless the entity supplies a value.
                if (!copyFrom.IsNull.WorkProviderCode)
                   m_WorkProviderCode              = copyFrom.WorkProviderCode;
                if (!copyFrom.IsNull.WorkproviderReference)
                   m_WorkproviderReference             = copyFrom.WorkproviderReference;
 
        }

        /// <summary>
        /// Parameterless form: every field keeps its initializer until filled through the setters.
        /// </summary>
        public HistoryCheckResponseDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(HistoryCheckResponse copyTo)
        {
               // The identity is written via copyTo.OID.OBID, so copyTo must not be null.
               copyTo.OID.OBID                = m_OBID;
            // From here every member is assigned with no null or default test, so values skipped
            // by the entity constructor are written back as DateTime.MinValue, Guid.Empty, 0 or
            // null. For example, a response read with Mileage flagged null is saved with Mileage
            // 0.
            copyTo.AccidentDate            = m_AccidentDate;
            copyTo.Assessment            = m_Assessment;
            copyTo.AssessmentChar            = m_AssessmentChar;
            copyTo.AssessmentNumber            = m_AssessmentNumber;
            copyTo.ClaimReferenceNumber            = m_ClaimReferenceNumber;
            // CompanyID, like Assessment and SnapshotID, is written even when it is Guid.Empty.
            copyTo.CompanyID            = m_CompanyID;
            copyTo.CreationDate            = m_CreationDate;
            copyTo.DataSource            = m_DataSource;
            copyTo.EngineNumber            = m_EngineNumber;
            copyTo.InsuredName            = m_InsuredName;
            copyTo.Manufacturer            = m_Manufacturer;
            copyTo.Mileage            = m_Mileage;
            copyTo.Model            = m_Model;
            copyTo.Originator            = m_Originator;
            copyTo.PolicyNumber            = m_PolicyNumber;
            copyTo.Registration            = m_Registration;
            // Ex-VAT and inc-VAT costs are written independently; nothing here checks that they
            // agree.
            copyTo.RepairCostExVAT            = m_RepairCostExVAT;
            copyTo.RepairCostIncVAT            = m_RepairCostIncVAT;
            copyTo.SalvageCategory            = m_SalvageCategory;
            copyTo.SnapshotID            = m_SnapshotID;
            copyTo.VersionDate            = m_VersionDate;
            copyTo.VIN            = m_VIN;
            // The int code and the string reference are written as two separate members.
            copyTo.WorkProviderCode            = m_WorkProviderCode;
            copyTo.WorkproviderReference            = m_WorkproviderReference;

        }
        #endregion
    }
    #endregion
        
}
