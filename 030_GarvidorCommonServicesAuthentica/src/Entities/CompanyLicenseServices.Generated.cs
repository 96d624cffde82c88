/*
 * Carries one licence entry (the application name, licence count, valid-from date and who changed
 * it) between a stored CompanyLicense record and a serializable object, together with the record's
 * OBID. The copying constructor copies the fields the record does not mark null. CopyBack writes
 * all four fields plus the OBID onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class CompanyLicenseDataObject
    {

        #region Data Object Persistent Entity OID
        /// <summary>
        /// OID of the mapped PersistentEntity
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// OID of the mapped PersistentEntityt
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #endregion

        #region ' Data Object Constructor,  Copy from up/Copy back to down '
        /// <summary>
        /// A null LicenseCount on the record gives 0 here, and a null ValidFrom gives
        /// DateTime.MinValue.
        /// </summary>
        public CompanyLicenseDataObject(CompanyLicense copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.ApplicationName) { m_ApplicationName = copyFrom.ApplicationName; };
            if (!copyFrom.IsNull.ChangedBy) { m_ChangedBy = copyFrom.ChangedBy; };
            if (!copyFrom.IsNull.LicenseCount) { m_LicenseCount = copyFrom.LicenseCount; };
            if (!copyFrom.IsNull.ValidFrom) { m_ValidFrom = copyFrom.ValidFrom; };
        }
        public CompanyLicenseDataObject() { }
        /// <summary>
        /// Nothing is skipped on the way back, so those defaults are written into the record as
        /// real values.
        /// </summary>
        public void CopyBack(CompanyLicense copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.ApplicationName = m_ApplicationName;
			copyTo.ChangedBy = m_ChangedBy;
			copyTo.LicenseCount = m_LicenseCount;
			copyTo.ValidFrom = m_ValidFrom;
        }
        #endregion

        #region ' Data Properties '
        private string m_ApplicationName;
        public string ApplicationName
        {
            get {return m_ApplicationName;}
            set {m_ApplicationName=value;}
        }

        private string m_ChangedBy;
        public string ChangedBy
        {
            get {return m_ChangedBy;}
            set {m_ChangedBy=value;}
        }

        /// <summary>
        /// No bound is checked, so a negative count passes through unchanged.
        /// </summary>
        private int m_LicenseCount;
        public int LicenseCount
        {
            get {return m_LicenseCount;}
            set {m_LicenseCount=value;}
        }

        /// <summary>
        /// Carried as is, with no time zone conversion in either direction.
        /// </summary>
        private DateTime m_ValidFrom;
        public DateTime ValidFrom
        {
            get {return m_ValidFrom;}
            set {m_ValidFrom=value;}
        }

        #endregion
    } // CompanyLicenseDataObject
} // Garvidor.Common.Services.Authentication.Entities
