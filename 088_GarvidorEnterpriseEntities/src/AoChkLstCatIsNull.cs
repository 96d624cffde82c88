/*
 * Holds an attribute table through its base class and reports, for Code and Description, whether
 * each entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoChkLstCatIsNull : IsNullHelper
    {
        public AoChkLstCatIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Code
        ///</summary>
        public bool Code
        {
            // An empty Code string is not null and gives false.
            get { return m_Attributes["Code"].Value == null; }
        }

        ///<summary>
        /// Description
        ///</summary>
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }
    }
}
