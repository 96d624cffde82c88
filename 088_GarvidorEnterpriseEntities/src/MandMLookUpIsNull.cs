/*
 * Tells whether the AXZACode and MandMCode entries of the inherited m_Attributes table hold null
 * Values, looked up on each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MandMLookUpIsNull : IsNullHelper
    {
        public MandMLookUpIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool AXZACode
        {
            get { return m_Attributes["AXZACode"].Value == null; }
        }
		public bool MandMCode
        {
            get { return m_Attributes["MandMCode"].Value == null; }
        }
    }
}
