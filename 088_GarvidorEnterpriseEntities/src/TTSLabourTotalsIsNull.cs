/*
 * Reads labour-total attributes from the table passed to IsNullHelper and reports, per key,
 * whether the stored Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSLabourTotalsIsNull : IsNullHelper
    {
        /// <summary>
        /// Forwards the table to the base class, which supplies m_Attributes.
        /// </summary>
        public TTSLabourTotalsIsNull (AttributeHashtable attributes) : base(attributes) {}

        public bool Authorised{get{return m_Attributes["Authorised"].Value == null;}}
        public bool Calculated{get{return m_Attributes["Calculated"].Value == null;}}
        public bool Cost{get{return m_Attributes["Cost"].Value == null;}}
        /// <summary>
        /// IsOpinion and Opinion are distinct keys, so one being null implies nothing about the
        /// other.
        /// </summary>
        public bool IsOpinion{get{return m_Attributes["IsOpinion"].Value == null;}}
        public bool Opinion{get{return m_Attributes["Opinion"].Value == null;}}
        public bool Overlap{get{return m_Attributes["Overlap"].Value == null;}}
        public bool WrkRef{get{return m_Attributes["WrkRef"].Value == null;}}
    }
}
