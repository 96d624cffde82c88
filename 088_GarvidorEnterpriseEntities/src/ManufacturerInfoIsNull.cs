/*
 * Tells whether the Manufacturer, MfrGroupId and MfrID entries of the inherited m_Attributes table
 * are null. Each property reads its key on every call, independently of the others.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ManufacturerInfoIsNull : IsNullHelper
    {
        public ManufacturerInfoIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Manufacturer
        {
            get { return m_Attributes["Manufacturer"].Value == null; }
        }
		public bool MfrGroupId
        {
            get { return m_Attributes["MfrGroupId"].Value == null; }
        }
		public bool MfrID
        {
            get { return m_Attributes["MfrID"].Value == null; }
        }
    }
}
