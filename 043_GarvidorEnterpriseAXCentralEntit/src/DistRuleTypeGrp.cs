/*
 * Models a group that pairs two rule types. It holds no attribute values of its own and reaches
 * both rule types through named associations in the inherited Associated collection. Each property
 * writes by calling Replace on the association's list with the given DistRuleType, and reads by
 * casting the association's object back. The constructor still runs the empty registration step
 * and builds a DistRuleTypeGrpIsNull, which has no checks.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    /// <summary>
    /// The two DistRuleType associations carry 1 and true here and 0 and false on the DistRuleType
    /// side, and only this side exposes a typed property for them.
    /// </summary>
    [PersistenceInfo("OBID", "DSTRTG", "AXCENTRAL_NET")]
	[Garvidor.Common.BaseEntities.Association("DistRuleTypeGrp", "DistributionRule", 0, AggregationType.Composition, false)]
	[Garvidor.Common.BaseEntities.Association("DistRuleType2", "DistRuleType", 1, AggregationType.Composition, true)]
	[Garvidor.Common.BaseEntities.Association("DistRuleType1", "DistRuleType", 1, AggregationType.Composition, true)]
    [Serializable]
    public class DistRuleTypeGrp : DocumentEntity
    {
     #region Associations
        public DistRuleType DistRuleType1
        {
          set { this.Associated["DistRuleType1"].AsList.Replace(value); }
          // The cast throws InvalidCastException if the association holds an object of another
          // type.
          get { return (DistRuleType)Associated["DistRuleType1"].AsObject; }
        }

        public DistRuleType DistRuleType2
        {
          set { this.Associated["DistRuleType2"].AsList.Replace(value); }
          get { return (DistRuleType)Associated["DistRuleType2"].AsObject; }
        }
		
		#endregion      
		#region Class Attribute
		/// <summary>
		/// Attribute: DistRuleTypeGrp.Association class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Association
		{
			/// <summary>
			///  Association  
			/// </summary>
			public const string DistRuleType1      = "DistRuleType1";
			/// <summary>
			/// Association    
			/// </summary>
			public const string DistRuleType2            = "DistRuleType2";
			
		}		
		#endregion
		
        #region Fields 
        private DistRuleTypeGrpIsNull m_IsNull;

        public DistRuleTypeGrpIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
        #region Helper methods (1)

        /// <summary>
        /// Registers nothing, so the group has no attribute keys for any accessor to index.
        /// </summary>
        private void InitialiseAttributes()
        {
        }
        #endregion Helper methods
        public DistRuleTypeGrp() : base()
        {
            InitialiseAttributes();
            m_IsNull = new DistRuleTypeGrpIsNull(this.Attributes);

        }
    }
 
}
