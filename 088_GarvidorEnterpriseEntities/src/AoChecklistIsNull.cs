/*
 * Gives a single null test over the attribute table from the constructor: Description reads true
 * when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoChecklistIsNull : IsNullHelper
    {
        public AoChecklistIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Description
        ///</summary>
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }
    }
}
