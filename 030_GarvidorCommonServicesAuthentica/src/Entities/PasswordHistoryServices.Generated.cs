/*
 * Carries one password history entry, the password string and the date it was used, between a
 * stored PasswordHistory record and a serializable object, together with the record's OBID. The
 * copying constructor copies the fields the record does not mark null. CopyBack writes both fields
 * and the OBID onto a target record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class PasswordHistoryDataObject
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
        /// A null DateUsed gives DateTime.MinValue, and a null Password gives null.
        /// </summary>
        public PasswordHistoryDataObject(PasswordHistory copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.DateUsed) { m_DateUsed = copyFrom.DateUsed; };
            if (!copyFrom.IsNull.Password) { m_Password = copyFrom.Password; };
        }
        public PasswordHistoryDataObject() { }
        /// <summary>
        /// Both fields are written without a null check, so the defaults above reach the record.
        /// </summary>
        public void CopyBack(PasswordHistory copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.DateUsed = m_DateUsed;
			copyTo.Password = m_Password;
        }
        #endregion

        #region ' Data Properties '
        private DateTime m_DateUsed;
        public DateTime DateUsed
        {
            get {return m_DateUsed;}
            set {m_DateUsed=value;}
        }

        private string m_Password;
        public string Password
        {
            get {return m_Password;}
            set {m_Password=value;}
        }

        #endregion
    } // PasswordHistoryDataObject
} // Garvidor.Common.Services.Authentication.Entities
