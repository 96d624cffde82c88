/*
 * Holds one audit entry, with its action, detail text and entry date, as a serializable copy of an
 * AuditLog record together with the record's OBID. The copying constructor fills it from the
 * record and keeps defaults for null fields. CopyBack writes all the values onto a record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class AuditLogDataObject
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
        /// A null AuditAction on the record leaves the enum value 0 here, which need not be a named
        /// member of AuditActionEnum.
        /// </summary>
        public AuditLogDataObject(AuditLog copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.AuditAction) { m_AuditAction = copyFrom.AuditAction; };
            if (!copyFrom.IsNull.Details) { m_Details = copyFrom.Details; };
            if (!copyFrom.IsNull.EntryDate) { m_EntryDate = copyFrom.EntryDate; };
        }
        public AuditLogDataObject() { }
        public void CopyBack(AuditLog copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.AuditAction = m_AuditAction;
			copyTo.Details = m_Details;
			copyTo.EntryDate = m_EntryDate;
        }
        #endregion

        #region ' Data Properties '
        private AuditActionEnum m_AuditAction;
        public AuditActionEnum AuditAction
        {
            get {return m_AuditAction;}
            set {m_AuditAction=value;}
        }

        private string m_Details;
        public string Details
        {
            get {return m_Details;}
            set {m_Details=value;}
        }

        /// <summary>
        /// Defaults to DateTime.MinValue when the record's EntryDate is null. CopyBack then writes
        /// DateTime.MinValue into the record instead of a null.
        /// </summary>
        private DateTime m_EntryDate;
        public DateTime EntryDate
        {
            get {return m_EntryDate;}
            set {m_EntryDate=value;}
        }

        #endregion
    } // AuditLogDataObject
} // Garvidor.Common.Services.Authentication.Entities
