/*
 * Holds a single test, PermissionType, that returns true when that entry of the attribute table
 * passed to IsNullHelper has a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class UserPermissionIsNull : IsNullHelper
    {
        public UserPermissionIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool PermissionType{get{return m_Attributes["PermissionType"].Value == null;}}
    }
}
