/*
 * Describes a permission entry as a serializable document entity with eight typed attributes and
 * two navigable associations: a menu item and a parent permission. Properties read and write the
 * base Attributes and Associated collections by the keys in the nested Attribute and Association
 * classes. The class-level AssociationAttribute entries declare further links that have no
 * property here. The constructor registers the attributes before building the IsNull helper, and
 * ToString relies on that helper to print a one-line summary that tolerates unset fields.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "PERMIS", "WorkFlowPackage")]
    [AssociationAttribute("Permission", "CsAttributes", 0, AggregationType.Aggregation, false)]
    [AssociationAttribute("AExpressMenu", "AExpressMenu", 1, AggregationType.Aggregation, true)]
    [AssociationAttribute("Permission", "Entities_Permission", 0, AggregationType.Aggregation, false)]
    [AssociationAttribute("Parent", "Permission", 1, AggregationType.Aggregation, true)]
    [AssociationAttribute("Parent", "Permission", 0, AggregationType.Aggregation, false)]
    [AssociationAttribute("UserAccessList", "LogonData", 1, AggregationType.Composition, false)]
    [Serializable]
    public class Permission : DocumentEntity
    {
        private PermissionIsNull m_IsNull;
        public PermissionIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.AccessUrl, 255, typeof(string));
            base.AddAttributeInfo(Attribute.Category, 0, typeof(PermissionCategoryEnum));
            base.AddAttributeInfo(Attribute.Code, 100, typeof(string));
            base.AddAttributeInfo(Attribute.Description, 255, typeof(string));
            base.AddAttributeInfo(Attribute.IsRequired, 0, typeof(bool));
            base.AddAttributeInfo(Attribute.ParentCode, 100, typeof(string));
            base.AddAttributeInfo(Attribute.Position, 0, typeof(int));
            base.AddAttributeInfo(Attribute.System, 0, typeof(SystemEnum));
        }
        public Permission()
        {
            InitialiseAttributes();
            m_IsNull = new PermissionIsNull(this.Attributes);
        }

        public string AccessUrl { get { return this.Attributes[Attribute.AccessUrl].Value as string; } set { this.Attributes[Attribute.AccessUrl].Value = value as object; } }
        /// <summary>
        /// Category, IsRequired, Position and System are read with unboxing casts, which throw when
        /// the slot holds null. Callers should test the matching IsNull flag first.
        /// </summary>
        public PermissionCategoryEnum Category { get { return (PermissionCategoryEnum)this.Attributes[Attribute.Category].Value; } set { this.Attributes[Attribute.Category].Value = value as object; } }
        public string Code { get { return this.Attributes[Attribute.Code].Value as string; } set { this.Attributes[Attribute.Code].Value = value as object; } }
        public string Description { get { return this.Attributes[Attribute.Description].Value as string; } set { this.Attributes[Attribute.Description].Value = value as object; } }
        public bool IsRequired { get { return (bool)this.Attributes[Attribute.IsRequired].Value; } set { this.Attributes[Attribute.IsRequired].Value = value as object; } }
        public string ParentCode { get { return this.Attributes[Attribute.ParentCode].Value as string; } set { this.Attributes[Attribute.ParentCode].Value = value as object; } }
        public int Position { get { return (int)this.Attributes[Attribute.Position].Value; } set { this.Attributes[Attribute.Position].Value = value as object; } }
        /// <summary>
        /// Inside this class, the property named System hides the System namespace for simple
        /// names. Framework types referenced here therefore need global:: or an alias.
        /// </summary>
        public SystemEnum System { get { return (SystemEnum)this.Attributes[Attribute.System].Value; } set { this.Attributes[Attribute.System].Value = value as object; } }
        public AExpressMenu AExpressMenu { get { return this.Associated[Association.AExpressMenu].AsObject as AExpressMenu; } set { this.Associated[Association.AExpressMenu].AsList.Replace(value as DocumentEntity); } }
        /// <summary>
        /// The setter only replaces the Parent association; it leaves the separate ParentCode
        /// string attribute unchanged.
        /// </summary>
        public Permission Parent { get { return this.Associated[Association.Parent].AsObject as Permission; } set { this.Associated[Association.Parent].AsList.Replace(value as DocumentEntity); } }

        /// <summary>
        /// Produces "[System] Code: Description (Category)". For example, System S, Code "C1", no
        /// Description and Category K give "[S] C1: [Description is null] (K)". Any exception
        /// raised while formatting falls back to base.ToString().
        /// </summary>
        public override string ToString()
        {
            try {
                return string.Format("[{3}] {0}: {1} ({2})",
                    IsNull.Code ? "[Code is null]" : this.Code,
                    IsNull.Description ? "[Description is null]" : this.Description,
                    IsNull.Category ? "[Category is null]" : this.Category.ToString(),
                    IsNull.System ? "[System is null]" : this.System.ToString());
            } catch { return base.ToString(); }
        }

        /// <summary>
        /// Holds keys only for the two associations that are exposed as properties.
        /// </summary>
        public static class Association
        {
            public const string AExpressMenu = "AExpressMenu";
            public const string Parent = "Parent";
        }
        
        public static class Attribute
        {
            public const string AccessUrl = "AccessUrl";
            public const string Category = "Category";
            public const string Code = "Code";
            public const string Description = "Description";
            public const string IsRequired = "IsRequired";
            public const string ParentCode = "ParentCode";
            public const string Position = "Position";
            public const string System = "System";
        }
    }

}
