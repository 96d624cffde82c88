/*
 * Records one link between two business roles: the parent and child AeeBusRole entities are held
 * as associations, and two flags and a short RelType string describe the link. Unlike the other
 * entities here, its PersistenceInfo passes null as the first argument and gives only two
 * arguments. The constructor registers the three attributes before building the null checker. All
 * properties then go through the shared attribute and association collections by string key.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    /// <summary>AeeBusRoleRelations</summary>
    [Serializable]
    [PersistenceInfo(null, "AEBRRE")]
    [Association("Child", "AeeBusRole", 
        1, AggregationType.Aggregation, true)]
    [Association("Parent", "AeeBusRole", 
        1, AggregationType.Aggregation, true)]
    public class AeeBusRoleRelations : DocumentEntity
	{
        #region Null Checker class.
        private AeeBusRoleRelationsIsNull m_IsNull;
        /// <summary>Null-checking class for this entity.</summary>
        public AeeBusRoleRelationsIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion
		/// <summary>InitialiseAttributes</summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("CanSeeUserFilters", 0, typeof(bool));
            this.AddAttributeInfo("IsAdministrator", 0, typeof(bool));
            // RelType is the only string attribute, and its getter returns null when unset,
            // whereas the CanSeeUserFilters and IsAdministrator getters unbox and throw on a null
            // value.
            this.AddAttributeInfo("RelType", 2, typeof(string));
        }
		/// <summary>Constructor.</summary>
		public AeeBusRoleRelations()
		{
            this.InitialiseAttributes();
            m_IsNull = new AeeBusRoleRelationsIsNull(this.Attributes);
		}
        #region EntityProperties
        public bool CanSeeUserFilters
        {
            // The stored object must be a boxed bool; a boxed int such as 1 throws
            // InvalidCastException instead of converting to true.
            get{ return (bool)this.Attributes["CanSeeUserFilters"].Value; }
            set{ this.Attributes["CanSeeUserFilters"].Value = value; }
        }
        public bool IsAdministrator
        {
            get{ return (bool)this.Attributes["IsAdministrator"].Value; }
            set{ this.Attributes["IsAdministrator"].Value = value; }
        }
        public string RelType
        {
            get{ return this.Attributes["RelType"].Value as string; }
            set{ this.Attributes["RelType"].Value = value; }
        }
        #endregion
        #region Associations
        /// <summary>Child</summary>
        public AeeBusRole Child
        {
            // Child and Parent live in separate named association slots, so setting one through
            // its list view leaves the other unchanged. Each getter casts that slot's single
            // object to AeeBusRole.
            get { return (AeeBusRole)this.Associated["Child"].AsObject; }
            set { this.Associated["Child"].AsList.Replace(value); }
        }
        /// <summary>Parent</summary>
        public AeeBusRole Parent
        {
            get { return (AeeBusRole)this.Associated["Parent"].AsObject; }
            set { this.Associated["Parent"].AsList.Replace(value); }
        }
        #endregion
        #region Associations - string names
        /// <summary>Association string names</summary>
        public static class Association
        {
            /// <summary>Child</summary>
            public const string Child = "Child";
            /// <summary>Parent</summary>
            public const string Parent = "Parent";
        }
        #endregion
        #region Attributes - string names
        /// <summary>Attribute string names</summary>
        public static class Attribute
        {
            /// <summary>CanSeeUserFilters</summary>
            public const string CanSeeUserFilters = "CanSeeUserFilters";
            /// <summary>IsAdministrator</summary>
            public const string IsAdministrator = "IsAdministrator";
            /// <summary>RelType</summary>
            public const string RelType = "RelType";
        }
        #endregion
	}
}
