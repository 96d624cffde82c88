/*
 * Checks six attributes of the table passed to IsNullHelper for null Values, one key per property,
 * looked up afresh on each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class VCPartIsNull : IsNullHelper
    {
        public VCPartIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool GuideNumber { get { return m_Attributes["GuideNumber"].Value == null; } }
        public bool ReferenceSequence { get { return m_Attributes["ReferenceSequence"].Value == null; } }
        public bool RegNum { get { return m_Attributes["RegNum"].Value == null; } }
        public bool RegOrder { get { return m_Attributes["RegOrder"].Value == null; } }
        /// <summary>
        /// RepairMethod is true only when its entry's Value is null, and any stored object gives
        /// false.
        /// </summary>
        public bool RepairMethod { get { return m_Attributes["RepairMethod"].Value == null; } }
        public bool VCStatus { get { return m_Attributes["VCStatus"].Value == null; } }
    }
}
