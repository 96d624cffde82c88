/*
 * Reports whether the Description and SubgroupCode entries of an attribute table hold a null
 * Value, looking each key up again whenever a property is read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AmEqSubGroupIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
        /// </summary>
        public AmEqSubGroupIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool Description
        {
            get { return (m_Attributes["Description"].Value == null); }
        }

        public bool SubgroupCode
        {
            // The key is SubgroupCode with a lower-case g, so the table must use exactly that
            // name.
            get { return (m_Attributes["SubgroupCode"].Value == null); }
        }
    }
}
