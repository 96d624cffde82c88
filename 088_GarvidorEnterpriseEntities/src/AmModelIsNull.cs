/*
 * Reports whether the Country, Description and ModelCode entries of an attribute table hold a null
 * Value, checking the table anew on each property read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AmModelIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
        /// </summary>
        public AmModelIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool Country
        {
            get { return (m_Attributes["Country"].Value == null); }
        }

        public bool Description
        {
            get { return (m_Attributes["Description"].Value == null); }
        }

        public bool ModelCode
        {
            // True only for a null Value; an empty code is still a value and reads as false.
            get { return (m_Attributes["ModelCode"].Value == null); }
        }
    }
}
