/*
 * Tells whether the ModelSheet, PaintCode, Text and Type entries of the attribute table given to
 * the constructor are null, with one keyed lookup per read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MSPaintIsNull : IsNullHelper
    {
        public MSPaintIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool ModelSheet
        {
            get { return m_Attributes["ModelSheet"].Value == null; }
        }
		public bool PaintCode
        {
            get { return m_Attributes["PaintCode"].Value == null; }
        }
		public bool Text
        {
            get { return m_Attributes["Text"].Value == null; }
        }
		/// <summary>
		/// Type is its own key; a null PaintCode does not make this true.
		/// </summary>
		public bool Type
        {
            get { return m_Attributes["Type"].Value == null; }
        }
    }
}
