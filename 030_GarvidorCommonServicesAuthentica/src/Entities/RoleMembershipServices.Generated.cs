/*
 * Carries only the OBID of a RoleMembership record in a serializable object, and no other fields
 * are copied in either direction.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class RoleMembershipDataObject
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
        /// Reads nothing from the record but its OBID, so two memberships differ here only by that
        /// identifier.
        /// </summary>
        public RoleMembershipDataObject(RoleMembership copyFrom)
        {
            m_OBID = copyFrom.OBID;
        }
        public RoleMembershipDataObject() { }
        /// <summary>
        /// Sets only copyTo.OID.OBID and leaves every other value on the target record untouched.
        /// </summary>
        public void CopyBack(RoleMembership copyTo)
        {
			copyTo.OID.OBID = m_OBID;

        }
        #endregion
    } // RoleMembershipDataObject
} // Garvidor.Common.Services.Authentication.Entities
