/*
 * Gives two null checks over the base-held attribute table, for DemeritType and DemeritValue, each
 * true only when the entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoDemeritIsNull : IsNullHelper
    {
        public AoDemeritIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// DemeritType
        ///</summary>
        public bool DemeritType
        {
            get { return m_Attributes["DemeritType"].Value == null; }
        }

        ///<summary>
        /// DemeritValue
        ///</summary>
        public bool DemeritValue
        {
            // A DemeritValue of 0 is not null.
            get { return m_Attributes["DemeritValue"].Value == null; }
        }
    }
}
