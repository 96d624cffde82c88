/*
 * Defines a per-company queue routing row: the queue it belongs to, a business-role Guid, a
 * rule-group Guid and an Enabled flag. The constructor registers the three attributes and then
 * builds the IsNull helper over them. Scalar properties read and write the Attributes collection
 * by name, and the queue link is read through Associated and replaced through its list view. The
 * role and rule group are held only as Guid values, not as linked objects.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Validation;
using Garvidor.Common.BaseContracts.Persistence;
using Garvidor.Common.BaseContracts.Validation;
using Garvidor.Common.BaseContracts.UserSessions;


using Garvidor.Common.BaseEntities.CustomAttributes;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","SLXCQC", "SolarisExchange")]
    [AssociationAttribute("SOLEXCQueue", "SOLEXCQueue", 1, AggregationType.Composition, true)]
    public class SOLEXCQueueByCompany : DocumentEntity
    {
        #region class SOLEXCQueueByCompanyIsNull
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsNull.
        /// </summary>
        private SOLEXCQueueByCompanyIsNull m_IsNull = null;

        public SOLEXCQueueByCompanyIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class SOLEXCQueueByCompanyIsNull

        public static class Association
        {
            public const string SOLEXCQueue = "SOLEXCQueue";
        }

        public static class Attribute
        {
            public const string AeeBusRole_FK = "AeeBusRole_FK";
            public const string AeeRuleGroup_FK = "AeeRuleGroup_FK";
            public const string Enabled = "Enabled";
        }

        private void InitialiseAttributes()
        {
            // Both foreign keys are plain Guid values rather than associations, so this class
            // offers no object for the role or the rule group.
            AddAttributeInfo("AeeBusRole_FK", 0, typeof(System.Guid));
            AddAttributeInfo("AeeRuleGroup_FK", 0, typeof(System.Guid));
            AddAttributeInfo("Enabled", 0, typeof(System.Boolean));
        }
        
        public SOLEXCQueueByCompany() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new SOLEXCQueueByCompanyIsNull(Attributes);
        }

        #region Attribute and association access
        public System.Guid AeeBusRole_FK
        {
            // Unboxing throws if the stored value is null or not a Guid; AeeRuleGroup_FK follows
            // the same rule.
            get { return (System.Guid)Attributes["AeeBusRole_FK"].Value; }
            set { Attributes["AeeBusRole_FK"].Value = value as object; }
        }
        public System.Guid AeeRuleGroup_FK
        {
            get { return (System.Guid)Attributes["AeeRuleGroup_FK"].Value; }
            set { Attributes["AeeRuleGroup_FK"].Value = value as object; }
        }
        public System.Boolean Enabled
        {
            // Reads back whatever Boolean was stored, and throws if the stored value is null.
            get { return (System.Boolean)Attributes["Enabled"].Value; }
            set { Attributes["Enabled"].Value = value as object; }
        }
        public Garvidor.Enterprise.Entities.SOLEXCQueue SOLEXCQueue
        {
            // The cast throws if the linked object is not a SOLEXCQueue; a null result passes
            // through as null.
            get { return (Garvidor.Enterprise.Entities.SOLEXCQueue)Associated["SOLEXCQueue"].AsObject; }
            set { Associated["SOLEXCQueue"].AsList.Replace(value); }
        }
        #endregion // Attribute and association access
    }
}
