/*
 * Offers four null checks over a misc-totals attribute table, each true when the named entry's
 * Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSMiscTotalsIsNull : IsNullHelper
    {
        public TTSMiscTotalsIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// A getter such as IsGenerated reports whether the entry is null, not the value stored in
        /// it.
        /// </summary>
        public bool IsGenerated{get{return m_Attributes["IsGenerated"].Value == null;}}
        public bool IsOpinion{get{return m_Attributes["IsOpinion"].Value == null;}}
        public bool PartNumber{get{return m_Attributes["PartNumber"].Value == null;}}
        public bool Price{get{return m_Attributes["Price"].Value == null;}}
    }
}
