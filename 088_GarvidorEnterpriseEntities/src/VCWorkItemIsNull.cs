/*
 * For twelve attribute keys, reports whether the value held in the table given to IsNullHelper is
 * null. Each property makes one lookup in m_Attributes with a key equal to its name.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class VCWorkItemIsNull : IsNullHelper
    {
        public VCWorkItemIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool CodeText { get { return m_Attributes["CodeText"].Value == null; } }
        public bool WUCount { get { return m_Attributes["WUCount"].Value == null; } }
        public bool WUIndicator { get { return m_Attributes["WUIndicator"].Value == null; } }
        /// <summary>
        /// A non-null Amount returns false even if AmountIndicator is null, since the two are read
        /// from different entries.
        /// </summary>
        public bool Amount { get { return m_Attributes["Amount"].Value == null; } }
        public bool AmountIndicator { get { return m_Attributes["AmountIndicator"].Value == null; } }
        public bool DescriptionText { get { return m_Attributes["DescriptionText"].Value == null; } }
        public bool GuideNumber { get { return m_Attributes["GuideNumber"].Value == null; } }
        public bool ReferenceSequence { get { return m_Attributes["ReferenceSequence"].Value == null; } }
        public bool RegNum { get { return m_Attributes["RegNum"].Value == null; } }
        public bool RegOrder { get { return m_Attributes["RegOrder"].Value == null; } }
        public bool RepairMethod { get { return m_Attributes["RepairMethod"].Value == null; } }
        /// <summary>
        /// VCStatus is checked like every other key here, only for a null Value.
        /// </summary>
        public bool VCStatus { get { return m_Attributes["VCStatus"].Value == null; } }
    }
}
