/*
 * Gives one check, Active, which is true when the table's Active entry has a null Value, not when
 * anything is active.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoChkLstByCompIsNull : IsNullHelper
    {
        public AoChkLstByCompIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Active
        ///</summary>
        public bool Active
        {
            get { return m_Attributes["Active"].Value == null; }
        }
    }
}
