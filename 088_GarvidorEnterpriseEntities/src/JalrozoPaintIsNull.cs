/*
 * Answers, for seven paint attributes, whether the matching Value in the inherited m_Attributes
 * table is null, with one keyed lookup per property read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class JalrozoPaintIsNull : IsNullHelper
    {
        public JalrozoPaintIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }
		/// <summary>
		/// A stored false or zero is still a value, so this returns false for it; only null gives
		/// true.
		/// </summary>
		public bool Discountable
        {
            get { return m_Attributes["Discountable"].Value == null; }
        }
		/// <summary>
		/// Checked independently of PaintPrice, so one being null implies nothing about the other.
		/// </summary>
		public bool DiscountedPaintPrice
        {
            get { return m_Attributes["DiscountedPaintPrice"].Value == null; }
        }
		public bool GuideNumber
        {
            get { return m_Attributes["GuideNumber"].Value == null; }
        }
		public bool ManufCode
        {
            get { return m_Attributes["ManufCode"].Value == null; }
        }
		public bool PaintPrice
        {
            get { return m_Attributes["PaintPrice"].Value == null; }
        }
		public bool RepairType
        {
            get { return m_Attributes["RepairType"].Value == null; }
        }
    }
}
