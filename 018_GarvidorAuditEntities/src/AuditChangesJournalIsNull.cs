/*
 * Reports whether the TableGroup and Timestamp attributes are unset; each check is true only for
 * null, so a stored zero or empty value counts as set.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditChangesJournalIsNull : IsNullHelper
    {
		public AuditChangesJournalIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool TableGroup {
			get { return ((AttributeValue)m_Attributes["TableGroup"]).Value == null;} 
		}		
		public bool Timestamp {
			get { return ((AttributeValue)m_Attributes["Timestamp"]).Value == null;} 
		}
	}
}
