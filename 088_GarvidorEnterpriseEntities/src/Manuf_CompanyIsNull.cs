/*
 * Reports whether the DateChanged, IsDeleted and VehicleType entries of the attribute table given
 * to the constructor are null. A stored false for IsDeleted still counts as a value and gives
 * false.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class Manuf_CompanyIsNull : IsNullHelper
    {
        public Manuf_CompanyIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }
		public bool DateChanged
        {
            get { return m_Attributes["DateChanged"].Value == null; }
        }
		public bool IsDeleted
        {
            get { return m_Attributes["IsDeleted"].Value == null; }
        }
		public bool VehicleType
        {
            get { return m_Attributes["VehicleType"].Value == null; }
        }
    }
}
