/*
 * Reports whether the Type attribute is unset, meaning its stored value is null rather than any
 * default.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditEntry_TerminalModeIsNull : IsNullHelper
    {
		public AuditEntry_TerminalModeIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool Type {
			get { return ((AttributeValue)m_Attributes["Type"]).Value == null;} 
		}
	}
}
