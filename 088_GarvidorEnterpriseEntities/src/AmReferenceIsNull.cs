/*
 * Reports whether the Country, Description, Position, ReferenceCode and SGN entries of an
 * attribute table hold a null Value, looking each key up again on every property read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AmReferenceIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
        /// </summary>
        public AmReferenceIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool Country
        {
            get { return (m_Attributes["Country"].Value == null); }
        }

        public bool Description
        {
            get { return (m_Attributes["Description"].Value == null); }
        }

        public bool Position
        {
            // Only a null Value gives true; a Position of 0 is still a value and reads as false.
            get { return (m_Attributes["Position"].Value == null); }
        }

        public bool ReferenceCode
        {
            get { return (m_Attributes["ReferenceCode"].Value == null); }
        }

        public bool SGN
        {
            // The key is the literal SGN, so the table must use that exact name.
            get { return (m_Attributes["SGN"].Value == null); }
        }
    }
}
