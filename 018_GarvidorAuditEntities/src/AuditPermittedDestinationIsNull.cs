/*
 * Reports whether the permitted destination's TerminalId attribute is unset, testing the stored
 * value for null only.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditPermittedDestinationIsNull : IsNullHelper
    {
		public AuditPermittedDestinationIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool TerminalId {
			get { return ((AttributeValue)m_Attributes["TerminalId"]).Value == null;} 
		}
	}
}
