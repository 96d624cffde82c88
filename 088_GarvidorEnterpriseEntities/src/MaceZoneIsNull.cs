/*
 * Reports whether the Text and ZoneID entries of the inherited m_Attributes table are null, with a
 * fresh lookup on each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MaceZoneIsNull : IsNullHelper
    {
        public MaceZoneIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Text
        {
            get { return m_Attributes["Text"].Value == null; }
        }
		public bool ZoneID
        {
            get { return m_Attributes["ZoneID"].Value == null; }
        }
    }
}
