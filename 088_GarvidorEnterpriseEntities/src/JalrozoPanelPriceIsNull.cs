/*
 * Reports whether each of nine panel-price attributes has a null Value in the inherited
 * m_Attributes table. Every getter compares its own key's Value to null on each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class JalrozoPanelPriceIsNull : IsNullHelper
    {
        /// <summary>
        /// Passes the table to the base unchanged; no key is checked at construction.
        /// </summary>
        public JalrozoPanelPriceIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Discountable
        {
            get { return m_Attributes["Discountable"].Value == null; }
        }
		public bool GuideNumber
        {
            get { return m_Attributes["GuideNumber"].Value == null; }
        }
		/// <summary>
		/// Metallic and non-metallic amounts A, B and C are six distinct keys, so a caller that
		/// needs to know whether any amount is missing must test each getter.
		/// </summary>
		public bool MetallicAmtA
        {
            get { return m_Attributes["MetallicAmtA"].Value == null; }
        }
		public bool MetallicAmtB
        {
            get { return m_Attributes["MetallicAmtB"].Value == null; }
        }
		public bool MetallicAmtC
        {
            get { return m_Attributes["MetallicAmtC"].Value == null; }
        }
		public bool NonMetallicAmtA
        {
            get { return m_Attributes["NonMetallicAmtA"].Value == null; }
        }
		public bool NonMetallicAmtB
        {
            get { return m_Attributes["NonMetallicAmtB"].Value == null; }
        }
		public bool NonMetallicAmtC
        {
            get { return m_Attributes["NonMetallicAmtC"].Value == null; }
        }
		public bool PanelDesc
        {
            get { return m_Attributes["PanelDesc"].Value == null; }
        }
    }
}
