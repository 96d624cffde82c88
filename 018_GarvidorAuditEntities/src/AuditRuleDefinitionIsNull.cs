/*
 * Reports, for each attribute of an audit rule definition from its class and type to its data, tag
 * and sequence number, whether the value is unset.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditRuleDefinitionIsNull : IsNullHelper
    {
		public AuditRuleDefinitionIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool AuditRuleClassT {
			get { return ((AttributeValue)m_Attributes["AuditRuleClassT"]).Value == null;} 
		}		
		public bool Description {
			get { return ((AttributeValue)m_Attributes["Description"]).Value == null;} 
		}		
		public bool FailureAction {
			get { return ((AttributeValue)m_Attributes["FailureAction"]).Value == null;} 
		}		
		public bool RuleData {
			get { return ((AttributeValue)m_Attributes["RuleData"]).Value == null;} 
		}		
		public bool RuleType {
			get { return ((AttributeValue)m_Attributes["RuleType"]).Value == null;} 
		}		
		/// <summary>
		/// A sequence number of 0 is a stored value, so this returns false for it; only a null
		/// entry reads as unset.
		/// </summary>
		public bool SequenceNumber {
			get { return ((AttributeValue)m_Attributes["SequenceNumber"]).Value == null;} 
		}		
		public bool Tag {
			get { return ((AttributeValue)m_Attributes["Tag"]).Value == null;} 
		}
	}
}
