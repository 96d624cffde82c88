/*
 * Gives five null checks over a block-code attribute table; each getter looks up the key named
 * like itself and compares that entry's Value with null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class ValidBlockCodeIsNull : IsNullHelper
    {
        public ValidBlockCodeIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool BlockCode{get{return m_Attributes["BlockCode"].Value == null;}}
        public bool Description{get{return m_Attributes["Description"].Value == null;}}
        public bool IncompatibilityCode{get{return m_Attributes["IncompatibilityCode"].Value == null;}}
        /// <summary>
        /// IsDiscount reports only whether its entry is null, not the value it holds.
        /// </summary>
        public bool IsDiscount{get{return m_Attributes["IsDiscount"].Value == null;}}
        public bool ValueType{get{return m_Attributes["ValueType"].Value == null;}}
    }
}
