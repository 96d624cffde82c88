/*
 * Holds one filter rule: a depth, a description, a FilterResult enum that selects how the rule
 * applies, and a single Value string. Any further values are kept as ZendarexSourceFilterValue records
 * in a many-valued list. The field the rule tests is a separate ZendarexSourceFilterField reached
 * through a single-valued link. The rule's parent ZendarexSourceFilterGroup is declared by an
 * attribute that names this class first but has no property. All scalars live in the base
 * Attributes collection and are registered in the constructor before the IsNull helper is built;
 * links live in Associated and are read through AsObject or AsList.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///A Filter rule against which a Source entry will be tested. Matching Row (for Filter Mode), Replace Row (for Replace Mode)
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "ASRCFR", "FILTERS_NET")]
    [AssociationAttribute("ZendarexSourceFilterRule", 
                          "ZendarexSourceFilterGroup", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          false)]
    [AssociationAttribute("ZendarexSourceFilterValue", 
                          "ZendarexSourceFilterValue", 
                          (int)AggregationUpperLimit.Many, 
                          AggregationType.None, 
                          true)]
    [AssociationAttribute("ZendarexSourceFilterField", 
                          "ZendarexSourceFilterField", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    public class ZendarexSourceFilterRule : DocumentEntity
    {
        private ZendarexSourceFilterRuleIsNull m_IsNull;
        public ZendarexSourceFilterRuleIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Value is registered with size 200, the same size as Value on ZendarexSourceFilterValue, and
        /// Description with 128. Depth and FilterResult are value types with size 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Depth, 0, typeof(System.Int32));
            AddAttributeInfo(Attribute.Description, 128, typeof(System.String));
            AddAttributeInfo(Attribute.FilterResult, 0, typeof(Garvidor.Enterprise.Entities.ZendarexSourceFilterResultEnum));
            AddAttributeInfo(Attribute.Value, 200, typeof(System.String));
        }

        public ZendarexSourceFilterRule()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexSourceFilterRuleIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// The default depth is 1 but more complex structures will increment this.
        /// </summary>
        public System.Int32 Depth
        {
            get
            {
                // The constructor registers Depth but assigns it no value, and this getter unboxes
                // it straight to Int32.
                return (System.Int32)base.Attributes[Attribute.Depth].Value;
            }
            set
            {
                base.Attributes[Attribute.Depth].Value = value;                
            }
        }

        /// <summary>
        /// Description of Filter Rule
        /// </summary>
        public System.String Description
        {
            get
            {
                return base.Attributes[Attribute.Description].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Description].Value = value;                
            }
        }

        /// <summary>
        /// 1) Filter rule is to exclude Source Entries 2) Replacement Filter rule is to include them 
        /// </summary>
        public Garvidor.Enterprise.Entities.ZendarexSourceFilterResultEnum FilterResult
        {
            get
            {
                // Cast to ZendarexSourceFilterResultEnum, the type registered for it. This class
                // stores the choice and does not act on it.
                return (Garvidor.Enterprise.Entities.ZendarexSourceFilterResultEnum)base.Attributes[Attribute.FilterResult].Value;
            }
            set
            {
                base.Attributes[Attribute.FilterResult].Value = value;                
            }
        }

        /// <summary>
        /// Filter Value ( Context sensitive to Field Name)
        /// </summary>
        public System.String Value
        {
            get
            {
                // This is the rule's own single value. Any additional values are separate
                // ZendarexSourceFilterValue entries in the list below, each also a size-200 string.
                return base.Attributes[Attribute.Value].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Value].Value = value;                
            }
        }
        #endregion

        #region Associations

        /// <summary>
        /// Many-valued and without a setter. Each ZendarexSourceFilterValue declares the reverse link
        /// to this rule with an upper limit of ZeroOrOne.
        /// </summary>
        public EntityList<Garvidor.Enterprise.Entities.ZendarexSourceFilterValue> ZendarexSourceFilterValue
        {
            get
            {
                return (EntityList<Garvidor.Enterprise.Entities.ZendarexSourceFilterValue>)base.Associated[Association.ZendarexSourceFilterValue].AsList;
            }
        }

        /// <summary>
        /// A single-valued link of Aggregation type. The getter casts AsObject, and the setter
        /// hands the new field to Replace on the association's list view rather than storing it in
        /// a field.
        /// </summary>
        public Garvidor.Enterprise.Entities.ZendarexSourceFilterField ZendarexSourceFilterField
        {
            get
            {
                return (Garvidor.Enterprise.Entities.ZendarexSourceFilterField)base.Associated[Association.ZendarexSourceFilterField].AsObject;
            }
            set
            {
                base.Associated[Association.ZendarexSourceFilterField].AsList.Replace(value);
            }
        }
        #endregion

        #region Association Names

        /// <summary>
        /// Two keys for the two exposed links. The group link declared on the class has no key.
        /// </summary>
        public static class Association
        {
            public const string ZendarexSourceFilterValue = "ZendarexSourceFilterValue";
            public const string ZendarexSourceFilterField = "ZendarexSourceFilterField";
        }
        #endregion
        
        #region Attribute Names
        
        public static class Attribute
        {
            public const string Depth = "Depth";
            public const string Description = "Description";
            public const string FilterResult = "FilterResult";
            public const string Value = "Value";
        }
        #endregion        
    }
}
