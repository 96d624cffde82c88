/*
 * Reports whether each MRDetail attribute is null by looking up the key that MRDetail.Attribute
 * also holds and testing the entry's Value. A stored zero still reads as set.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class MRDetailIsNull : IsNullHelper
	{
		public MRDetailIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool LabourRate { get { return (m_Attributes["LabourRate"].Value==null); } }
		public bool PaintRate { get { return (m_Attributes["PaintRate"].Value==null); } }
		public bool RateCategory { get { return (m_Attributes["RateCategory"].Value==null); } }
		public bool YearBegin { get { return (m_Attributes["YearBegin"].Value==null); } }
		public bool YearEnd { get { return (m_Attributes["YearEnd"].Value==null); } }
	}
}
