/*
 * Tells callers whether the Description and GroupCode entries of an attribute table hold a null
 * Value, by looking up each key afresh on every property read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AmEqGroupIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
        /// </summary>
        public AmEqGroupIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool Description
        {
            get { return (m_Attributes["Description"].Value == null); }
        }

        public bool GroupCode
        {
            get { return (m_Attributes["GroupCode"].Value == null); }
        }
    }
}
