/*
 * Gives null tests for Notes and VehiclePartOption over the attribute table passed to the
 * constructor, looking each entry up on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoSlvgChecklistIsNull : IsNullHelper
    {
        public AoSlvgChecklistIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Notes
        ///</summary>
        public bool Notes
        {
            // Empty notes are not null and give false.
            get { return m_Attributes["Notes"].Value == null; }
        }

        ///<summary>
        /// VehiclePartOption
        ///</summary>
        public bool VehiclePartOption
        {
            get { return m_Attributes["VehiclePartOption"].Value == null; }
        }
    }
}
