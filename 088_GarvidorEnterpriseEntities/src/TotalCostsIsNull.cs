/*
 * Reports, for each gross and net cost total plus VAT, whether its entry in the inherited
 * attribute table is null. Every getter indexes m_Attributes with its own name on each call and
 * compares the entry's Value with null. No total is derived from another, so the flags can
 * disagree freely.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TotalCostsIsNull: IsNullHelper {
        public TotalCostsIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool IndirectCosts
        {
            get { return m_Attributes["IndirectCosts"].Value == null;}
        }
				
        public bool Labour
        {
            get { return m_Attributes["Labour"].Value == null;}
        }
				
        public bool Miscellaneous
        {
            get { return m_Attributes["Miscellaneous"].Value == null;}
        }
				
        public bool NetIndirect
        {
            get { return m_Attributes["NetIndirect"].Value == null;}
        }
				
        /// <summary>
        /// Independent of Labour: Labour set and NetLabour null gives Labour false and NetLabour
        /// true.
        /// </summary>
        public bool NetLabour
        {
            get { return m_Attributes["NetLabour"].Value == null;}
        }
				
        public bool NetMiscellaneous
        {
            get { return m_Attributes["NetMiscellaneous"].Value == null;}
        }
				
        public bool NetPaintMaterials
        {
            get { return m_Attributes["NetPaintMaterials"].Value == null;}
        }
				
        public bool NetParts
        {
            get { return m_Attributes["NetParts"].Value == null;}
        }
				
        /// <summary>
        /// NetRepairCost is tested on its own, not derived from the other net entries.
        /// </summary>
        public bool NetRepairCost
        {
            get { return m_Attributes["NetRepairCost"].Value == null;}
        }
				
        public bool NetSubtotal
        {
            get { return m_Attributes["NetSubtotal"].Value == null;}
        }
				
        public bool PaintMaterials
        {
            get { return m_Attributes["PaintMaterials"].Value == null;}
        }
				
        public bool Parts
        {
            get { return m_Attributes["Parts"].Value == null;}
        }
				
        /// <summary>
        /// A discount of 0 is a stored value, so this returns false.
        /// </summary>
        public bool PartsDiscountAmt
        {
            get { return m_Attributes["PartsDiscountAmt"].Value == null;}
        }
				
        public bool Subtotal
        {
            get { return m_Attributes["Subtotal"].Value == null;}
        }
				
        public bool SundriesAmount
        {
            get { return m_Attributes["SundriesAmount"].Value == null;}
        }
				
        /// <summary>
        /// Not computed from Subtotal or VAT; only the Total entry itself is tested.
        /// </summary>
        public bool Total
        {
            get { return m_Attributes["Total"].Value == null;}
        }
				
        /// <summary>
        /// A VAT of 0 returns false; true means the entry holds null.
        /// </summary>
        public bool VAT
        {
            get { return m_Attributes["VAT"].Value == null;}
        }
    }
}
