/*
 * Represents a named permission that belongs to an application, as a persistable document entity.
 * Its two string values are stored in the inherited Attributes collection under keys from the
 * nested Attribute class. The constructor registers both attributes before it builds the IsNull
 * companion over that collection. The class is declared in a composition association with
 * GroupRolePermission.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ROPPER")]
    [AssociationAttribute("Permission", "GroupRolePermission", 0, AggregationType.Composition, false)]
    public class Permission : DocumentEntity
    {
        #region Public Properties

        private PermissionIsNull m_IsNull;

        public PermissionIsNull IsNull
        {
            get { return m_IsNull; }
        }

        #endregion Public Properties

        #region Implementation

        private void InitialiseAttributes()
        {
            // ApplicationName is registered with a size argument of 100 and Name with 255. Both
            // getters use as, so a null Value is returned as null.
            AddAttributeInfo(Attribute.ApplicationName, 100, typeof(String));
            AddAttributeInfo(Attribute.Name, 255, typeof(String));
        }

        public Permission()
        {
            InitialiseAttributes();

            m_IsNull = new PermissionIsNull(Attributes);
        }

        public string ApplicationName
        {
            get { return Attributes[Attribute.ApplicationName].Value as String; }
            set { Attributes[Attribute.ApplicationName].Value = value; }
        }

        public string Name
        {
            get { return Attributes[Attribute.Name].Value as String; }
            set { Attributes[Attribute.Name].Value = value; }
        }

        public static class Attribute
        {
            public const string ApplicationName = "ApplicationName";
            public const string Name = "Name";
        }

        #endregion Implementation
    }
}
