/*
 * Reports whether a rate parameter value's StartDate and Value attributes are unset; a stored zero
 * still counts as set.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditRateParameterValueIsNull : IsNullHelper
    {
		public AuditRateParameterValueIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool StartDate {
			get { return ((AttributeValue)m_Attributes["StartDate"]).Value == null;} 
		}		
		public bool Value {
			get { return ((AttributeValue)m_Attributes["Value"]).Value == null;} 
		}
	}
}
