/*
 * Checks RequestedBy and RequestedDate in the table given at construction, each returning true
 * when that entry's Value is a null reference.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoEventsIsNull : IsNullHelper
    {
        public AoEventsIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// RequestedBy
        ///</summary>
        public bool RequestedBy
        {
            // An empty name is present, not null.
            get { return m_Attributes["RequestedBy"].Value == null; }
        }

        ///<summary>
        /// RequestedDate
        ///</summary>
        public bool RequestedDate
        {
            get { return m_Attributes["RequestedDate"].Value == null; }
        }
    }
}
