/*
 * Exposes a null test for each attribute of a record held in an attribute table. The constructor
 * hands the table to the base class, and every property indexes the inherited m_Attributes with
 * its own literal key and returns whether that entry's Value is a null reference. Properties never
 * return the stored data and keep no cached result, so a caller reading several of them sees
 * whatever the table holds at each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Serializable by the .NET runtime; this type declares no fields, so its serialized state is
    /// whatever the base class carries.
    /// </summary>
    [Serializable]
    public class AssessmentIsNull : IsNullHelper
    {
        public AssessmentIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// AssessmentNumber
        ///</summary>
        public bool AssessmentNumber
        {
            // An AssessmentNumber of 0 or an empty string gives false; only null gives true.
            get { return m_Attributes["AssessmentNumber"].Value == null; }
        }

        ///<summary>
        /// AssessmentType
        ///</summary>
        public bool AssessmentType
        {
            get { return m_Attributes["AssessmentType"].Value == null; }
        }

        ///<summary>
        /// BackupCar
        ///</summary>
        public bool BackupCar
        {
            // True means no BackupCar value is stored; a stored false reads as not null.
            get { return m_Attributes["BackupCar"].Value == null; }
        }

        ///<summary>
        /// CreatedBy
        ///</summary>
        public bool CreatedBy
        {
            get { return m_Attributes["CreatedBy"].Value == null; }
        }

        ///<summary>
        /// CreationDate
        ///</summary>
        public bool CreationDate
        {
            // Any CreationDate, including a default date, gives false.
            get { return m_Attributes["CreationDate"].Value == null; }
        }

        ///<summary>
        /// CreatorSiteId
        ///</summary>
        public bool CreatorSiteId
        {
            // Site ids are checked one by one; a CreatorSiteId of 0 is a value.
            get { return m_Attributes["CreatorSiteId"].Value == null; }
        }

        ///<summary>
        /// CurrentWorkerSiteId
        ///</summary>
        public bool CurrentWorkerSiteId
        {
            get { return m_Attributes["CurrentWorkerSiteId"].Value == null; }
        }

        ///<summary>
        /// CurrentWorkerTI
        ///</summary>
        public bool CurrentWorkerTI
        {
            // CurrentWorkerTI is checked apart from CurrentWorkerSiteId; either can be null alone.
            get { return m_Attributes["CurrentWorkerTI"].Value == null; }
        }

        ///<summary>
        /// CustomerNumber
        ///</summary>
        public bool CustomerNumber
        {
            get { return m_Attributes["CustomerNumber"].Value == null; }
        }

        ///<summary>
        /// InsurerSiteId
        ///</summary>
        public bool InsurerSiteId
        {
            get { return m_Attributes["InsurerSiteId"].Value == null; }
        }

        ///<summary>
        /// InsurerTI
        ///</summary>
        public bool InsurerTI
        {
            // Likewise InsurerTI and InsurerSiteId are independent checks on separate keys.
            get { return m_Attributes["InsurerTI"].Value == null; }
        }

        ///<summary>
        /// LastUpdatedBy
        ///</summary>
        public bool LastUpdatedBy
        {
            get { return m_Attributes["LastUpdatedBy"].Value == null; }
        }

        ///<summary>
        /// LastUpdatedDate
        ///</summary>
        public bool LastUpdatedDate
        {
            // Unlike LastUpdatedBy, this checks only the date entry; a set date with a null
            // LastUpdatedBy gives false here and true there.
            get { return m_Attributes["LastUpdatedDate"].Value == null; }
        }

        ///<summary>
        /// Originator
        ///</summary>
        public bool Originator
        {
            get { return m_Attributes["Originator"].Value == null; }
        }

        ///<summary>
        /// State
        ///</summary>
        public bool State
        {
            // A State of 0 is present; this is true only for a null State value.
            get { return m_Attributes["State"].Value == null; }
        }

        ///<summary>
        /// StatusDescription
        ///</summary>
        public bool StatusDescription
        {
            get { return m_Attributes["StatusDescription"].Value == null; }
        }

        ///<summary>
        /// TransmissionFlag
        ///</summary>
        public bool TransmissionFlag
        {
            // True means TransmissionFlag has no value; a stored false or 0 gives false.
            get { return m_Attributes["TransmissionFlag"].Value == null; }
        }

        ///<summary>
        /// UnRead
        ///</summary>
        public bool UnRead
        {
            // UnRead likewise reports absence, not whether anything is unread.
            get { return m_Attributes["UnRead"].Value == null; }
        }

        ///<summary>
        /// UserStatus
        ///</summary>
        public bool UserStatus
        {
            get { return m_Attributes["UserStatus"].Value == null; }
        }

        ///<summary>
        /// VersionAssessment
        ///</summary>
        public bool VersionAssessment
        {
            // A VersionAssessment of 0 counts as set.
            get { return m_Attributes["VersionAssessment"].Value == null; }
        }

        ///<summary>
        /// VinSearchType
        ///</summary>
        public bool VinSearchType
        {
            get { return m_Attributes["VinSearchType"].Value == null; }
        }

        ///<summary>
        /// VoucherGenerated
        ///</summary>
        public bool VoucherGenerated
        {
            // A VoucherGenerated of false is a value and returns false here.
            get { return m_Attributes["VoucherGenerated"].Value == null; }
        }

        ///<summary>
        /// WAN
        ///</summary>
        public bool WAN
        {
            get { return m_Attributes["WAN"].Value == null; }
        }

        ///<summary>
        /// WorkstationVersion
        ///</summary>
        public bool WorkstationVersion
        {
            // An empty WorkstationVersion string reads as present.
            get { return m_Attributes["WorkstationVersion"].Value == null; }
        }
    }
}
