/*
 * Exposes read-only null tests over a TTSVechPart attribute table. The constructor passes the
 * AttributeHashtable to IsNullHelper. Each getter looks up the key spelled like its property and
 * returns true only when that entry's Value is null. There is no shared state beyond the inherited
 * m_Attributes, and the getters need no call order.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSVechPartIsNull : IsNullHelper
    {
        public TTSVechPartIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// ActionType and PanelSize share key names with TTSPMTotalsIsNull, but each instance reads
        /// its own table.
        /// </summary>
        public bool ActionType{get{return m_Attributes["ActionType"].Value == null;}}
        public bool ADBRef{get{return m_Attributes["ADBRef"].Value == null;}}
        public bool AltPartsNumber{get{return m_Attributes["AltPartsNumber"].Value == null;}}
        public bool CAFTime{get{return m_Attributes["CAFTime"].Value == null;}}
        public bool CPTypes{get{return m_Attributes["CPTypes"].Value == null;}}
        public bool DataSource{get{return m_Attributes["DataSource"].Value == null;}}
        public bool Description{get{return m_Attributes["Description"].Value == null;}}
        public bool HasAltParts{get{return m_Attributes["HasAltParts"].Value == null;}}
        public bool InCombinations{get{return m_Attributes["InCombinations"].Value == null;}}
        public bool IsCalculated{get{return m_Attributes["IsCalculated"].Value == null;}}
        public bool IsCombination{get{return m_Attributes["IsCombination"].Value == null;}}
        /// <summary>
        /// The Is getters report whether the entry is null, so an entry holding false still yields
        /// false here, the same as one holding true.
        /// </summary>
        public bool IsFRHanded{get{return m_Attributes["IsFRHanded"].Value == null;}}
        public bool IsHanded{get{return m_Attributes["IsHanded"].Value == null;}}
        public bool IsIncluded{get{return m_Attributes["IsIncluded"].Value == null;}}
        public bool IsNonDisable{get{return m_Attributes["IsNonDisable"].Value == null;}}
        public bool IsObsOccurance{get{return m_Attributes["IsObsOccurance"].Value == null;}}
        /// <summary>
        /// IsOpinionPnl, IsOpinionPrice and IsOpinionTime are three separate keys, each tested
        /// alone.
        /// </summary>
        public bool IsOpinionPnl{get{return m_Attributes["IsOpinionPnl"].Value == null;}}
        public bool IsOpinionPrice{get{return m_Attributes["IsOpinionPrice"].Value == null;}}
        public bool IsOpinionTime{get{return m_Attributes["IsOpinionTime"].Value == null;}}
        public bool IsPartSelected{get{return m_Attributes["IsPartSelected"].Value == null;}}
        public bool IsRepeatable{get{return m_Attributes["IsRepeatable"].Value == null;}}
        public bool IsSubMETBlend{get{return m_Attributes["IsSubMETBlend"].Value == null;}}
        public bool IsSubMETRepair{get{return m_Attributes["IsSubMETRepair"].Value == null;}}
        public bool IsSubPart{get{return m_Attributes["IsSubPart"].Value == null;}}
        public bool PaintTime{get{return m_Attributes["PaintTime"].Value == null;}}
        public bool PanelSize{get{return m_Attributes["PanelSize"].Value == null;}}
        /// <summary>
        /// ParentId and SequenceId are reported separately; nothing checks that one is set when the
        /// other is.
        /// </summary>
        public bool ParentId{get{return m_Attributes["ParentId"].Value == null;}}
        /// <summary>
        /// PartBetterment and PartBettermentPc are distinct keys, and neither getter looks at the
        /// other.
        /// </summary>
        public bool PartBetterment{get{return m_Attributes["PartBetterment"].Value == null;}}
        public bool PartBettermentPc{get{return m_Attributes["PartBettermentPc"].Value == null;}}
        public bool Quantity{get{return m_Attributes["Quantity"].Value == null;}}
        public bool SequenceId{get{return m_Attributes["SequenceId"].Value == null;}}
        public bool TPSCategory{get{return m_Attributes["TPSCategory"].Value == null;}}
        public bool TPSRef{get{return m_Attributes["TPSRef"].Value == null;}}
        public bool TTSRef{get{return m_Attributes["TTSRef"].Value == null;}}
        public bool WorkType{get{return m_Attributes["WorkType"].Value == null;}}
    }
}
