/*
 * Reports whether the Description and RepairMethod attributes are unset; each property is true
 * only while its stored value is null.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditRepairMethodIsNull : IsNullHelper
    {
		public AuditRepairMethodIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool Description {
			get { return ((AttributeValue)m_Attributes["Description"]).Value == null;} 
		}		
		public bool RepairMethod {
			get { return ((AttributeValue)m_Attributes["RepairMethod"]).Value == null;} 
		}
	}
}
