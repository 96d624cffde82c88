/*
 * Stores one extra string value for an ZendarexSourceFilterRule, kept under the Value key in the base
 * Attributes collection with size 200. Its only association names this class first and points back
 * to the rule with an upper limit of ZeroOrOne. The rule reaches these records through its
 * many-valued ZendarexSourceFilterValue list. The constructor registers the attribute before building
 * the IsNull helper.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///A value held against a ZendarexSourceFilterRule.
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "ASRCFV")]
    [AssociationAttribute("ZendarexSourceFilterValue", 
                          "ZendarexSourceFilterRule", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          false)]
    public class ZendarexSourceFilterValue : DocumentEntity
    {
        private ZendarexSourceFilterValueIsNull m_IsNull;
        public ZendarexSourceFilterValueIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Value, 200, typeof(System.String));
        }

        public ZendarexSourceFilterValue()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexSourceFilterValueIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// A value to filter against the documentPath associated with the field
        /// </summary>
        public System.String Value
        {
            get
            {
                // Read with as, so a null or non-string stored value yields null instead of
                // throwing.
                return base.Attributes[Attribute.Value].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Value].Value = value;                
            }
        }
        #endregion

        #region Attribute Names
        
        public static class Attribute
        {
            public const string Value = "Value";
        }
        #endregion        
    }
}
