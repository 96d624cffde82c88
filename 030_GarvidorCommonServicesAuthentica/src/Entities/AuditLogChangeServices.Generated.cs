/*
 * Holds one field change of an audit entry, meaning which field it was and its old and new text,
 * as a serializable copy of an AuditLogChange record plus the record's OBID. Values move in
 * through the copying constructor and out through CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class AuditLogChangeDataObject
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
        /// A null OldValue or NewValue stays null here, and a null Field leaves the enum value 0 of
        /// AuditFieldEnum.
        /// </summary>
        public AuditLogChangeDataObject(AuditLogChange copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.Field) { m_Field = copyFrom.Field; };
            if (!copyFrom.IsNull.NewValue) { m_NewValue = copyFrom.NewValue; };
            if (!copyFrom.IsNull.OldValue) { m_OldValue = copyFrom.OldValue; };
        }
        public AuditLogChangeDataObject() { }
        /// <summary>
        /// The OBID goes onto copyTo.OID rather than straight onto the record. Field, NewValue and
        /// OldValue are written whether or not they were ever set.
        /// </summary>
        public void CopyBack(AuditLogChange copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.Field = m_Field;
			copyTo.NewValue = m_NewValue;
			copyTo.OldValue = m_OldValue;
        }
        #endregion

        #region ' Data Properties '
        private AuditFieldEnum m_Field;
        public AuditFieldEnum Field
        {
            get {return m_Field;}
            set {m_Field=value;}
        }

        private string m_NewValue;
        public string NewValue
        {
            get {return m_NewValue;}
            set {m_NewValue=value;}
        }

        private string m_OldValue;
        public string OldValue
        {
            get {return m_OldValue;}
            set {m_OldValue=value;}
        }

        #endregion
    } // AuditLogChangeDataObject
} // Garvidor.Common.Services.Authentication.Entities
