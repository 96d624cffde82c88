/*
 * Exposes one read-only flag per attribute of the table given at construction, each true exactly
 * when that entry's Value is null. Callers build it from an AttributeHashtable and then read the
 * flags. The class keeps no state of its own beyond what IsNullHelper holds, and the getters can
 * be called in any order.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSCalcIsNull : IsNullHelper
    {
        /// <summary>
        /// The table is handed straight to IsNullHelper, and every getter below reads it through
        /// the inherited m_Attributes.
        /// </summary>
        public TTSCalcIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Each key string equals its property name, so renaming a property does not change the key
        /// it reads; the two must be kept in step by hand.
        /// </summary>
        public bool ADBModel{get{return m_Attributes["ADBModel"].Value == null;}}
        public bool ADBNum{get{return m_Attributes["ADBNum"].Value == null;}}
        public bool CalcState{get{return m_Attributes["CalcState"].Value == null;}}
        public bool Calculated{get{return m_Attributes["Calculated"].Value == null;}}
        public bool Charge{get{return m_Attributes["Charge"].Value == null;}}
        public bool CPTable{get{return m_Attributes["CPTable"].Value == null;}}
        public bool DBDate{get{return m_Attributes["DBDate"].Value == null;}}
        public bool Description{get{return m_Attributes["Description"].Value == null;}}
        public bool IsTraditional{get{return m_Attributes["IsTraditional"].Value == null;}}
        public bool JobAllowance1{get{return m_Attributes["JobAllowance1"].Value == null;}}
        public bool JobAllowance2{get{return m_Attributes["JobAllowance2"].Value == null;}}
        public bool Package{get{return m_Attributes["Package"].Value == null;}}
        public bool PaintFinish{get{return m_Attributes["PaintFinish"].Value == null;}}
        public bool PanelSep{get{return m_Attributes["PanelSep"].Value == null;}}
        public bool ProjRef{get{return m_Attributes["ProjRef"].Value == null;}}
        public bool TPSProjRef{get{return m_Attributes["TPSProjRef"].Value == null;}}
        public bool TTSProjRef{get{return m_Attributes["TTSProjRef"].Value == null;}}
    }
}
