/*
 * Carries a vehicle history check result as one serializable object. It holds vehicle details
 * (registration, VIN, engine number, manufacturer, model, sub-model), claim and assessment
 * references, the originator, accident and version dates, mileage, repair costs with and without
 * VAT, and a salvage category. The entity constructor copies OBID unconditionally and every other
 * member only when its IsNull flag is clear. CopyBack writes all members back in declaration
 * order, defaults included, with the identity going through copyTo.OID.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity HistoryCheckData objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region HistoryCheckDataDataObject Object
    /// <summary>
    /// Serializable; the runtime serializer stores every private field, so the Currency type used
    /// below must itself be serializable for serialization to succeed.
    /// </summary>
    [Serializable()]
    public class HistoryCheckDataDataObject
    {

        /// <summary>
        /// Guid.Empty until copied from the entity or set through OBID.
        /// </summary>
        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// DateTime.MinValue by default, and kept when the entity flags AccidentDate as null.
        /// </summary>
        private System.DateTime					m_AccidentDate = new System.DateTime();
        /// <summary>
        /// String members have no initializer and stay null when the entity flags them.
        /// </summary>
        private string m_AssessmentNumber;
        private string m_ClaimReferenceNumber;
        private string m_EngineNumber;
        private string m_Manufacturer;
        /// <summary>
        /// Starts at 0, so once copied, a mileage flagged null cannot be told apart from a recorded
        /// 0.
        /// </summary>
        private int					m_Mileage = new int();
        private string m_Model;
        private string m_Originator;
        private string m_Registration;
        /// <summary>
        /// The two cost fields have no initializer, so each holds the Currency type's default until
        /// copied or set.
        /// </summary>
        private Garvidor.Common.BaseEntities.Currency m_RepairCostExVAT;
        private Garvidor.Common.BaseEntities.Currency m_RepairCostIncVAT;
        /// <summary>
        /// new on an enum gives the value 0, whether or not SalvageCategoryEnum names a member for
        /// it.
        /// </summary>
        private Garvidor.Enterprise.Entities.SalvageCategoryEnum	m_SalvageCategory = new Garvidor.Enterprise.Entities.SalvageCategoryEnum();
        private string m_SubModel;
        /// <summary>
        /// DateTime.MinValue when VersionDate is flagged null, the same default as AccidentDate.
        /// </summary>
        private System.DateTime					m_VersionDate = new System.DateTime();
        private string m_VIN;

        #region Implementation of IHistoryCheckDataProps
        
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
        // SubModel Accessors
        public string SubModel
        {
            get
            {
                return m_SubModel;
            }
            set
            {
                m_SubModel = value;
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

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public HistoryCheckDataDataObject(HistoryCheckData copyFrom)
        {
        	
        	// OBID is read with no IsNull check; a null copyFrom throws a NullReferenceException
        	// here.
        	m_OBID                 = copyFrom.OBID;
                // From here on each member is guarded by its own IsNull flag, and the checks are
                // independent: a null AccidentDate does not stop Mileage or VIN from being copied.
                if (!copyFrom.IsNull.AccidentDate)
                   m_AccidentDate              = copyFrom.AccidentDate;
                if (!copyFrom.IsNull.AssessmentNumber)
                   m_AssessmentNumber             = copyFrom.AssessmentNumber;
                if (!copyFrom.IsNull.ClaimReferenceNumber)
                   m_ClaimReferenceNumber             = copyFrom.ClaimReferenceNumber;
                if (!copyFrom.IsNull.EngineNumber)
                   m_EngineNumber             = copyFrom.EngineNumber;
                if (!copyFrom.IsNull.Manufacturer)
                   m_Manufacturer             = copyFrom.Manufacturer;
                // Mileage is copied only when not flagged null; otherwise the 0 default stays.
                if (!copyFrom.IsNull.Mileage)
                   m_Mileage              = copyFrom.Mileage;
                if (!copyFrom.IsNull.Model)
                   m_Model             = copyFrom.Model;
                if (!copyFrom.IsNull.Originator)
                   m_Originator             = copyFrom.Originator;
                if (!copyFrom.IsNull.Registration)
                   m_Registration             = copyFrom.Registration;
                // Each cost is checked on its own, so RepairCostExVAT can be copied while
                // RepairCostIncVAT keeps its default.
                if (!copyFrom.IsNull.RepairCostExVAT)
                   m_RepairCostExVAT              = copyFrom.RepairCostExVAT;
                if (!copyFrom.IsNull.RepairCostIncVAT)
                   m_RepairCostIncVAT              = copyFrom.RepairCostIncVAT;
                // A SalvageCategory flagged null leaves the enum at 0.
                if (!copyFrom.IsNull.SalvageCategory)
                   m_SalvageCategory              = copyFrom.SalvageCategory;
                if (!copyFrom.IsNull.SubModel)
                   m_SubModel             = copyFrom.SubModel;
                if (!copyFrom.IsNull.VersionDate)
                   m_VersionDate              = copyFrom.VersionDate;
                if (!copyFrom.IsNull.VIN)
                   m_VIN             = copyFrom.VIN;
 
        }

        /// <summary>
        /// Leaves every field at its initializer: Guid.Empty, DateTime.MinValue for both dates, 0
        /// for Mileage and SalvageCategory, the Currency default for the costs, and null strings.
        /// </summary>
        public HistoryCheckDataDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(HistoryCheckData copyTo)
        {
               // The identity is written through copyTo.OID.OBID, so copyTo must not be null.
               copyTo.OID.OBID                = m_OBID;
            // Nothing below tests for null or defaults. An AccidentDate skipped on the way in is
            // written as DateTime.MinValue, a skipped Mileage as 0 and a skipped string as null.
            copyTo.AccidentDate            = m_AccidentDate;
            copyTo.AssessmentNumber            = m_AssessmentNumber;
            copyTo.ClaimReferenceNumber            = m_ClaimReferenceNumber;
            copyTo.EngineNumber            = m_EngineNumber;
            copyTo.Manufacturer            = m_Manufacturer;
            copyTo.Mileage            = m_Mileage;
            copyTo.Model            = m_Model;
            copyTo.Originator            = m_Originator;
            copyTo.Registration            = m_Registration;
            // Ex-VAT and inc-VAT values are written independently; nothing here checks that they
            // agree.
            copyTo.RepairCostExVAT            = m_RepairCostExVAT;
            copyTo.RepairCostIncVAT            = m_RepairCostIncVAT;
            copyTo.SalvageCategory            = m_SalvageCategory;
            copyTo.SubModel            = m_SubModel;
            copyTo.VersionDate            = m_VersionDate;
            copyTo.VIN            = m_VIN;

        }
        #endregion
    }
    #endregion
        
}
