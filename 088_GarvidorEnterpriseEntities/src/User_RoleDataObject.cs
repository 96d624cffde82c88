/*
 * Carries only a user-role record id: the constructor reads OBID from a User_Role and CopyBack
 * writes it into the target's OID, with no other values copied in either direction.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [System.SerializableAttribute()]
    public class User_RoleDataObject
    {
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private Guid m_OBID = Guid.Empty;

        public User_RoleDataObject(User_Role copyFrom)
        {
            m_OBID = copyFrom.OBID;
        }

        public User_RoleDataObject()
        { }

        public void CopyBack(User_Role copyTo)
        {
            copyTo.OID.OBID = m_OBID;
        }
    }
}
