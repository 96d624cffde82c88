/*
 * Reports whether the mail template's Name attribute is unset; an empty string still counts as
 * set.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditMailTemplateIsNull : IsNullHelper
    {
		public AuditMailTemplateIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool Name {
			get { return ((AttributeValue)m_Attributes["Name"]).Value == null;} 
		}
	}
}
