/*
 * Reports whether the Code, ModelSheet, Position and Text entries of the inherited m_Attributes
 * table hold null Values, with each getter reading its key on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MSOptionIsNull : IsNullHelper
    {
        public MSOptionIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Code
        {
            get { return m_Attributes["Code"].Value == null; }
        }
		/// <summary>
		/// A null here is reported on its own; Position and Text are tested separately.
		/// </summary>
		public bool ModelSheet
        {
            get { return m_Attributes["ModelSheet"].Value == null; }
        }
		public bool Position
        {
            get { return m_Attributes["Position"].Value == null; }
        }
		public bool Text
        {
            get { return m_Attributes["Text"].Value == null; }
        }
    }
}
