/*
 * Reports, one property per attribute, whether the recipient and target terminals, audit engineer
 * code, deletion flag and last update of an outward routing are unset.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditOutwardRoutingIsNull : IsNullHelper
    {
		public AuditOutwardRoutingIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool RecipientTerminalId {
			get { return ((AttributeValue)m_Attributes["RecipientTerminalId"]).Value == null;} 
		}		
		public bool TargetTerminalId {
			get { return ((AttributeValue)m_Attributes["TargetTerminalId"]).Value == null;} 
		}		
		public bool AuditEngineerCode {
			get { return ((AttributeValue)m_Attributes["AuditEngineerCode"]).Value == null;} 
		}		
		/// <summary>
		/// True means no deletion flag is stored at all; a stored false still returns false here.
		/// </summary>
		public bool IsDeleted {
			get { return ((AttributeValue)m_Attributes["IsDeleted"]).Value == null;} 
		}		
		public bool LastUpdated {
			get { return ((AttributeValue)m_Attributes["LastUpdated"]).Value == null;} 
		}
	}
}
