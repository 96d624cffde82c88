/*
 * Reports whether a snapshot's WFParent and WFChild attributes are null. Each getter compares its
 * m_Attributes entry's Value with null.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class WFSnapshotIsNull : IsNullHelper
	{
		public WFSnapshotIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean WFChild {
			get { return (m_Attributes["WFChild"].Value == null);}
		}
		public Boolean WFParent {
			get { return (m_Attributes["WFParent"].Value == null);}
		}
	}
}
