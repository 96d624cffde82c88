/*
 * Defines a rule type whose Code and Description values live in the attribute table inherited from
 * DocumentEntity, not in fields of its own. The constructor registers both attributes, then builds
 * a DistRuleTypeIsNull over the same table so callers can test for unset values. The association
 * declarations name the links that DistRuleTypeGrp reads back through its DistRuleType1 and
 * DistRuleType2 properties.
 */
using System;

using Garvidor.Common.BaseEntities;
using System.ComponentModel;

namespace Garvidor.Enterprise.AXCentral.Entities
{
    /// <summary>
    /// Keep the names DistRuleType1 and DistRuleType2 identical to the ones DistRuleTypeGrp
    /// declares and indexes through Associated.
    /// </summary>
    [PersistenceInfo("OBID", "DSTRTP", "AXCENTRAL_NET")]
	[Association("DistRuleType", "DistRuleParam", 0, AggregationType.Composition, false)]
	[Association("DistRuleType2", "DistRuleTypeGrp", 0, AggregationType.Composition, false)]
	[Association("DistRuleType1", "DistRuleTypeGrp", 0, AggregationType.Composition, false)]
    [Serializable]
    public class DistRuleType : DocumentEntity
    {
        #region Fields
       private DistRuleTypeIsNull m_IsNull;

        public DistRuleTypeIsNull IsNull
        { 
            get { return m_IsNull; }
        }
        #endregion Fields
      #region Properties (2)

         public string Code
        {
            set { Attributes["Code"].Value = value; }
            // Returns null when the stored value is null or is not a string, because of the as
            // cast.
            get { return Attributes["Code"].Value as string; }
        }

       public string Description
        {
            set { Attributes["Description"].Value = value; }
            get { return Attributes["Description"].Value as string; }
        }
        #endregion Properties

        
        #region Helper methods (1)

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Code", 10, Type.GetType("System.String"));
            this.AddAttributeInfo("Description", 50, Type.GetType("System.String"));
        }
        #endregion Helper methods
        public DistRuleType() : base()
        {
            // Runs before the object reaches any caller, so the keys Code and Description exist
            // when an accessor indexes the table.
            InitialiseAttributes();
            m_IsNull = new DistRuleTypeIsNull(this.Attributes);

        }

		#region Class Attribute
		/// <summary>
		/// Attribute: DistRuleType.Attribute class<br/>
		/// This Attribute field names of class
		/// associated with Administrator Entities
		/// </summary>
	  public static class Attribute
		{
			/// <summary>
			/// Code    
			/// </summary>
			public const string Code      = "Code";
			/// <summary>
			/// Description    
			/// </summary>
			public const string Description            = "Description";
		}		
		#endregion
    }
 
}
