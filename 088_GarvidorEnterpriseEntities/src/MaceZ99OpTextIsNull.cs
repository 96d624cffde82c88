/*
 * Tells whether the Operation and Text entries of the attribute table given to the constructor
 * hold null Values, rereading each on access.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MaceZ99OpTextIsNull : IsNullHelper
    {
        public MaceZ99OpTextIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Operation
        {
            get { return m_Attributes["Operation"].Value == null; }
        }
		public bool Text
        {
            get { return m_Attributes["Text"].Value == null; }
        }
    }
}
