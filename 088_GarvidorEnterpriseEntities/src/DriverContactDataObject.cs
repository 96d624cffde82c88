/*
 * Holds the driver details of a DriverContact record in a serializable object: licence dates, date
 * of birth, licence issuing authority, number and type, occupation, several yes/no flags and the
 * contact type. The copy constructor copies OBID and every other field whose IsNull flag on the
 * source is false, and CopyBack assigns all of them to a DriverContact with no checks. The
 * properties are plain pass-throughs, so dates are not compared with each other and the licence
 * number is not checked against any format.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    
    [System.Serializable()]
    public class DriverContactDataObject
    {
        #region Data
        /// <summary>
        /// Guid.Empty until set; CopyBack passes it to the target's OID.OBID.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// The four date fields default to DateTime.MinValue, which is what remains when the source
        /// has them null.
        /// </summary>
        private System.DateTime m_DriverDateLicenceExpires;
        private System.DateTime m_DriverDateLicenceIssued;
        private System.DateTime m_DriverDateOfTest;
        private System.DateTime m_DriverDOB;
        private bool m_DriverLegalProtection;
        private string m_DriverLicenceIssuingAuth;
        private string m_DriverLicenceNumber;
        private DriverLicenceEnum m_DriverLicenceType;
        private string m_DriverOccupation;
        private bool m_DriverPolicySeen;
        private bool m_IsUsualDriver;
        private ContactTypeEnum m_ContactType;
        #endregion

        #region Public Properties
        /// <summary>
        /// The unique identifier of this Object
        /// </summary>
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #endregion

        #region Constructors
        public DriverContactDataObject(DriverContact copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.DriverDateLicenceExpires) m_DriverDateLicenceExpires = copyFrom.DriverDateLicenceExpires;
            if (!copyFrom.IsNull.DriverDateLicenceIssued) m_DriverDateLicenceIssued = copyFrom.DriverDateLicenceIssued;
            if (!copyFrom.IsNull.DriverDateOfTest) m_DriverDateOfTest = copyFrom.DriverDateOfTest;
            if (!copyFrom.IsNull.DriverDOB) m_DriverDOB = copyFrom.DriverDOB;
            // The three bool flags, DriverLegalProtection, DriverPolicySeen and IsUsualDriver,
            // stay false when null in the source, which matches an explicit false.
            if (!copyFrom.IsNull.DriverLegalProtection) m_DriverLegalProtection = copyFrom.DriverLegalProtection;
            if (!copyFrom.IsNull.DriverLicenceIssuingAuth) m_DriverLicenceIssuingAuth = copyFrom.DriverLicenceIssuingAuth;
            if (!copyFrom.IsNull.DriverLicenceNumber) m_DriverLicenceNumber = copyFrom.DriverLicenceNumber;
            // A null DriverLicenceType leaves the zero value of DriverLicenceEnum, and a null
            // ContactType likewise leaves the zero value of ContactTypeEnum.
            if (!copyFrom.IsNull.DriverLicenceType) m_DriverLicenceType = copyFrom.DriverLicenceType;
            if (!copyFrom.IsNull.DriverOccupation) m_DriverOccupation = copyFrom.DriverOccupation;
            if (!copyFrom.IsNull.DriverPolicySeen) m_DriverPolicySeen = copyFrom.DriverPolicySeen;
            if (!copyFrom.IsNull.IsUsualDriver) m_IsUsualDriver = copyFrom.IsUsualDriver;
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.ContactType) m_ContactType = copyFrom.ContactType;
                  
        }
		
		public DriverContactDataObject()
		{
		}

        /// <summary>
        /// Every field is assigned regardless of how it was filled, so a source with a null
        /// DriverDOB results in DateTime.MinValue being written to copyTo.DriverDOB.
        /// </summary>
        public void CopyBack(DriverContact copyTo)
        {
            copyTo.OID.OBID = m_OBID;
            copyTo.DriverDateLicenceExpires = m_DriverDateLicenceExpires;
            copyTo.DriverDateLicenceIssued = m_DriverDateLicenceIssued;
            copyTo.DriverDateOfTest = m_DriverDateOfTest;
            copyTo.DriverDOB = m_DriverDOB;
            copyTo.DriverLegalProtection = m_DriverLegalProtection;
            copyTo.DriverLicenceIssuingAuth = m_DriverLicenceIssuingAuth;
            copyTo.DriverLicenceNumber = m_DriverLicenceNumber;
            copyTo.DriverLicenceType = m_DriverLicenceType;
            copyTo.DriverOccupation = m_DriverOccupation;
            copyTo.DriverPolicySeen = m_DriverPolicySeen;
            copyTo.IsUsualDriver = m_IsUsualDriver;
            copyTo.OID.OBID = m_OBID;
            copyTo.ContactType = m_ContactType;
                  
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// There is no check that the expiry date falls after the issue date; any pair is stored as
        /// given.
        /// </summary>
        public System.DateTime DriverDateLicenceExpires
        {
            get { return m_DriverDateLicenceExpires; }
            set { m_DriverDateLicenceExpires = value; }
        }
        public System.DateTime DriverDateLicenceIssued
        {
            get { return m_DriverDateLicenceIssued; }
            set { m_DriverDateLicenceIssued = value; }
        }
        public System.DateTime DriverDateOfTest
        {
            get { return m_DriverDateOfTest; }
            set { m_DriverDateOfTest = value; }
        }
        /// <summary>
        /// The date of birth is stored as a full DateTime; no age is derived in this class.
        /// </summary>
        public System.DateTime DriverDOB
        {
            get { return m_DriverDOB; }
            set { m_DriverDOB = value; }
        }
        public bool DriverLegalProtection
        {
            get { return m_DriverLegalProtection; }
            set { m_DriverLegalProtection = value; }
        }
        /// <summary>
        /// The issuing authority and licence number are free strings, null when the source flags
        /// them null.
        /// </summary>
        public string DriverLicenceIssuingAuth
        {
            get { return m_DriverLicenceIssuingAuth; }
            set { m_DriverLicenceIssuingAuth = value; }
        }
        public string DriverLicenceNumber
        {
            get { return m_DriverLicenceNumber; }
            set { m_DriverLicenceNumber = value; }
        }
        public DriverLicenceEnum DriverLicenceType
        {
            get { return m_DriverLicenceType; }
            set { m_DriverLicenceType = value; }
        }
        /// <summary>
        /// Occupation is a free string with no length or content check.
        /// </summary>
        public string DriverOccupation
        {
            get { return m_DriverOccupation; }
            set { m_DriverOccupation = value; }
        }
        public bool DriverPolicySeen
        {
            get { return m_DriverPolicySeen; }
            set { m_DriverPolicySeen = value; }
        }
        /// <summary>
        /// Set or cleared independently of the other two flags; no rule here limits how many
        /// contacts can be the usual driver.
        /// </summary>
        public bool IsUsualDriver
        {
            get { return m_IsUsualDriver; }
            set { m_IsUsualDriver = value; }
        }
        public ContactTypeEnum ContactType
        {
            get { return m_ContactType; }
            set { m_ContactType = value; }
        }
		           
        #endregion
    }


}
