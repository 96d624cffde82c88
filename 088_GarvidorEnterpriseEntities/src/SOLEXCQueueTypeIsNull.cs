/*
 * Checks whether a queue type's Code and Description attributes hold null. Each compares its
 * entry's Value in m_Attributes with null.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class SOLEXCQueueTypeIsNull : IsNullHelper
	{
		public SOLEXCQueueTypeIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean Code {
			get { return (m_Attributes["Code"].Value == null);}
		}
		public Boolean Description {
			get { return (m_Attributes["Description"].Value == null);}
		}
	}
}
