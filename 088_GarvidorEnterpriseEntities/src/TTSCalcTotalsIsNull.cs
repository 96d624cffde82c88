/*
 * Turns an AttributeHashtable of totals into null checks: each property looks up the entry named
 * like itself and answers true when its Value is null, false for any other value.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSCalcTotalsIsNull : IsNullHelper
    {
        public TTSCalcTotalsIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Values are not parsed or range-checked here, so a stored zero or negative amount is not
        /// null and reads as false.
        /// </summary>
        public bool BLineDisc{get{return m_Attributes["BLineDisc"].Value == null;}}
        public bool CustResp{get{return m_Attributes["CustResp"].Value == null;}}
        public bool GrandIncVAT{get{return m_Attributes["GrandIncVAT"].Value == null;}}
        public bool JobSubTotal{get{return m_Attributes["JobSubTotal"].Value == null;}}
        public bool JobVAT{get{return m_Attributes["JobVAT"].Value == null;}}
        public bool LabDisc{get{return m_Attributes["LabDisc"].Value == null;}}
        /// <summary>
        /// LabDiscd, MiscDiscd and PartDiscd are separate keys from LabDisc, MiscDisc and PartDisc,
        /// and each is checked on its own.
        /// </summary>
        public bool LabDiscd{get{return m_Attributes["LabDiscd"].Value == null;}}
        public bool MiscDisc{get{return m_Attributes["MiscDisc"].Value == null;}}
        public bool MiscDiscd{get{return m_Attributes["MiscDiscd"].Value == null;}}
        public bool PartDisc{get{return m_Attributes["PartDisc"].Value == null;}}
        public bool PartDiscd{get{return m_Attributes["PartDiscd"].Value == null;}}
    }
}
