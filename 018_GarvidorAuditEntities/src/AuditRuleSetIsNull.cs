/*
 * Reports whether a rule set's description, warning limit and recipient, name, deletion flag and
 * last-update attributes are unset.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditRuleSetIsNull : IsNullHelper
    {
		public AuditRuleSetIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool Description {
			get { return ((AttributeValue)m_Attributes["Description"]).Value == null;} 
		}		
		/// <summary>
		/// True only when no limit is stored; a stored MaxWarnings of 0 returns false.
		/// </summary>
		public bool MaxWarnings {
			get { return ((AttributeValue)m_Attributes["MaxWarnings"]).Value == null;} 
		}		
		public bool Name {
			get { return ((AttributeValue)m_Attributes["Name"]).Value == null;} 
		}		
		public bool SendWarningTo {
			get { return ((AttributeValue)m_Attributes["SendWarningTo"]).Value == null;} 
		}		
		/// <summary>
		/// Reports only whether the flag is stored, not its value.
		/// </summary>
		public bool IsDeleted {
			get { return ((AttributeValue)m_Attributes["IsDeleted"]).Value == null;} 
		}		
		public bool LastUpdated {
			get { return ((AttributeValue)m_Attributes["LastUpdated"]).Value == null;} 
		}
	}
}
