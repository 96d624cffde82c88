/*
 * Reports whether a queue-by-company record's AeeBusRole_FK, AeeRuleGroup_FK and Enabled
 * attributes are null. Each property indexes m_Attributes with its own key string and compares
 * that entry's Value with null.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class SOLEXCQueueByCompanyIsNull : IsNullHelper
	{
		public SOLEXCQueueByCompanyIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean AeeBusRole_FK {
			get { return (m_Attributes["AeeBusRole_FK"].Value == null);}
		}
		public Boolean AeeRuleGroup_FK {
			get { return (m_Attributes["AeeRuleGroup_FK"].Value == null);}
		}
		public Boolean Enabled {
			get { return (m_Attributes["Enabled"].Value == null);}
		}
	}
}
