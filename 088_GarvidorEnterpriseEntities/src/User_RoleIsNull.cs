/*
 * Declares no null tests of its own; it only passes the attribute table to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class User_RoleIsNull : IsNullHelper
    {
        public User_RoleIsNull (AttributeHashtable attributes) : base(attributes) {}

    }
}
