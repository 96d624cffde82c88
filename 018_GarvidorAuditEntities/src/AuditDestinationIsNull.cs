/*
 * Reports whether the row sequence and the authorised, pass and warning destinations are unset by
 * testing each stored value for null. Each property reads its entry by literal name, so the names
 * must match those the entity registers.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditDestinationIsNull : IsNullHelper
    {
		public AuditDestinationIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool RowSequence {
			get { return ((AttributeValue)m_Attributes["RowSequence"]).Value == null;} 
		}		
		public bool AuthDestination {
			get { return ((AttributeValue)m_Attributes["AuthDestination"]).Value == null;} 
		}		
		public bool PassDestination {
			get { return ((AttributeValue)m_Attributes["PassDestination"]).Value == null;} 
		}		
		public bool WarnDestination {
			get { return ((AttributeValue)m_Attributes["WarnDestination"]).Value == null;} 
		}
	}
}
