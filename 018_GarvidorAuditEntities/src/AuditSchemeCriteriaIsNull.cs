/*
 * Reports whether the scheme selection, deletion flag and last-update attributes of an audit
 * scheme criterion are unset; each reads its entry by literal name and tests for null.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditSchemeCriteriaIsNull : IsNullHelper
    {
		public AuditSchemeCriteriaIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool AuditSchemeSelection {
			get { return ((AttributeValue)m_Attributes["AuditSchemeSelection"]).Value == null;} 
		}		
		public bool IsDeleted {
			get { return ((AttributeValue)m_Attributes["IsDeleted"]).Value == null;} 
		}		
		public bool LastUpdated {
			get { return ((AttributeValue)m_Attributes["LastUpdated"]).Value == null;} 
		}
	}
}
