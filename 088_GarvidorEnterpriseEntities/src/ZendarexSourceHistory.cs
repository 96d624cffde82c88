/*
 * Records two counts for one calculation, the number of parts exported and the number imported, as
 * Int32 attributes in the base Attributes collection. Its one association names this class first
 * and points at CalculationHistory with an upper limit of ZeroOrOne, and no property exposes it
 * here. The constructor registers both counts before building the IsNull helper over the same
 * collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///Contains information of how many parts were exported and imported.
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "ASHIST")]
    [AssociationAttribute("ZendarexSourceHistory", 
                          "CalculationHistory", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          false)]
    public class ZendarexSourceHistory : DocumentEntity
    {
        private ZendarexSourceHistoryIsNull m_IsNull;
        public ZendarexSourceHistoryIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
            // Both counts are plain Int32 with size 0. Nothing here checks that they are
            // non-negative or relates one to the other, so a history with 12 exported and 10
            // imported is stored exactly as given.
            AddAttributeInfo(Attribute.PartsExported, 0, typeof(System.Int32));
            AddAttributeInfo(Attribute.PartsImported, 0, typeof(System.Int32));
        }

        public ZendarexSourceHistory()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexSourceHistoryIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// Number of parts exported.
        /// </summary>
        public System.Int32 PartsExported
        {
            get
            {
                // A null Value makes this unboxing cast throw NullReferenceException; it does not
                // fall back to 0.
                return (System.Int32)base.Attributes[Attribute.PartsExported].Value;
            }
            set
            {
                base.Attributes[Attribute.PartsExported].Value = value;                
            }
        }

        /// <summary>
        /// Number of parts imported.  
        /// </summary>
        public System.Int32 PartsImported
        {
            get
            {
                return (System.Int32)base.Attributes[Attribute.PartsImported].Value;
            }
            set
            {
                base.Attributes[Attribute.PartsImported].Value = value;                
            }
        }
        #endregion

        #region Attribute Names
        
        public static class Attribute
        {
            public const string PartsExported = "PartsExported";
            public const string PartsImported = "PartsImported";
        }
        #endregion        
    }
}
