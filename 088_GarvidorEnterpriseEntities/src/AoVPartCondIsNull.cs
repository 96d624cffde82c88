/*
 * Gives two null tests, Description and Letter, read from the attribute table handed to the base
 * class at construction.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoVPartCondIsNull : IsNullHelper
    {
        public AoVPartCondIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Description
        ///</summary>
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }

        ///<summary>
        /// Letter
        ///</summary>
        public bool Letter
        {
            // A blank or empty Letter string is not null.
            get { return m_Attributes["Letter"].Value == null; }
        }
    }
}
