/*
 * Carries a role's identifier, description, parent key and BusRoleType as public fields, with no
 * checks on their values.
 */
using System;

namespace Garvidor.Enterprise.Business.UserServicesTypes
{
    public class SimpleBusRole
    {
        public Guid OBID;
        public String Description;
        public Guid ParentKey;
        public BusRoleType BRType;

        /// <summary>
        /// Leaves Guid.Empty keys, a null description and the User type.
        /// </summary>
        public SimpleBusRole()
        { }

        public SimpleBusRole(Guid inID, String inDesc, Guid inParentKey, BusRoleType inType)
        {
            OBID = inID;
            Description = inDesc;
            ParentKey = inParentKey;
            BRType = inType;
        }
    }
}
