/*
 * Holds one audit record as named attribute values plus two links to business roles, all kept in
 * collections inherited from DocumentEntity. The constructor first registers each attribute's key,
 * a number and its CLR type, then builds the null checker over that attribute collection. After
 * that, every typed property reads and writes the collection by the same string key. The Effector
 * and Affected links are declared by the class-level Association attributes and exposed as single
 * objects over list-backed association slots. The nested Attribute and Association classes repeat
 * the keys as constants for callers that work by name.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    /// <summary>AeeBusRoleAudit</summary>
    [Serializable]
    [PersistenceInfo("OBID", "AEBRAU", "ADMIN_NET")]
    [Association("Effector", "AeeBusRole", 
        1, AggregationType.Aggregation, true)]
    [Association("Affected", "AeeBusRole", 
        1, AggregationType.Aggregation, true)]
    public class AeeBusRoleAudit : DocumentEntity
	{
        #region Null Checker class.
        private AeeBusRoleAuditIsNull m_IsNull;
        /// <summary>Null-checking class for this entity.</summary>
        public AeeBusRoleAuditIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion
		/// <summary>InitialiseAttributes</summary>
        private void InitialiseAttributes()
        {
            // Each key registered here is also used as a literal in its property accessors and as
            // a constant in the nested Attribute class, so renaming an attribute means changing
            // all three places together.
            this.AddAttributeInfo("AEUser", 255, typeof(string));
            this.AddAttributeInfo("AssessmentNumber", 8, typeof(string));
            this.AddAttributeInfo("ComponentCode", 50, typeof(string));
            this.AddAttributeInfo("Description", 255, typeof(string));
            this.AddAttributeInfo("Details", 0, typeof(string));
            this.AddAttributeInfo("EntryDate", 0, typeof(DateTime));
            // Inside this class the member named System hides the System namespace, so framework
            // types used here must stay unqualified, as DateTime is, or be written through
            // global::System.
            this.AddAttributeInfo("System", 0, typeof(SystemEnum));
            this.AddAttributeInfo("WinUser", 50, typeof(string));
        }
		/// <summary>Constructor.</summary>
		public AeeBusRoleAudit()
		{
            // Attributes are registered before the null checker is created, so the collection
            // handed to it already holds every entry.
            this.InitialiseAttributes();
            m_IsNull = new AeeBusRoleAuditIsNull(this.Attributes);
		}
        #region EntityProperties
        public string AEUser
        {
            // The as string cast yields null both when nothing is stored and when a non-string
            // value is stored, so a null result does not tell the two apart.
            get{ return this.Attributes["AEUser"].Value as string; }
            set{ this.Attributes["AEUser"].Value = value; }
        }
        public string AssessmentNumber
        {
            get{ return this.Attributes["AssessmentNumber"].Value as string; }
            set{ this.Attributes["AssessmentNumber"].Value = value; }
        }
        public string ComponentCode
        {
            get{ return this.Attributes["ComponentCode"].Value as string; }
            set{ this.Attributes["ComponentCode"].Value = value; }
        }
        public string Description
        {
            get{ return this.Attributes["Description"].Value as string; }
            set{ this.Attributes["Description"].Value = value; }
        }
        public string Details
        {
            get{ return this.Attributes["Details"].Value as string; }
            set{ this.Attributes["Details"].Value = value; }
        }
        public DateTime EntryDate
        {
            // This is an unboxing cast: if the stored value is null it throws
            // NullReferenceException rather than returning DateTime.MinValue, so EntryDate must be
            // assigned or loaded before it is read.
            get{ return (DateTime)this.Attributes["EntryDate"].Value; }
            set{ this.Attributes["EntryDate"].Value = value; }
        }
        public SystemEnum System
        {
            // The stored object must be a boxed SystemEnum or a boxed value of its exact
            // underlying integral type; anything else, such as a string, throws
            // InvalidCastException.
            get{ return (SystemEnum)this.Attributes["System"].Value; }
            set{ this.Attributes["System"].Value = value; }
        }
        public string WinUser
        {
            get{ return this.Attributes["WinUser"].Value as string; }
            set{ this.Attributes["WinUser"].Value = value; }
        }
        #endregion
        #region Associations
        /// <summary>Effector</summary>
        public AeeBusRole Effector
        {
            // The getter reads the association slot as a single object and casts it, while the
            // setter replaces the content of the same slot through its list view, so both act on
            // one underlying association.
            get { return (AeeBusRole)this.Associated["Effector"].AsObject; }
            set { this.Associated["Effector"].AsList.Replace(value); }
        }
        /// <summary>Affected</summary>
        public AeeBusRole Affected
        {
            get { return (AeeBusRole)this.Associated["Affected"].AsObject; }
            set { this.Associated["Affected"].AsList.Replace(value); }
        }
        #endregion
        #region Associations - string names
        /// <summary>Association string names</summary>
        public static class Association
        {
            /// <summary>Effector</summary>
            public const string Effector = "Effector";
            /// <summary>Affected</summary>
            public const string Affected = "Affected";
        }
        #endregion
        #region Attributes - string names
        /// <summary>Attribute string names</summary>
        public static class Attribute
        {
            /// <summary>AEUser</summary>
            public const string AEUser = "AEUser";
            /// <summary>AssessmentNumber</summary>
            public const string AssessmentNumber = "AssessmentNumber";
            /// <summary>ComponentCode</summary>
            public const string ComponentCode = "ComponentCode";
            /// <summary>Description</summary>
            public const string Description = "Description";
            /// <summary>Details</summary>
            public const string Details = "Details";
            /// <summary>EntryDate</summary>
            public const string EntryDate = "EntryDate";
            /// <summary>System</summary>
            public const string System = "System";
            /// <summary>WinUser</summary>
            public const string WinUser = "WinUser";
        }
        #endregion
	}
}
