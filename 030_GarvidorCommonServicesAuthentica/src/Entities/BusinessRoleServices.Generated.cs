/*
 * Carries one business role, holding both a role's description and type and a person's login data,
 * between a stored BusinessRole record and a serializable object. The copying constructor reads
 * fifteen fields, each only when the record does not mark it null, and keeps the record's OBID.
 * CopyBack writes all fifteen fields and the OBID onto a target record in one pass. Null and unset
 * fields are not told apart: strings arrive as null, numbers as 0, flags as false, dates as
 * DateTime.MinValue and enums as their value 0.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class BusinessRoleDataObject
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
        /// Each field is guarded by its own IsNull flag. So a record with only LoginName and Status
        /// set yields an object whose other thirteen fields hold their defaults.
        /// </summary>
        public BusinessRoleDataObject(BusinessRole copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.CompanyCode) { m_CompanyCode = copyFrom.CompanyCode; };
            if (!copyFrom.IsNull.Description) { m_Description = copyFrom.Description; };
            if (!copyFrom.IsNull.EMail) { m_EMail = copyFrom.EMail; };
            if (!copyFrom.IsNull.EncryptedAuthToken) { m_EncryptedAuthToken = copyFrom.EncryptedAuthToken; };
            if (!copyFrom.IsNull.FirstName) { m_FirstName = copyFrom.FirstName; };
            if (!copyFrom.IsNull.FullPath) { m_FullPath = copyFrom.FullPath; };
            // A null count leaves 0 here, the same value as a stored count of zero.
            if (!copyFrom.IsNull.IncorrectLoginCount) { m_IncorrectLoginCount = copyFrom.IncorrectLoginCount; };
            // A null IsLocked leaves false here, so a null flag and a stored false look alike.
            if (!copyFrom.IsNull.IsLocked) { m_IsLocked = copyFrom.IsLocked; };
            if (!copyFrom.IsNull.LastName) { m_LastName = copyFrom.LastName; };
            if (!copyFrom.IsNull.LoginName) { m_LoginName = copyFrom.LoginName; };
            // Password and EncryptedAuthToken are taken as the stored strings, and no
            // transformation happens in this class.
            if (!copyFrom.IsNull.Password) { m_Password = copyFrom.Password; };
            // A null date leaves DateTime.MinValue in either date field.
            if (!copyFrom.IsNull.PasswordChangedDate) { m_PasswordChangedDate = copyFrom.PasswordChangedDate; };
            if (!copyFrom.IsNull.PasswordExpiry) { m_PasswordExpiry = copyFrom.PasswordExpiry; };
            if (!copyFrom.IsNull.RoleType) { m_RoleType = copyFrom.RoleType; };
            if (!copyFrom.IsNull.Status) { m_Status = copyFrom.Status; };
        }
        /// <summary>
        /// Leaves every field at its default and OBID at Guid.Empty until callers set the
        /// properties.
        /// </summary>
        public BusinessRoleDataObject() { }
        /// <summary>
        /// Every field is written, guarded or not. An object built from a record whose
        /// PasswordExpiry was null writes DateTime.MinValue into PasswordExpiry here.
        /// </summary>
        public void CopyBack(BusinessRole copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.CompanyCode = m_CompanyCode;
			copyTo.Description = m_Description;
			copyTo.EMail = m_EMail;
			copyTo.EncryptedAuthToken = m_EncryptedAuthToken;
			copyTo.FirstName = m_FirstName;
			copyTo.FullPath = m_FullPath;
			copyTo.IncorrectLoginCount = m_IncorrectLoginCount;
			copyTo.IsLocked = m_IsLocked;
			copyTo.LastName = m_LastName;
			copyTo.LoginName = m_LoginName;
			copyTo.Password = m_Password;
			copyTo.PasswordChangedDate = m_PasswordChangedDate;
			copyTo.PasswordExpiry = m_PasswordExpiry;
			copyTo.RoleType = m_RoleType;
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

        private string m_EMail;
        public string EMail
        {
            get {return m_EMail;}
            set {m_EMail=value;}
        }

        private string m_EncryptedAuthToken;
        public string EncryptedAuthToken
        {
            get {return m_EncryptedAuthToken;}
            set {m_EncryptedAuthToken=value;}
        }

        private string m_FirstName;
        public string FirstName
        {
            get {return m_FirstName;}
            set {m_FirstName=value;}
        }

        private string m_FullPath;
        public string FullPath
        {
            get {return m_FullPath;}
            set {m_FullPath=value;}
        }

        private int m_IncorrectLoginCount;
        public int IncorrectLoginCount
        {
            get {return m_IncorrectLoginCount;}
            set {m_IncorrectLoginCount=value;}
        }

        private bool m_IsLocked;
        public bool IsLocked
        {
            get {return m_IsLocked;}
            set {m_IsLocked=value;}
        }

        private string m_LastName;
        public string LastName
        {
            get {return m_LastName;}
            set {m_LastName=value;}
        }

        private string m_LoginName;
        public string LoginName
        {
            get {return m_LoginName;}
            set {m_LoginName=value;}
        }

        private string m_Password;
        public string Password
        {
            get {return m_Password;}
            set {m_Password=value;}
        }

        private DateTime m_PasswordChangedDate;
        public DateTime PasswordChangedDate
        {
            get {return m_PasswordChangedDate;}
            set {m_PasswordChangedDate=value;}
        }

        private DateTime m_PasswordExpiry;
        public DateTime PasswordExpiry
        {
            get {return m_PasswordExpiry;}
            set {m_PasswordExpiry=value;}
        }

        /// <summary>
        /// Holds the enum value 0 when the record's RoleType is null or the object was made with
        /// the parameterless constructor.
        /// </summary>
        private BusinessRoleTypeEnum m_RoleType;
        public BusinessRoleTypeEnum RoleType
        {
            get {return m_RoleType;}
            set {m_RoleType=value;}
        }

        /// <summary>
        /// Like RoleType, falls to the enum value 0 of AccessStatusEnum when not copied.
        /// </summary>
        private AccessStatusEnum m_Status;
        public AccessStatusEnum Status
        {
            get {return m_Status;}
            set {m_Status=value;}
        }

        #endregion
    } // BusinessRoleDataObject
} // Garvidor.Common.Services.Authentication.Entities
