/*
 * Provides null tests for six part-total attributes; each property looks up its own key in the
 * inherited m_Attributes and returns whether that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSPartTotalsIsNull : IsNullHelper
    {
        public TTSPartTotalsIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Calculated and IsOpinion report only whether the entry is null, never the value stored
        /// in it.
        /// </summary>
        public bool Calculated{get{return m_Attributes["Calculated"].Value == null;}}
        public bool Discount{get{return m_Attributes["Discount"].Value == null;}}
        public bool FinalCost{get{return m_Attributes["FinalCost"].Value == null;}}
        public bool IsOpinion{get{return m_Attributes["IsOpinion"].Value == null;}}
        public bool Opinion{get{return m_Attributes["Opinion"].Value == null;}}
        public bool PartType{get{return m_Attributes["PartType"].Value == null;}}
    }
}
