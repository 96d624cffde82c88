/*
 * Reports whether the Country, Description and ManufacturerCode entries of an attribute table hold
 * a null Value, checking the table anew on each property read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AmManufacturerIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
        /// </summary>
        public AmManufacturerIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool Country
        {
            get { return (m_Attributes["Country"].Value == null); }
        }

        public bool Description
        {
            get { return (m_Attributes["Description"].Value == null); }
        }

        public bool ManufacturerCode
        {
            // True only for a null Value; an empty code is still a value and reads as false.
            get { return (m_Attributes["ManufacturerCode"].Value == null); }
        }
    }
}
