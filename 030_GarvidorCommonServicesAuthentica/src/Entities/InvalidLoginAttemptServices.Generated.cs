/*
 * Carries one invalid login attempt (its date, company code, user name, supplied password and
 * reason) between a stored InvalidLoginAttempt record and a serializable object, together with the
 * record's OBID. The copying constructor copies each field the record does not mark null. CopyBack
 * writes all five fields and the OBID onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class InvalidLoginAttemptDataObject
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
        /// A null AttemptDate gives DateTime.MinValue here, and a null string gives null.
        /// </summary>
        public InvalidLoginAttemptDataObject(InvalidLoginAttempt copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.AttemptDate) { m_AttemptDate = copyFrom.AttemptDate; };
            if (!copyFrom.IsNull.CompanyCode) { m_CompanyCode = copyFrom.CompanyCode; };
            if (!copyFrom.IsNull.Password) { m_Password = copyFrom.Password; };
            if (!copyFrom.IsNull.Reason) { m_Reason = copyFrom.Reason; };
            if (!copyFrom.IsNull.UserName) { m_UserName = copyFrom.UserName; };
        }
        public InvalidLoginAttemptDataObject() { }
        /// <summary>
        /// All fields are written, so a DateTime.MinValue produced by the constructor reaches the
        /// record as a date value.
        /// </summary>
        public void CopyBack(InvalidLoginAttempt copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.AttemptDate = m_AttemptDate;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.Password = m_Password;
			copyTo.Reason = m_Reason;
			copyTo.UserName = m_UserName;
        }
        #endregion

        #region ' Data Properties '
        private DateTime m_AttemptDate;
        public DateTime AttemptDate
        {
            get {return m_AttemptDate;}
            set {m_AttemptDate=value;}
        }

        private string m_CompanyCode;
        public string CompanyCode
        {
            get {return m_CompanyCode;}
            set {m_CompanyCode=value;}
        }

        /// <summary>
        /// Holds the password string exactly as the record gave it, and this class applies no
        /// transformation to it.
        /// </summary>
        private string m_Password;
        public string Password
        {
            get {return m_Password;}
            set {m_Password=value;}
        }

        /// <summary>
        /// Free text, with no set of allowed reasons enforced here.
        /// </summary>
        private string m_Reason;
        public string Reason
        {
            get {return m_Reason;}
            set {m_Reason=value;}
        }

        private string m_UserName;
        public string UserName
        {
            get {return m_UserName;}
            set {m_UserName=value;}
        }

        #endregion
    } // InvalidLoginAttemptDataObject
} // Garvidor.Common.Services.Authentication.Entities
