/*
 * Serializable copy of a damage-score rule with a rule-type enum and a description. The
 * constructor copies in the fields that are set, and CopyBack writes both, plus the identifier,
 * into a target record.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class DamageScoreRuleDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		/// <summary>
		/// Holds the enum's zero value when the source leaves it unset, and CopyBack passes that
		/// value on as the rule type.
		/// </summary>
		private DamageRuleTypeEnum m_DamageRuleType;
		private System.String m_Description;
		
		public DamageScoreRuleDataObject(DamageScoreRule copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.DamageRuleType) m_DamageRuleType = copyFrom.DamageRuleType;
            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}
		
		public DamageScoreRuleDataObject()
		{
			
		}
		
		public void CopyBack(DamageScoreRule copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.DamageRuleType = m_DamageRuleType;
            copyTo.Description = m_Description;
		}
		

		public DamageRuleTypeEnum DamageRuleType
		{
			get { return m_DamageRuleType; }
			set { m_DamageRuleType = value; }
		}
		
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		

     }
}
