/*
 * Tells whether the ZendarexPartId, Code and Description entries of the inherited m_Attributes
 * table hold null Values. Each property does one keyed lookup per read, and the three checks are
 * independent of one another.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MANUFACTURER_AXIsNull : IsNullHelper
    {
        public MANUFACTURER_AXIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }
		public bool ZendarexPartId
        {
            get { return m_Attributes["ZendarexPartId"].Value == null; }
        }
		public bool Code
        {
            get { return m_Attributes["Code"].Value == null; }
        }
		public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }
    }
}
