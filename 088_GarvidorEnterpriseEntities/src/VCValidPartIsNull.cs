/*
 * Returns a null flag for each of sixteen attributes of the table passed to IsNullHelper. Each
 * property indexes m_Attributes with its own key and compares the Value to null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable()]
    public class VCValidPartIsNull : IsNullHelper
    {
        public VCValidPartIsNull(AttributeHashtable attributes)
            : base(attributes){}
        public bool Amount { get { return m_Attributes["Amount"].Value == null; } }
        /// <summary>
        /// AmountBINP is read under its own key and is independent of Amount and AmountIndicator.
        /// </summary>
        public bool AmountBINP { get { return m_Attributes["AmountBINP"].Value == null; } }
        public bool AmountIndicator { get { return m_Attributes["AmountIndicator"].Value == null; } }
        public bool BettermentDeductionPcnt { get { return m_Attributes["BettermentDeductionPcnt"].Value == null; } }
        public bool ChangeAmount { get { return m_Attributes["ChangeAmount"].Value == null; } }
        public bool DescriptionText { get { return m_Attributes["DescriptionText"].Value == null; } }
        /// <summary>
        /// IsCalmeZa is itself a null check, not the stored value: it is true when the entry is
        /// null, whatever a non-null value would mean.
        /// </summary>
        public bool IsCalmeZa { get { return m_Attributes["IsCalmeZa"].Value == null; } }
        public bool MaterialType { get { return m_Attributes["MaterialType"].Value == null; } }
        /// <summary>
        /// With OemAmt null and PartNumber set, OemAmt returns true and PartNumber returns false.
        /// </summary>
        public bool OemAmt { get { return m_Attributes["OemAmt"].Value == null; } }
        public bool PartNumber { get { return m_Attributes["PartNumber"].Value == null; } }
        public bool GuideNumber { get { return m_Attributes["GuideNumber"].Value == null; } }
        public bool ReferenceSequence { get { return m_Attributes["ReferenceSequence"].Value == null; } }
        public bool RegNum { get { return m_Attributes["RegNum"].Value == null; } }
        public bool RegOrder { get { return m_Attributes["RegOrder"].Value == null; } }
        public bool RepairMethod { get { return m_Attributes["RepairMethod"].Value == null; } }
        public bool VCStatus { get { return m_Attributes["VCStatus"].Value == null; } }
    }
}
