/*
 * Holds a serializable copy of a VCExtra's values so they can be carried apart from the entity and
 * later written back into one. It has the same fields as the calculation item copy, plus
 * LabourText. The copying constructor reads OBID unconditionally and copies each other field only
 * when the source's IsNull flag for it is false. CopyBack then assigns every stored value to a
 * target VCExtra, with OBID going through the target's OID. Because of this one-way null handling,
 * a field that was null on the source comes back as its C# default, such as 0 for the integers or
 * null for the strings.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// The attribute lets the runtime serialize instances, provided every field type stays
    /// serializable.
    /// </summary>
    [Serializable]
    public class VCExtraDataObject
    {
        #region Members

        /// <summary>
        /// Gives objects built by the parameterless constructor a defined identifier until OBID is
        /// assigned.
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        private string m_LabourText;

        private Currency m_Amount;

        private string m_AmountIndicator;

        private string m_DescriptionText;

        private int m_GuideNumber;

        private int m_ReferenceSequence;

        private int m_RegNum;

        private int m_RegOrder;

        private RepairMethodEnum m_RepairMethod;

        private VCStatusEnum m_VCStatus;
        #endregion
        #region Contructor
        /// <summary>
        /// Copies the identifier, then each field whose IsNull flag is false. LabourText is handled
        /// in the same way as the other fields.
        /// </summary>
        public VCExtraDataObject(VCExtra copyFrom)
        {
            m_OBID = copyFrom.OBID;
            // If the source's labour text is null, m_LabourText stays null rather than becoming an
            // empty string.
            if (!copyFrom.IsNull.LabourText) m_LabourText = copyFrom.LabourText;
            m_OBID = copyFrom.OBID;
            // From here the guards match the calculation item copy; a null RegOrder, for example,
            // leaves m_RegOrder at 0.
            if (!copyFrom.IsNull.Amount) m_Amount = copyFrom.Amount;
            if (!copyFrom.IsNull.AmountIndicator) m_AmountIndicator = copyFrom.AmountIndicator;
            if (!copyFrom.IsNull.DescriptionText) m_DescriptionText = copyFrom.DescriptionText;
            if (!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
            if (!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
            if (!copyFrom.IsNull.RegNum) m_RegNum = copyFrom.RegNum;
            if (!copyFrom.IsNull.RegOrder) m_RegOrder = copyFrom.RegOrder;
            if (!copyFrom.IsNull.RepairMethod) m_RepairMethod = copyFrom.RepairMethod;
            if (!copyFrom.IsNull.VCStatus) m_VCStatus = copyFrom.VCStatus;
        }

        /// <summary>
        /// Leaves every member at its default, for serializers that need a parameterless
        /// constructor or callers that set the properties afterwards.
        /// </summary>
        public VCExtraDataObject()
        {
        }

        #endregion
        #region Copyback
        /// <summary>
        /// Writes all eleven values onto copyTo unconditionally, so any default left by the
        /// constructor replaces whatever the target held.
        /// </summary>
        public void CopyBack(VCExtra copyTo)
        {
            // The identifier goes into the target's OID holder rather than onto an OBID property.
            copyTo.OID.OBID = m_OBID;
            copyTo.LabourText = m_LabourText;
            copyTo.OID.OBID = m_OBID;
            copyTo.Amount = m_Amount;
            copyTo.AmountIndicator = m_AmountIndicator;
            copyTo.DescriptionText = m_DescriptionText;
            copyTo.GuideNumber = m_GuideNumber;
            copyTo.ReferenceSequence = m_ReferenceSequence;
            copyTo.RegNum = m_RegNum;
            copyTo.RegOrder = m_RegOrder;
            copyTo.RepairMethod = m_RepairMethod;
            copyTo.VCStatus = m_VCStatus;
        }
        #endregion
        #region Properties

        /// <summary>
        /// The properties are plain pass-throughs with no validation; changing one after
        /// construction changes exactly what CopyBack writes.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        public string LabourText
        {
            get { return m_LabourText; }
            set { m_LabourText = value; }
        }
        public Currency Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; }
        }
        public string AmountIndicator
        {
            get { return m_AmountIndicator; }
            set { m_AmountIndicator = value; }
        }
        public string DescriptionText
        {
            get { return m_DescriptionText; }
            set { m_DescriptionText = value; }
        }

        public int GuideNumber
        {
            get { return m_GuideNumber; }
            set { m_GuideNumber = value; }
        }

        public int ReferenceSequence
        {
            get { return m_ReferenceSequence; }
            set { m_ReferenceSequence = value; }
        }

        public int RegNum
        {
            get { return m_RegNum; }
            set { m_RegNum = value; }
        }

        public int RegOrder
        {
            get { return m_RegOrder; }
            set { m_RegOrder = value; }
        }

        public RepairMethodEnum RepairMethod
        {
            get { return m_RepairMethod; }
            set { m_RepairMethod = value; }
        }

        public VCStatusEnum VCStatus
        {
            get { return m_VCStatus; }
            set { m_VCStatus = value; }
        }
        #endregion

    }
}
