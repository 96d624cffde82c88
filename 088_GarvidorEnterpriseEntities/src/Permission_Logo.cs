/*
 * Serializable document entity with two string attributes, IconImage and IconPath, and a Guid
 * attribute, PermissionId. No association is declared, so the Guid is the only reference the
 * entity stores. The constructor registers the attributes before building the IsNull helper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "PERLOG", "WorkFlowPackage")]
    [Serializable]
    public class Permission_Logo : DocumentEntity
    {
        private Permission_LogoIsNull m_IsNull;
        public Permission_LogoIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.IconImage, 0, typeof(string));
            base.AddAttributeInfo(Attribute.IconPath, 250, typeof(string));
            base.AddAttributeInfo(Attribute.PermissionId, 0, typeof(Guid));
        }
        public Permission_Logo()
        {
            InitialiseAttributes();
            m_IsNull = new Permission_LogoIsNull(this.Attributes);
        }

        /// <summary>
        /// Both string getters return null when their slot is unset, rather than throwing.
        /// </summary>
        public string IconImage { get { return this.Attributes[Attribute.IconImage].Value as string; } set { this.Attributes[Attribute.IconImage].Value = value as object; } }
        public string IconPath { get { return this.Attributes[Attribute.IconPath].Value as string; } set { this.Attributes[Attribute.IconPath].Value = value as object; } }
        /// <summary>
        /// Unboxes to Guid, so reading an unset PermissionId throws instead of returning
        /// Guid.Empty; check IsNull first.
        /// </summary>
        public Guid PermissionId { get { return (Guid)this.Attributes[Attribute.PermissionId].Value; } set { this.Attributes[Attribute.PermissionId].Value = value as object; } }

        public static class Attribute
        {
            public const string IconImage = "IconImage";
            public const string IconPath = "IconPath";
            public const string PermissionId = "PermissionId";
        }
    }

}
