/*
 * Reports whether the Description, Position, SGN and Standard_Guide_Number entries of an attribute
 * table hold a null Value, with a fresh lookup on every read.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AmPartsIsNull: IsNullHelper
    {
        /// <summary>
        /// Passes the table to the IsNullHelper base, whose m_Attributes the getters read.
        /// </summary>
        public AmPartsIsNull(AttributeHashtable attributes) : base(attributes) { }

        public bool Description
        {
            get { return (m_Attributes["Description"].Value == null); }
        }

        public bool Position
        {
            get { return (m_Attributes["Position"].Value == null); }
        }

        public bool SGN
        {
            get { return (m_Attributes["SGN"].Value == null); }
        }

        /// <summary>
        /// SGN and Standard_Guide_Number are separate keys, so each is checked on its own.
        /// </summary>
        public bool Standard_Guide_Number
        {
            get { return (m_Attributes["Standard_Guide_Number"].Value == null); }
        }
    }
}
