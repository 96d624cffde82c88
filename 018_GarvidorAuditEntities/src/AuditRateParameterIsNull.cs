/*
 * Reports whether the rate parameter's RuleType attribute is unset, that is, holds null.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditRateParameterIsNull : IsNullHelper
    {
		public AuditRateParameterIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool RuleType {
			get { return ((AttributeValue)m_Attributes["RuleType"]).Value == null;} 
		}
	}
}
