/*
 * Defines the base IsNull helper, which keeps a reference to an entity's attribute table, and the
 * helper whose Value check is true only while that attribute holds null.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public abstract class IsNullHelper
	{		
		protected AttributeHashtable m_Attributes;
		public IsNullHelper(AttributeHashtable attributes)
		{
			m_Attributes = attributes;
		}		
	}
	[Serializable]
	public class AuditAutoAuthIsNull : IsNullHelper
    {
		public AuditAutoAuthIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool Value {
			get { return ((AttributeValue)m_Attributes["Value"]).Value == null;} 
		}
	}
}
