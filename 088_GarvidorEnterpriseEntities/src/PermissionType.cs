/*
 * Serializable document entity that pairs a business role type, a system and a permission type
 * with a system-access flag, all stored as value-typed attributes in the base Attributes
 * collection. The constructor registers the four attributes and then builds the IsNull helper over
 * the same collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "PMTYPE", "ADMIN_NET")]
    [Serializable]
    public class PermissionType : DocumentEntity
    {
        private PermissionTypeIsNull m_IsNull;
        public PermissionTypeIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.BusRoleType, 0, typeof(AeeBusRoleTypeEnum));
            base.AddAttributeInfo(Attribute.IsSystemAccess, 0, typeof(bool));
            base.AddAttributeInfo(Attribute.Permission, 0, typeof(PermissionTypeEnum));
            base.AddAttributeInfo(Attribute.System, 0, typeof(SystemEnum));
        }
        public PermissionType()
        {
            InitialiseAttributes();
            m_IsNull = new PermissionTypeIsNull(this.Attributes);
        }

        /// <summary>
        /// Each getter here unboxes the stored Value directly, so reading an attribute that was
        /// never set throws; check the IsNull flag first. The setters box the value before storing
        /// it.
        /// </summary>
        public AeeBusRoleTypeEnum BusRoleType { get { return (AeeBusRoleTypeEnum)this.Attributes[Attribute.BusRoleType].Value; } set { this.Attributes[Attribute.BusRoleType].Value = value as object; } }
        public bool IsSystemAccess { get { return (bool)this.Attributes[Attribute.IsSystemAccess].Value; } set { this.Attributes[Attribute.IsSystemAccess].Value = value as object; } }
        /// <summary>
        /// The property named Permission holds a PermissionTypeEnum, not a Permission entity.
        /// </summary>
        public PermissionTypeEnum Permission { get { return (PermissionTypeEnum)this.Attributes[Attribute.Permission].Value; } set { this.Attributes[Attribute.Permission].Value = value as object; } }
        public SystemEnum System { get { return (SystemEnum)this.Attributes[Attribute.System].Value; } set { this.Attributes[Attribute.System].Value = value as object; } }

        public static class Attribute
        {
            public const string BusRoleType = "BusRoleType";
            public const string IsSystemAccess = "IsSystemAccess";
            public const string Permission = "Permission";
            public const string System = "System";
        }
    }

}
