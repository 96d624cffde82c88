/*
 * Tests three entries of the base-held attribute table, Code, Description and Value, for a null
 * Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoSettingsIsNull : IsNullHelper
    {
        public AoSettingsIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Code
        ///</summary>
        public bool Code
        {
            get { return m_Attributes["Code"].Value == null; }
        }

        ///<summary>
        /// Description
        ///</summary>
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }

        ///<summary>
        /// Value
        ///</summary>
        public bool Value
        {
            // The key names the attribute called Value, and the trailing .Value is that entry's
            // own content; the result is true when that content is null.
            get { return m_Attributes["Value"].Value == null; }
        }
    }
}
