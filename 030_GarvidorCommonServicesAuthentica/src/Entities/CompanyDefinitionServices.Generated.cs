/*
 * Carries a company's settings (its code, description, login retry limit, two password periods and
 * access status) between a stored CompanyDefinition record and a serializable object, together
 * with the record's OBID. The copying constructor copies each field only when the record does not
 * mark it null. CopyBack writes all of them onto a target record. A null numeric setting and a
 * stored 0 end up identical here.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class CompanyDefinitionDataObject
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
        /// For example, a record with MaxLoginRetryAttempts null and PasswordValidity 90 gives an
        /// object holding 0 and 90.
        /// </summary>
        public CompanyDefinitionDataObject(CompanyDefinition copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.CompanyCode) { m_CompanyCode = copyFrom.CompanyCode; };
            if (!copyFrom.IsNull.Description) { m_Description = copyFrom.Description; };
            if (!copyFrom.IsNull.MaxLoginRetryAttempts) { m_MaxLoginRetryAttempts = copyFrom.MaxLoginRetryAttempts; };
            if (!copyFrom.IsNull.PasswordExpiryNotification) { m_PasswordExpiryNotification = copyFrom.PasswordExpiryNotification; };
            if (!copyFrom.IsNull.PasswordValidity) { m_PasswordValidity = copyFrom.PasswordValidity; };
            if (!copyFrom.IsNull.Status) { m_Status = copyFrom.Status; };
        }
        public CompanyDefinitionDataObject() { }
        /// <summary>
        /// Writes all six fields unconditionally, so in the example above MaxLoginRetryAttempts
        /// goes back to the record as 0, not null.
        /// </summary>
        public void CopyBack(CompanyDefinition copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.CompanyCode = m_CompanyCode;
			copyTo.Description = m_Description;
			copyTo.MaxLoginRetryAttempts = m_MaxLoginRetryAttempts;
			copyTo.PasswordExpiryNotification = m_PasswordExpiryNotification;
			copyTo.PasswordValidity = m_PasswordValidity;
			copyTo.Status = m_Status;
        }
        #endregion

        #region ' Data Properties '
        private string m_CompanyCode;
        public string CompanyCode
        {
            get {return m_CompanyCode;}
            set {m_CompanyCode=value;}
        }

        private string m_Description;
        public string Description
        {
            get {return m_Description;}
            set {m_Description=value;}
        }

        /// <summary>
        /// No range is checked here: negative or zero values pass through both directions
        /// unchanged.
        /// </summary>
        private int m_MaxLoginRetryAttempts;
        public int MaxLoginRetryAttempts
        {
            get {return m_MaxLoginRetryAttempts;}
            set {m_MaxLoginRetryAttempts=value;}
        }

        private int m_PasswordExpiryNotification;
        public int PasswordExpiryNotification
        {
            get {return m_PasswordExpiryNotification;}
            set {m_PasswordExpiryNotification=value;}
        }

        /// <summary>
        /// PasswordValidity and PasswordExpiryNotification keep whatever number the record holds,
        /// and this class attaches no unit to them.
        /// </summary>
        private int m_PasswordValidity;
        public int PasswordValidity
        {
            get {return m_PasswordValidity;}
            set {m_PasswordValidity=value;}
        }

        /// <summary>
        /// Holds the enum value 0 of AccessStatusEnum when the record's Status is null.
        /// </summary>
        private AccessStatusEnum m_Status;
        public AccessStatusEnum Status
        {
            get {return m_Status;}
            set {m_Status=value;}
        }

        #endregion
    } // CompanyDefinitionDataObject
} // Garvidor.Common.Services.Authentication.Entities
