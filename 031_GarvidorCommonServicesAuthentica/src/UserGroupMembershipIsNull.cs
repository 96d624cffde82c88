/*
 * Null-check helper for UserGroupMembership; declares no properties and only passes its attribute
 * table to the base.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [System.Serializable]
    public class UserGroupMembershipIsNull : IsNullHelper 
    {
        public UserGroupMembershipIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }
    }
}
