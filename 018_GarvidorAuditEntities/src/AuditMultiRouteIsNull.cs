/*
 * Reports whether the recipient terminal, deletion flag and last-update attributes are unset.
 * IsDeleted answers only whether the flag is stored, not whether the route is deleted; a stored
 * false counts as set.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditMultiRouteIsNull : IsNullHelper
    {
		public AuditMultiRouteIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool RecipientTerminalId {
			get { return ((AttributeValue)m_Attributes["RecipientTerminalId"]).Value == null;} 
		}		
		public bool IsDeleted {
			get { return ((AttributeValue)m_Attributes["IsDeleted"]).Value == null;} 
		}		
		public bool LastUpdated {
			get { return ((AttributeValue)m_Attributes["LastUpdated"]).Value == null;} 
		}
	}
}
