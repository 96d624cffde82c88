/*
 * Reports whether Assessment_FK, CreatedDate and Notes have null Values in the inherited table,
 * computing each answer afresh from the table on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoSlvgDamHistIsNull : IsNullHelper
    {
        public AoSlvgDamHistIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Assessment_FK
        ///</summary>
        public bool Assessment_FK
        {
            // A key value of 0 still counts as present here.
            get { return m_Attributes["Assessment_FK"].Value == null; }
        }

        ///<summary>
        /// CreatedDate
        ///</summary>
        public bool CreatedDate
        {
            // Any stored date gives false.
            get { return m_Attributes["CreatedDate"].Value == null; }
        }

        ///<summary>
        /// Notes
        ///</summary>
        public bool Notes
        {
            get { return m_Attributes["Notes"].Value == null; }
        }
    }
}
