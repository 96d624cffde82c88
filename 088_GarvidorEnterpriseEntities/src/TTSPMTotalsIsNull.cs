/*
 * Answers, for three PMTotals keys, whether the table given to IsNullHelper holds null for that
 * entry.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSPMTotalsIsNull : IsNullHelper
    {
        public TTSPMTotalsIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool ActionType{get{return m_Attributes["ActionType"].Value == null;}}
        public bool PanelSize{get{return m_Attributes["PanelSize"].Value == null;}}
        /// <summary>
        /// A null PMCost is distinct from a cost of zero, which reads false.
        /// </summary>
        public bool PMCost{get{return m_Attributes["PMCost"].Value == null;}}
    }
}
