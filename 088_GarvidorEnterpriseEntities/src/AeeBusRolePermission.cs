/*
 * Stores a single enum-typed permission value; the class-level Association attribute ties each
 * record to an AeeBusRole, but no typed property or name constant for that link is declared here.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    /// <summary>AeeBusRolePermission</summary>
    [Serializable]
    [PersistenceInfo("OBID", "ABRPER", "ADMIN_NET")]
    [Association("AeeBusRolePermission", "AeeBusRole", 
        1, AggregationType.Composition, false)]
    public class AeeBusRolePermission : DocumentEntity
	{
        #region Null Checker class.
        private AeeBusRolePermissionIsNull m_IsNull;
        /// <summary>Null-checking class for this entity.</summary>
        public AeeBusRolePermissionIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion
		/// <summary>InitialiseAttributes</summary>
        private void InitialiseAttributes()
        {
            // PermissionType is the only attribute this entity registers, so it is the only entry
            // in the collection that the null checker is built from.
            this.AddAttributeInfo("PermissionType", 0, typeof(PermissionTypeEnum));
        }
		/// <summary>Constructor.</summary>
		public AeeBusRolePermission()
		{
            this.InitialiseAttributes();
            m_IsNull = new AeeBusRolePermissionIsNull(this.Attributes);
		}
        #region EntityProperties
        public PermissionTypeEnum PermissionType
        {
            // Unboxing into PermissionTypeEnum: a null stored value throws NullReferenceException,
            // and a boxed value of another type throws InvalidCastException.
            get{ return (PermissionTypeEnum)this.Attributes["PermissionType"].Value; }
            set{ this.Attributes["PermissionType"].Value = value; }
        }
        #endregion
        #region Attributes - string names
        /// <summary>Attribute string names</summary>
        public static class Attribute
        {
            /// <summary>PermissionType</summary>
            public const string PermissionType = "PermissionType";
        }
        #endregion
	}
}
