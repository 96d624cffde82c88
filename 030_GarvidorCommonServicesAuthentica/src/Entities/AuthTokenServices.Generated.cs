/*
 * Carries a login token's fields (application, company code, login name and login date) between a
 * stored AuthToken record and a serializable object, together with the record's OBID. The copying
 * constructor takes only the fields the record does not mark null. CopyBack writes all four fields
 * and the OBID onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class AuthTokenDataObject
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
        /// OBID is read from the record even when every other field is marked null, so such a
        /// record still yields an object carrying its identity.
        /// </summary>
        public AuthTokenDataObject(AuthToken copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.Application) { m_Application = copyFrom.Application; };
            if (!copyFrom.IsNull.CompanyCode) { m_CompanyCode = copyFrom.CompanyCode; };
            if (!copyFrom.IsNull.LoginDate) { m_LoginDate = copyFrom.LoginDate; };
            if (!copyFrom.IsNull.LoginName) { m_LoginName = copyFrom.LoginName; };
        }
        /// <summary>
        /// Leaves OBID at Guid.Empty and every field at its default until the properties are set.
        /// </summary>
        public AuthTokenDataObject() { }
        public void CopyBack(AuthToken copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.Application = m_Application;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.LoginDate = m_LoginDate;
			copyTo.LoginName = m_LoginName;
        }
        #endregion

        #region ' Data Properties '
        private string m_Application;
        public string Application
        {
            get {return m_Application;}
            set {m_Application=value;}
        }

        private string m_CompanyCode;
        public string CompanyCode
        {
            get {return m_CompanyCode;}
            set {m_CompanyCode=value;}
        }

        /// <summary>
        /// A null LoginDate on the record shows here as DateTime.MinValue, which CopyBack writes
        /// back as a real date.
        /// </summary>
        private DateTime m_LoginDate;
        public DateTime LoginDate
        {
            get {return m_LoginDate;}
            set {m_LoginDate=value;}
        }

        private string m_LoginName;
        public string LoginName
        {
            get {return m_LoginName;}
            set {m_LoginName=value;}
        }

        #endregion
    } // AuthTokenDataObject
} // Garvidor.Common.Services.Authentication.Entities
