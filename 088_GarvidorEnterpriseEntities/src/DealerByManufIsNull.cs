/*
 * Reports whether the ClientCode entry of an attribute table holds a null Value, re-reading the
 * table each time the property is read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class DealerByManufIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base.
        /// </summary>
        public DealerByManufIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool ClientCode
        {
            get { return (m_Attributes["ClientCode"].Value == null); }
        }
    }
}
