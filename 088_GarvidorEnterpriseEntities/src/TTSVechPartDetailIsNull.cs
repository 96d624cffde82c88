/*
 * Checks part-detail attributes for null. There are four numbered families, JobAllow, PartPrice,
 * PnlSize and RepairTime, each with keys suffixed 0 to 3, plus SequenceId. Every getter does its
 * own lookup and compares Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSVechPartDetailIsNull : IsNullHelper
    {
        public TTSVechPartDetailIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// The numbered keys are independent: a null at index 2 does not imply nulls at 0, 1 or 3,
        /// so callers must test each index they rely on.
        /// </summary>
        public bool JobAllow0{get{return m_Attributes["JobAllow0"].Value == null;}}
        public bool JobAllow1{get{return m_Attributes["JobAllow1"].Value == null;}}
        public bool JobAllow2{get{return m_Attributes["JobAllow2"].Value == null;}}
        public bool JobAllow3{get{return m_Attributes["JobAllow3"].Value == null;}}
        public bool PartPrice0{get{return m_Attributes["PartPrice0"].Value == null;}}
        public bool PartPrice1{get{return m_Attributes["PartPrice1"].Value == null;}}
        public bool PartPrice2{get{return m_Attributes["PartPrice2"].Value == null;}}
        public bool PartPrice3{get{return m_Attributes["PartPrice3"].Value == null;}}
        public bool PnlSize0{get{return m_Attributes["PnlSize0"].Value == null;}}
        public bool PnlSize1{get{return m_Attributes["PnlSize1"].Value == null;}}
        public bool PnlSize2{get{return m_Attributes["PnlSize2"].Value == null;}}
        public bool PnlSize3{get{return m_Attributes["PnlSize3"].Value == null;}}
        public bool RepairTime0{get{return m_Attributes["RepairTime0"].Value == null;}}
        public bool RepairTime1{get{return m_Attributes["RepairTime1"].Value == null;}}
        public bool RepairTime2{get{return m_Attributes["RepairTime2"].Value == null;}}
        public bool RepairTime3{get{return m_Attributes["RepairTime3"].Value == null;}}
        /// <summary>
        /// SequenceId has no numbered variants and is tested like any other key.
        /// </summary>
        public bool SequenceId{get{return m_Attributes["SequenceId"].Value == null;}}
    }
}
