/*
 * Reports whether the subscription's RuleType attribute is unset by testing its stored value for
 * null.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditRuleSubscriptionIsNull : IsNullHelper
    {
		public AuditRuleSubscriptionIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool RuleType {
			get { return ((AttributeValue)m_Attributes["RuleType"]).Value == null;} 
		}
	}
}
