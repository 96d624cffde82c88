/*
 * Names a group of ZendarexSourceFilterRule records. The group's only scalar field is Name, and its
 * rules hang off a many-valued association reached through the ZendarexSourceFilterRule property. The
 * rule class declares the matching link back to its group with an upper limit of ZeroOrOne, so in
 * that declaration a rule belongs to at most one group. PersistenceInfo here carries a third
 * argument, which it shares with ZendarexSourceFilterRule.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///Grouping of ZendarexSourceFilterRule to allow auto repair pricing or parts
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "ASRCFG", "FILTERS_NET")]
    [AssociationAttribute("ZendarexSourceFilterRule", 
                          "ZendarexSourceFilterRule", 
                          (int)AggregationUpperLimit.Many, 
                          AggregationType.None, 
                          true)]
    public class ZendarexSourceFilterGroup : DocumentEntity
    {
        private ZendarexSourceFilterGroupIsNull m_IsNull;
        public ZendarexSourceFilterGroupIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
            // Name is the only registered attribute, with size 128.
            AddAttributeInfo(Attribute.Name, 128, typeof(System.String));
        }

        public ZendarexSourceFilterGroup()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexSourceFilterGroupIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// The name of the ZendarexSourceFilterGroup
        /// </summary>
        public System.String Name
        {
            get
            {
                return base.Attributes[Attribute.Name].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Name].Value = value;                
            }
        }
        #endregion

        #region Associations

        /// <summary>
        /// Has no setter, so rules are changed through the returned EntityList rather than by
        /// replacing the list.
        /// </summary>
        public EntityList<Garvidor.Enterprise.Entities.ZendarexSourceFilterRule> ZendarexSourceFilterRule
        {
            get
            {
                return (EntityList<Garvidor.Enterprise.Entities.ZendarexSourceFilterRule>)base.Associated[Association.ZendarexSourceFilterRule].AsList;
            }
        }
        #endregion

        #region Association Names

        public static class Association
        {
            public const string ZendarexSourceFilterRule = "ZendarexSourceFilterRule";
        }
        #endregion
        
        #region Attribute Names
        
        /// <summary>
        /// A single key, used by both the registration and the Name accessor.
        /// </summary>
        public static class Attribute
        {
            public const string Name = "Name";
        }
        #endregion        
    }
}
