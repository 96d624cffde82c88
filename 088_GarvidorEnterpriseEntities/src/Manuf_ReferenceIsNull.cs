/*
 * Reports whether each of seven attributes in the inherited m_Attributes table holds a null Value,
 * with a fresh lookup on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class Manuf_ReferenceIsNull : IsNullHelper
    {
        public Manuf_ReferenceIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool InternalCode
        {
            get { return m_Attributes["InternalCode"].Value == null; }
        }
		public bool ManufCode
        {
            get { return m_Attributes["ManufCode"].Value == null; }
        }
		public bool ManufDesc
        {
            get { return m_Attributes["ManufDesc"].Value == null; }
        }
		public bool PntMeth
        {
            get { return m_Attributes["PntMeth"].Value == null; }
        }
		/// <summary>
		/// Y1Rate, Y2Rate and Y4Rate are independent keys; a zero rate is a stored value and gives
		/// false, while only null gives true.
		/// </summary>
		public bool Y1Rate
        {
            get { return m_Attributes["Y1Rate"].Value == null; }
        }
		public bool Y2Rate
        {
            get { return m_Attributes["Y2Rate"].Value == null; }
        }
		public bool Y4Rate
        {
            get { return m_Attributes["Y4Rate"].Value == null; }
        }
    }
}
