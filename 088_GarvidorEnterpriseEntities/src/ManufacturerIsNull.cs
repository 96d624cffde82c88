/*
 * Reports whether the Code, ManufPKey, Text and VehicleType entries of the attribute table given
 * to the constructor hold null Values, with one keyed lookup per read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ManufacturerIsNull : IsNullHelper
    {
        public ManufacturerIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Code
        {
            get { return m_Attributes["Code"].Value == null; }
        }
		/// <summary>
		/// Checks only for null; the key value is not resolved.
		/// </summary>
		public bool ManufPKey
        {
            get { return m_Attributes["ManufPKey"].Value == null; }
        }
		public bool Text
        {
            get { return m_Attributes["Text"].Value == null; }
        }
		public bool VehicleType
        {
            get { return m_Attributes["VehicleType"].Value == null; }
        }
    }
}
