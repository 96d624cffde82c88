/*
 * Tells whether a queue record's Name and RoutingKey attributes are null, each by testing that
 * key's Value in the inherited m_Attributes.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class SOLEXCQueueIsNull : IsNullHelper
	{
		public SOLEXCQueueIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean Name {
			get { return (m_Attributes["Name"].Value == null);}
		}
		public Boolean RoutingKey {
			get { return (m_Attributes["RoutingKey"].Value == null);}
		}
	}
}
