/*
 * Reports whether five entries of the base-held attribute table lack a value. Each getter indexes
 * by a literal key and compares that entry's Value with null on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AoCompromiseIsNull : IsNullHelper
    {
        public AoCompromiseIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// CompromiseDate
        ///</summary>
        public bool CompromiseDate
        {
            // Any date, even a default or minimum one, is a non-null value and gives false.
            get { return m_Attributes["CompromiseDate"].Value == null; }
        }

        ///<summary>
        /// CompromiseType
        ///</summary>
        public bool CompromiseType
        {
            get { return m_Attributes["CompromiseType"].Value == null; }
        }

        ///<summary>
        /// IsActive
        ///</summary>
        public bool IsActive
        {
            // True means IsActive is unset; a stored false still reads as not null.
            get { return m_Attributes["IsActive"].Value == null; }
        }

        ///<summary>
        /// LastNotifDate
        ///</summary>
        public bool LastNotifDate
        {
            get { return m_Attributes["LastNotifDate"].Value == null; }
        }

        ///<summary>
        /// SalesType
        ///</summary>
        public bool SalesType
        {
            get { return m_Attributes["SalesType"].Value == null; }
        }
    }
}
