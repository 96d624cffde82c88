/*
 * Reports whether the TextContent and TextType attributes are unset; each property is true only
 * while the stored value is null.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditMailTextIsNull : IsNullHelper
    {
		public AuditMailTextIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool TextContent {
			get { return ((AttributeValue)m_Attributes["TextContent"]).Value == null;} 
		}		
		public bool TextType {
			get { return ((AttributeValue)m_Attributes["TextType"]).Value == null;} 
		}
	}
}
