/*
 * Reports whether the BlendRef and PanelRef entries of the table passed to IsNullHelper hold null
 * Values, with one independent lookup each.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class VehicleBlendIsNull : IsNullHelper
    {
        public VehicleBlendIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool BlendRef { get { return m_Attributes["BlendRef"].Value == null; } }
        public bool PanelRef { get { return m_Attributes["PanelRef"].Value == null; } }
    }
}
