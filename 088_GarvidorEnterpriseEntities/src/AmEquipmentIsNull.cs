/*
 * Answers, one read-only flag per field, whether an equipment attribute table holds a null Value
 * under each key. Nothing is cached, so each read reflects the table at that moment.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AmEquipmentIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
        /// </summary>
        public AmEquipmentIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool Description
        {
            get { return (m_Attributes["Description"].Value == null); }
        }

        public bool Disposal_Group
        {
            // Keys keep their underscores, so the table must name these entries Disposal_Group and
            // Enable_Disposal exactly.
            get { return (m_Attributes["Disposal_Group"].Value == null); }
        }

        public bool Enable_Disposal
        {
            get { return (m_Attributes["Enable_Disposal"].Value == null); }
        }

        public bool EquipmentCode
        {
            get { return (m_Attributes["EquipmentCode"].Value == null); }
        }

        public bool Order
        {
            // Only a null Value gives true; an Order of 0 is still a value and gives false.
            get { return (m_Attributes["Order"].Value == null); }
        }


    }
}
