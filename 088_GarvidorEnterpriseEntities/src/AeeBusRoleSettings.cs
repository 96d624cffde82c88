/*
 * Groups the assessment prefixes that belong to a business role. It registers no scalar
 * attributes, so all of its state sits in the AssessmentPrefix association list, while the
 * AeeBusRole link is declared only through the class-level attribute.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    /// <summary>AeeBusRoleSettings</summary>
    [Serializable]
    [PersistenceInfo("OBID", "AEBRSE", "ADMIN_NET")]
    [Association("AssessmentPrefix", "AssessmentPrefix", 
        0, AggregationType.Composition, true)]
    [Association("AeeBusRoleSettings", "AeeBusRole", 
        1, AggregationType.Composition, false)]
    public class AeeBusRoleSettings : DocumentEntity
	{
        #region Null Checker class.
        private AeeBusRoleSettingsIsNull m_IsNull;
        /// <summary>Null-checking class for this entity.</summary>
        public AeeBusRoleSettingsIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion
		/// <summary>InitialiseAttributes</summary>
        private void InitialiseAttributes()
        {
        }
		/// <summary>Constructor.</summary>
		public AeeBusRoleSettings()
		{
            // The attribute registration step is empty, but it still runs before the null checker
            // is built, so the order matches the other entities.
            this.InitialiseAttributes();
            m_IsNull = new AeeBusRoleSettingsIsNull(this.Attributes);
		}
        #region Associations
        /// <summary>AssessmentPrefix</summary>
        public EntityList<AssessmentPrefix> AssessmentPrefix
        {
            // No setter is offered, so callers add or remove prefixes on the returned EntityList
            // itself. The explicit cast throws InvalidCastException if the slot's list is not an
            // EntityList of AssessmentPrefix. Inside this class, the simple name AssessmentPrefix
            // in an expression binds to this property rather than the entity type.
            get { return (EntityList<AssessmentPrefix>)this.Associated["AssessmentPrefix"].AsList; }
        }
        #endregion
        #region Associations - string names
        /// <summary>Association string names</summary>
        public static class Association
        {
            /// <summary>AssessmentPrefix</summary>
            public const string AssessmentPrefix = "AssessmentPrefix";
        }
        #endregion
	}
}
